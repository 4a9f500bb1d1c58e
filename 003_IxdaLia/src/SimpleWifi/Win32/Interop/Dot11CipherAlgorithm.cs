/*
 * Lists cipher algorithm codes as unsigned 32-bit values for native Wi-Fi structures.
 */
namespace SimpleWifi.Win32.Interop {
	public enum Dot11CipherAlgorithm : uint {
		None = 0,
		WEP40 = 1,
		TKIP = 2,
		CCMP = 4,
		WEP104 = 5,
		WPA_UseGroup = 0x100,
		/// <summary>
		/// Shares 0x100 with WPA_UseGroup, so ToString on that value may print either name.
		/// </summary>
		RSN_UseGroup = 0x100,
		WEP = 0x101,
		IHV_Start = 0x80000000,
		IHV_End = 0xffffffff
	}
}
