namespace SimpleWifi.Win32.Interop {
	/// <summary>
	/// Uses a uint base so that the IHV values above 0x7FFFFFFF fit.
	/// </summary>
	public enum Dot11AuthAlgorithm : uint {
		IEEE80211_Open = 1,
		IEEE80211_SharedKey = 2,
		WPA = 3,
		WPA_PSK = 4,
		WPA_None = 5,
		RSNA = 6,
		RSNA_PSK = 7,
		IHV_Start = 0x80000000,
		IHV_End = 0xffffffff
	}
}
