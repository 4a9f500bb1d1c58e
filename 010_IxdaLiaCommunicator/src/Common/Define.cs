namespace IxdaLia.Communicator.Common
{
    /// <summary>
    /// Log texts of the remote client: ERROR_LOG_BLOCK takes what failed and the exception.
    /// </summary>
    internal static class Define
    {
        public const string ERROR_LOG_BLOCK = "[Error] {0}: {1}";
        public const string MSG_APP_VISIBLE = "Notify app visible failed";
        public const string MSG_CANCEL_CONN_REQUEST = "Cancel connection request failed";
        public const string MSG_DISCONNECT_REMOTECLIENT = "Disconnect remote client failed";
    }

    /// <summary>
    /// Verdict texts the phone sends back in the handshake.
    /// </summary>
    internal static class GeneralInfoKey
    {
        public const string OK = "OK";
    }

    internal static class SFConstants
    {
        /// <summary>
        /// Highest "S1…" minimum host version the phone may ask for; a later one is refused.
        /// </summary>
        public const string SS_META_VERSION_EM02 = "S1.0.14";
    }
}
