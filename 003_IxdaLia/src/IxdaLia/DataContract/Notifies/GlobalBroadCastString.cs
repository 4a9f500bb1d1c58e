namespace IxdaLia.DataContract.Notifies
{
    /// <summary>
    /// Messenger tokens broadcast between the program's views.
    /// </summary>
    public static class GlobalBroadCastString
    {
        public const string LikeVideoChanged = "LikeVideoChanged";
        public const string ShowPreButton = "ShowPreButton";
    }
}
