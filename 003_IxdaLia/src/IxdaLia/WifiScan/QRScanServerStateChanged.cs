using System;
namespace IxdaLia.WifiScan {
	public delegate void QRScanServerStateChanged(global::System.String info);
	/// <summary>
	/// eventType is a plain string, so subscribers compare it as text.
	/// </summary>
	public delegate void RaiseRemoteClientHandler(global::System.String eventType, global::IxdaLia.DataContract.WcfIxdaLiaDataContract.SFRemoteClientBaseInfo client);
	/// <summary>
	/// connstate true means connected; ssdid carries the network name.
	/// </summary>
	public delegate void RaiseWifiStateChange(global::System.Boolean connstate, global::System.String ssdid);
	public delegate void ServiceChangeHandler(global::IxdaLia.DataContract.WifiDataContract.PeerData peer);
	/// <summary>
	/// Disconnected is 0, so default(WifiStatus) is Disconnected.
	/// </summary>
	public enum WifiStatus {
		Disconnected,
		Connected
	}
}
