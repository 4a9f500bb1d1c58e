using IxdaLia.FileSync.Sync;

namespace IxdaLia.FileSync.Model
{
    /// <summary>
    /// The photo sync of one connected phone; its snapshots and settings go to the photo sync
    /// database under the user's application data folder.
    /// </summary>
    public class PhotoSyncContext : FileSyncContext
    {
        public PhotoSyncContext(string deviceUUID, SyncController controller)
            : base(deviceUUID, controller, DbFile())
        {
        }

        private static string DbFile()
        {
            return IxdaLia.Infrastructure.Utils.GetDataDir("FileSync") + "PhotoSync.db";
        }
    }
}
