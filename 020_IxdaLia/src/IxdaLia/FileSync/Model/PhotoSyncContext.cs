using System;
using System.IO;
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
            var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxdaLia", "FileSync");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, "PhotoSync.db");
        }
    }
}
