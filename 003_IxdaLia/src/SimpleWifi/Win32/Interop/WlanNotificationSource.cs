/*
 * Notification source flags; All (0xFFFF) covers every listed bit, since ACM|MSM|Security|IHV is
 * 0x78.
 */
namespace SimpleWifi.Win32.Interop {
	[global::System.Flags()]
	public enum WlanNotificationSource {
		None = 0,
		All = 0x0000FFFF,
		ACM = 0x00000008,
		MSM = 0x00000010,
		Security = 0x00000020,
		IHV = 0x00000040
	}
}
