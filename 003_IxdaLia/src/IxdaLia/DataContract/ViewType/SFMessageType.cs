namespace IxdaLia.DataContract.ViewType
{
    /// <summary>
    /// Messenger tokens the phone's list views listen to.
    /// </summary>
    public static class SFMessageType
    {
        public const string Refresh_List = "Refresh_List";
    }
}
