using IxdaLia.DesktopQRGenerator;
using IxdaLia.WifiScan;

namespace IxdaLia
{
    /// <summary>
    /// The desktop QR code's server for the intro screens: the listener the phone connects to after
    /// scanning the code (DesktopQRGenerator.Generator), with the screens' handlers on its events.
    /// </summary>
    public class QRScanManager
    {
        private static readonly QRScanManager instance = new QRScanManager();

        public static QRScanManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The handler gets the listener's endpoint, when it starts and when it is announced again.
        /// </summary>
        public void RegisterServerStarted(QRScanServerStateChanged handler)
        {
            Generator.Ins.QRServerListenOkEvent += handler;
            Generator.Ins.QRServerStatusChangedEvent += handler;
        }

        public void RegisterClientSideOnFailed(QRScanServerStateChanged handler)
        {
            Generator.Ins.QRServerListenFailEvent += handler;
        }

        /// <summary>
        /// The handler gets what a phone that scanned the code sends, before it is joined.
        /// </summary>
        public void RegisterClientSideConnecting(QRScanServerStateChanged handler)
        {
            Generator.Ins.QRClientConnectingEvent += handler;
        }

        /// <summary>
        /// The network changed: the listener starts again on the new local address.
        /// </summary>
        public void RefreshServer()
        {
            Generator.Ins.Stop();
            Generator.Ins.Start();
        }

        /// <summary>
        /// Starts the listener, or announces its endpoint again when it runs.
        /// </summary>
        public void ManualTiggerServerRefresh()
        {
            Generator.Ins.Start();
        }

        public void Stop()
        {
            Generator.Ins.Stop();
        }
    }
}
