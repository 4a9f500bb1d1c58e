namespace IxdaLia.SFException
{
    /// <summary>
    /// Messenger tokens that switch the exception view to one kind of connection failure.
    /// </summary>
    public static class MessengerTokens
    {
        public const string AUTH_FAIL_CHANGE = "AUTH_FAIL_CHANGE";
        public const string AOA_CHANGE = "AOA_CHANGE";
        public const string WIFI_CHANGE = "WIFI_CHANGE";
        public const string DEVICE_FOUND_BUT_NOT_CONFIGUREED = "DEVICE_FOUND_BUT_NOT_CONFIGUREED";
        public const string FINDMYPC_OFFLINE_CHANGE = "FINDMYPC_OFFLINE_CHANGE";
        public const string UNKNOWN_ERROR = "UNKNOWN_ERROR";
        public const string SEARCH_FAIL = "SEARCH_FAIL";
    }
}
