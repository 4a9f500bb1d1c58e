/*
 * Carries connection request fields for native Wi-Fi calls, with a marshaled profile string and
 * two raw pointer fields.
 */
using System;
using System.Runtime.InteropServices;
namespace SimpleWifi.Win32.Interop {
	public struct WlanConnectionParameters {
		public WlanConnectionMode wlanConnectionMode;
		/// <summary>
		/// Marshaled as a pointer to a null-terminated UTF-16 string.
		/// </summary>
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string profile;
		/// <summary>
		/// The marshaler leaves these raw pointers alone; the caller must allocate the memory and
		/// keep it valid during the call.
		/// </summary>
		public System.IntPtr dot11SsidPtr;
		public System.IntPtr desiredBssidListPtr;
		public Dot11BssType dot11BssType;
		public WlanConnectionFlags flags;
	}
}
