namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// Names read by the sync code: the recycle-bin database's table names (the recycle-bin SQL
    /// names its table RecyleBinItem) and the transfer queue's log text.
    /// </summary>
    internal static class MessageName
    {
        public const string RecyleBinItemTable = "RecyleBinItem";
        public const string FileStarTable = "FileStar";
        public const string FetchFailed = "Fetch transfer item failed";
    }
}
