using SimpleWifi.Win32.Interop;
using System;
namespace SimpleWifi.Win32 {
	/// <summary>
	/// One wireless interface of the client; queries go through the client's handle.
	/// </summary>
	public class WlanInterface {
		private readonly WlanClient client;
		private WlanInterfaceInfo info;

		internal WlanInterface(WlanClient client, WlanInterfaceInfo info) {
			this.client = client;
			this.info = info;
		}

		/// <summary>
		/// The networks the interface currently sees, as the last scan left them.
		/// </summary>
		public WlanAvailableNetwork[] GetAvailableNetworkList(WlanGetAvailableNetworkFlags flags) {
			System.IntPtr list;
			WlanInterop.ThrowIfError(WlanInterop.WlanGetAvailableNetworkList(client.ItsClientHandle, ref info.interfaceGuid, flags, System.IntPtr.Zero, out list));
			return WlanInterop.ReadList<WlanAvailableNetwork>(list);
		}
	}
}
