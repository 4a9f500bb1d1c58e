using System;
using System.Runtime.InteropServices;
namespace SimpleWifi.Win32.Interop {
	/// <summary>
	/// The Native Wifi API (wlanapi.dll) calls used by WlanClient and WlanInterface. Lists returned
	/// by the API start with two uint counts (number of items, index) and are freed with
	/// WlanFreeMemory.
	/// </summary>
	public static class WlanInterop {
		public const uint ClientVersion = 2;
		public const int ListHeaderSize = 8;

		[global::System.Runtime.InteropServices.DllImport("wlanapi.dll")]
		public static extern int WlanOpenHandle(uint clientVersion, System.IntPtr reserved, out uint negotiatedVersion, out System.IntPtr clientHandle);

		[global::System.Runtime.InteropServices.DllImport("wlanapi.dll")]
		public static extern int WlanEnumInterfaces(System.IntPtr clientHandle, System.IntPtr reserved, out System.IntPtr interfaceList);

		[global::System.Runtime.InteropServices.DllImport("wlanapi.dll")]
		public static extern int WlanGetAvailableNetworkList(System.IntPtr clientHandle, [global::System.Runtime.InteropServices.In] ref System.Guid interfaceGuid, WlanGetAvailableNetworkFlags flags, System.IntPtr reserved, out System.IntPtr availableNetworkList);

		[global::System.Runtime.InteropServices.DllImport("wlanapi.dll")]
		public static extern void WlanFreeMemory(System.IntPtr memory);

		/// <summary>
		/// A non-zero result is a Win32 error code.
		/// </summary>
		public static void ThrowIfError(int win32ErrorCode) {
			if (win32ErrorCode != 0) {
				throw new System.ComponentModel.Win32Exception(win32ErrorCode);
			}
		}

		/// <summary>
		/// Reads the items of a list returned by the API and frees the list.
		/// </summary>
		public static T[] ReadList<T>(System.IntPtr list) where T : struct {
			try {
				int count = global::System.Runtime.InteropServices.Marshal.ReadInt32(list);
				T[] items = new T[count];
				long item = list.ToInt64() + ListHeaderSize;
				for (int i = 0; i < count; i++) {
					items[i] = (T)global::System.Runtime.InteropServices.Marshal.PtrToStructure(new System.IntPtr(item), typeof(T));
					item += global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
				}
				return items;
			}
			finally {
				WlanFreeMemory(list);
			}
		}
	}
}
