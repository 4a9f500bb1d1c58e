using System;
namespace SimpleWifi.Win32.Interop {
	/// <summary>
	/// Field order defines the struct layout (WLAN_NOTIFICATION_DATA), so do not reorder fields.
	/// </summary>
	public struct WlanNotificationData {
		public WlanNotificationSource notificationSource;
		public int notificationCode;
		public System.Guid interfaceGuid;
		/// <summary>
		/// dataPtr points to dataSize bytes whose meaning depends on the source and code.
		/// </summary>
		public int dataSize;
		public System.IntPtr dataPtr;
	}
}
