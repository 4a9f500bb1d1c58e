/*
 * Holds an SSID in native layout as a length field followed by a fixed inline 32-byte buffer.
 */
using System.Runtime.InteropServices;
namespace SimpleWifi.Win32.Interop {
	public struct Dot11Ssid {
		public uint SSIDLength;
		/// <summary>
		/// ByValArray requires SSID to hold exactly 32 elements when marshaled; any other length
		/// makes marshaling fail.
		/// </summary>
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
		public byte[] SSID;
	}
}
