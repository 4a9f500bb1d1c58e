namespace IxdaLia.Album.Core
{
    /// <summary>
    /// Synchronization status
    /// </summary>
    public enum SFSyncStatus
    {
        /// <summary>
        /// Not begin.
        /// </summary>
        NotBegin = 0,
        /// <summary>
        /// Sync manually, ongoing
        /// </summary>
        ManualOngoing = 1,
        /// <summary>
        /// Sync manually, complete
        /// </summary>
        ManualComplete = 2,
        /// <summary>
        /// Sync automatically, ongoing
        /// </summary>
        AutoOngoing = 3,
        /// <summary>
        /// Sync automatically, complete
        /// </summary>
        AutoComplete = 4,
        /// <summary>
        /// The procedure has been cancelled.
        /// </summary>
        Cancelled = 5
    }
}
