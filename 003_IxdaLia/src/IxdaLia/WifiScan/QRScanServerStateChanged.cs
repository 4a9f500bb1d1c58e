/*
 * Declares callbacks for a status string, for a remote-client event named by a string, and for a
 * Wi-Fi peer, plus a two-state Wi-Fi status.
 */
using System;
namespace IxdaLia.WifiScan {
	public delegate void QRScanServerStateChanged(global::System.String info);
	public delegate void RaiseRemoteClientHandler(global::System.String eventType, global::IxdaLia.DataContract.WcfIxdaLiaDataContract.SFRemoteClientBaseInfo client);
	public delegate void ServiceChangeHandler(global::IxdaLia.DataContract.WifiDataContract.PeerData peer);
	/// <summary>
	/// Disconnected is 0, so a default or uninitialised WifiStatus reads as Disconnected.
	/// </summary>
	public enum WifiStatus {
		Disconnected,
		Connected
	}
}
