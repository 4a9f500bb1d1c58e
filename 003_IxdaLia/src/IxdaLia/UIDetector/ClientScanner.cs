using IxdaLia.WifiScan.Dns;

namespace IxdaLia.UIDetector
{
    /// <summary>
    /// Browses the network (Bonjour) for phones; what it finds goes to the UICallback's work manager.
    /// </summary>
    internal class ClientScanner
    {
        /// <summary>
        /// The Bonjour service type the phone announces itself under.
        /// </summary>
        internal const string PhoneServiceType = "_ixdalia._tcp";

        private readonly WifiDiscoverComponent discoverComponent;

        public ClientScanner(UICallback uiCallback)
        {
            discoverComponent = new WifiDiscoverComponent(uiCallback.WorkManager, PhoneServiceType);
        }

        /// <summary>
        /// False when the browse could not be started (no Bonjour service).
        /// </summary>
        public bool StartScan()
        {
            return discoverComponent.StartWifiDiscoveryScan();
        }

        public void StopScan()
        {
            discoverComponent.StopWifiDiscoveryScan();
        }
    }
}
