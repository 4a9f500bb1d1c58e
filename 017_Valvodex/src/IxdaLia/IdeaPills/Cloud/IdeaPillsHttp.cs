namespace IxdaLia.IdeaPills.Cloud
{
    /// <summary>
    /// The share version the client last synced, kept by ShareService in memory and in the local
    /// database.
    /// </summary>
    internal class IdeaPillsHttp
    {
        private readonly ShareService _shareService = new ShareService();

        public long GetShareClientShareVersion()
        {
            return _shareService.GetLocalSyncVersionCodeBy();
        }

        public bool UpdateShareClientShareVersion(long version)
        {
            return _shareService.SetLocalSyncVersionCode(version);
        }
    }
}
