/*
 * Mirrors a native security record: two Boolean switches, then the authentication and cipher
 * algorithm codes.
 */
using System.Runtime.InteropServices;
namespace SimpleWifi.Win32.Interop {
	public struct WlanSecurityAttributes {
		/// <summary>
		/// UnmanagedType.Bool marshals each bool as a 4-byte Win32 BOOL, which keeps the field
		/// sizes matching the native layout.
		/// </summary>
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
		public bool securityEnabled;
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
		public bool oneXEnabled;
		public Dot11AuthAlgorithm dot11AuthAlgorithm;
		public Dot11CipherAlgorithm dot11CipherAlgorithm;
	}
}
