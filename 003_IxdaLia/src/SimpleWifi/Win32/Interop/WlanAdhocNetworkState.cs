/*
 * Two ad hoc network states with explicit values 0 and 1.
 */
namespace SimpleWifi.Win32.Interop {
	public enum WlanAdhocNetworkState {
		Formed = 0,
		Connected = 1
	}
}
