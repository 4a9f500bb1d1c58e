using System.Runtime.InteropServices;
namespace SimpleWifi.Win32.Interop {
	/// <summary>
	/// Field order defines the struct layout (WLAN_CONNECTION_NOTIFICATION_DATA), so do not reorder fields.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	public struct WlanConnectionNotificationData {
		public WlanConnectionMode wlanConnectionMode;
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
		public string profileName;
		public Dot11Ssid dot11Ssid;
		public Dot11BssType dot11BssType;
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
		public bool securityEnabled;
		public WlanReasonCode wlanReasonCode;
		public WlanConnectionFlags flags;
		/// <summary>
		/// Only the first character is held here; the profile XML continues past the struct.
		/// </summary>
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 1)]
		public string profileXml;
	}
}
