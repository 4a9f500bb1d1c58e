/*
 * Connection request flags, each a distinct bit, so they can be combined with OR.
 */
namespace SimpleWifi.Win32.Interop {
	[global::System.Flags]
	public enum WlanConnectionFlags {
		HiddenNetwork = 0x00000001,
		AdhocJoinOnly = 0x00000002,
		IgnorePrivacyBit = 0x00000004,
		EapolPassthrough = 0x00000008
	}
}
