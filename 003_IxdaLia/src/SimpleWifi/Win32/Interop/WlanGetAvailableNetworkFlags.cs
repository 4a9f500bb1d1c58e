/*
 * Two independent flags for network listing; setting both gives 0x3.
 */
namespace SimpleWifi.Win32.Interop {
	[global::System.Flags]
	public enum WlanGetAvailableNetworkFlags {
		IncludeAllAdhocProfiles = 0x00000001,
		IncludeAllManualHiddenProfiles = 0x00000002
	}
}
