namespace SimpleWifi.Win32.Interop {
	/// <summary>
	/// Success is 0; any other value tells why a network is not connectable or a connection ended.
	/// </summary>
	public enum WlanReasonCode {
		Success = 0,
		UNKNOWN = 0x10001
	}
}
