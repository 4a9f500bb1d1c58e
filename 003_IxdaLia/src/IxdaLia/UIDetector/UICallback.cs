using IxdaLia.WifiScan;
using IxdaLia.WifiScan.Dns;

namespace IxdaLia.UIDetector
{
    /// <summary>
    /// The detector's side of the Wi-Fi search: the work manager that follows the phones found on
    /// the network and reports each one that becomes ready, or stops being ready, to the handler.
    /// </summary>
    internal class UICallback
    {
        internal WifiWorkManager WorkManager { get; } = new WifiWorkManager();

        public void InitRemoteClientService(RaiseRemoteClientHandler remoteClientHandler)
        {
            WorkManager.WifiSFDeviceStateChange += remoteClientHandler;
        }

        public void StartSearch()
        {
            WorkManager.ScanWifiDevices();
        }

        public void StopSearch()
        {
            WorkManager.TerminateWifiDevicesScanning();
        }

        /// <summary>
        /// Every phone known as ready is reported as changed and forgotten.
        /// </summary>
        public void StopClientService()
        {
            WorkManager.CleanRemoteClient();
        }

        /// <summary>
        /// A Wi-Fi phone went away: its address tag ("ip:port") leaves the found devices.
        /// </summary>
        public void RemoveClient(string clientTag)
        {
            WorkManager.TryRemoveWifiDevice(clientTag);
        }
    }
}
