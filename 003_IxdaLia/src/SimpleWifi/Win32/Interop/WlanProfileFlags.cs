/*
 * Profile flags in which AllUser is 0, so HasFlag(AllUser) returns true for every value.
 */
namespace SimpleWifi.Win32.Interop {
	[global::System.Flags()]
	public enum WlanProfileFlags {
		AllUser = 0,
		GroupPolicy = 0x00000001,
		User = 0x00000002
	}
}
