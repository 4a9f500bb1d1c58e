namespace IxdaLia.DataContract.App
{
    /// <summary>
    /// Messenger tokens of the app-wide notices.
    /// </summary>
    public static class SFMessageTypes
    {
        public const string HideValvodexSyncDetail = "HideValvodexSyncDetail";
    }
}
