using System.Runtime.InteropServices;
namespace SimpleWifi.Win32.Interop {
	/// <summary>
	/// Field order defines the struct layout (WLAN_AVAILABLE_NETWORK), so do not reorder fields.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	public struct WlanAvailableNetwork {
		/// <summary>
		/// 256 UTF-16 characters inline, as in the native struct; any other size shifts every field
		/// after it.
		/// </summary>
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
		public string profileName;
		public Dot11Ssid dot11Ssid;
		public Dot11BssType dot11BssType;
		public uint numberOfBssids;
		/// <summary>
		/// Marshalled as a 4-byte Win32 BOOL rather than a 1-byte bool, so the offsets of later
		/// fields match.
		/// </summary>
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
		public bool networkConnectable;
		public WlanReasonCode wlanNotConnectableReason;
		/// <summary>
		/// Only the first numberOfPhyTypes of the eight PHY types are meaningful.
		/// </summary>
		public uint numberOfPhyTypes;
		/// <summary>
		/// Always eight slots inline, even when fewer are used; morePhyTypes is set when there are
		/// more types than fit.
		/// </summary>
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
		public uint[] dot11PhyTypes;
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
		public bool morePhyTypes;
		/// <summary>
		/// 0 to 100.
		/// </summary>
		public uint wlanSignalQuality;
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
		public bool securityEnabled;
		public Dot11AuthAlgorithm dot11DefaultAuthAlgorithm;
		public Dot11CipherAlgorithm dot11DefaultCipherAlgorithm;
		public WlanAvailableNetworkFlags flags;
		public uint reserved;
	}
}
