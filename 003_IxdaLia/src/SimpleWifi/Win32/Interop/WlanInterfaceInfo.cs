using System.Runtime.InteropServices;
namespace SimpleWifi.Win32.Interop {
	/// <summary>
	/// Field order defines the struct layout (WLAN_INTERFACE_INFO), so do not reorder fields.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	public struct WlanInterfaceInfo {
		public System.Guid interfaceGuid;
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
		public string interfaceDescription;
		public int isState;
	}
}
