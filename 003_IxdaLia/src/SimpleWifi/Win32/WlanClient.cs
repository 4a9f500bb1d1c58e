using SimpleWifi.Win32.Interop;
using System;
namespace SimpleWifi.Win32 {
	/// <summary>
	/// A client session with the Native Wifi service. NoWifiAvailable is true when the service
	/// cannot be opened (no WLAN service, or no wlanapi.dll), and Interfaces is then empty.
	/// </summary>
	public class WlanClient {
		internal System.IntPtr ItsClientHandle;

		public bool NoWifiAvailable { get; private set; }

		public WlanClient() {
			try {
				uint negotiatedVersion;
				WlanInterop.ThrowIfError(WlanInterop.WlanOpenHandle(WlanInterop.ClientVersion, System.IntPtr.Zero, out negotiatedVersion, out ItsClientHandle));
			}
			catch (System.Exception) {
				NoWifiAvailable = true;
			}
		}

		/// <summary>
		/// The wireless interfaces present now, read anew on each call.
		/// </summary>
		public WlanInterface[] Interfaces {
			get {
				if (NoWifiAvailable) {
					return new WlanInterface[0];
				}
				System.IntPtr list;
				WlanInterop.ThrowIfError(WlanInterop.WlanEnumInterfaces(ItsClientHandle, System.IntPtr.Zero, out list));
				WlanInterfaceInfo[] infos = WlanInterop.ReadList<WlanInterfaceInfo>(list);
				WlanInterface[] interfaces = new WlanInterface[infos.Length];
				for (int i = 0; i < infos.Length; i++) {
					interfaces[i] = new WlanInterface(this, infos[i]);
				}
				return interfaces;
			}
		}
	}
}
