/*
 * Declares an internal callback that receives one Wi-Fi PeerData value.
 */
namespace PeerCallbacks {
	internal delegate void PeerDataHandler(global::IxdaLia.DataContract.WifiDataContract.PeerData peer);
}
