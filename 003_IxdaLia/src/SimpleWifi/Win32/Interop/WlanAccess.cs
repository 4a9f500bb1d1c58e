/*
 * Access flag values in which each wider level contains all bits of the narrower one.
 */
namespace SimpleWifi.Win32.Interop {
	[global::System.Flags()]
	public enum WlanAccess {
		ReadAccess = 0x20001,
		ExecuteAccess = 0x20021,
		WriteAccess = 0x70023
	}
}
