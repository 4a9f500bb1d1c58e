/*
 * Bundles a WLAN notification with its reason code into one value.
 */
namespace WlanDisconnectEvents {
	internal struct WlanDisconnectInfo {
		public global::SimpleWifi.Win32.Interop.WlanNotificationData Notification;
		public global::SimpleWifi.Win32.Interop.WlanReasonCode ReasonCode;
	}
}
