/*
 * Lists BSS types for native Wi-Fi interop; values start at 1, so 0 matches no member.
 */
namespace SimpleWifi.Win32.Interop {
	public enum Dot11BssType {
		Infrastructure = 1,
		Independent = 2,
		Any = 3
	}
}
