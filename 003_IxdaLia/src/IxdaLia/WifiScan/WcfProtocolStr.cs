namespace IxdaLia.WifiScan
{
    /// <summary>
    /// The notices about a phone on the Wi-Fi network that reach the intro screen (it shows a
    /// phone on "NotifyPhoneLogin" and removes it on any other notice).
    /// </summary>
    public static class WcfProtocolStr
    {
        /// <summary>
        /// A phone became ready on the network, with its name.
        /// </summary>
        public const string CMD_Username = "NotifyPhoneLogin";

        /// <summary>
        /// A phone that was ready is no longer.
        /// </summary>
        public const string CMD_Username_Idea = "NotifyPhoneLogout";
    }

    /// <summary>
    /// The Wi-Fi work manager's reports on a phone, sent on as the intro screen's notices.
    /// </summary>
    public static class RemoteClientState
    {
        public const string SFClientFound = WcfProtocolStr.CMD_Username;
        public const string SFWiFiChanged = WcfProtocolStr.CMD_Username_Idea;
    }
}
