/*
 * Two independent bit flags; when both are set, the value is 0x3.
 */
namespace SimpleWifi.Win32.Interop {
	[global::System.Flags()]
	public enum WlanAvailableNetworkFlags {
		Connected = 0x00000001,
		HasProfile = 0x00000002
	}
}
