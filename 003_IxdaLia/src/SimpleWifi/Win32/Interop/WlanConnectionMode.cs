/*
 * Connection modes numbered explicitly from 0 to 5.
 */
namespace SimpleWifi.Win32.Interop {
	public enum WlanConnectionMode {
		Profile = 0,
		TemporaryProfile = 1,
		DiscoverySecure = 2,
		DiscoveryUnsecure = 3,
		Auto = 4,
		Invalid = 5
	}
}
