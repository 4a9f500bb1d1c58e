/*
 * Bundles general WLAN notification data with connection notification data, so a single value
 * carries both.
 */
using global::SimpleWifi.Win32.Interop;
namespace WlanNotifications {
	internal struct WlanNotificationPair {
		public global::SimpleWifi.Win32.Interop.WlanNotificationData NotificationData ;
		public global::SimpleWifi.Win32.Interop.WlanConnectionNotificationData ConnectionData;
	}
}
