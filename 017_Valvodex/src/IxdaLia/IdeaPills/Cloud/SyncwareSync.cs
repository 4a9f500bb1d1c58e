/*
 * Caches the syncware sync version, reading it from IdeaPillDB only while the cached value is not
 * positive and writing new values back through it.
 */
using IxdaLia.IdeaPills.DB;

namespace IxdaLia.IdeaPills.Cloud
{
    public class SyncwareSync
    {
        /// <summary>
        /// Zero marks an unloaded cache. Stored values of zero or less are not cached, so each call
        /// then rereads the database.
        /// </summary>
        private long _syncVerCode = 0;

        public long GetLocalSyncVersionCodeBy(string userName)
        {
            if (_syncVerCode > 0)
            {
                return _syncVerCode;
            }

            var localSyncVer = IdeaPillDB.Ins.GetCurrentSyncVersion();
            if (localSyncVer.SyncwareVersion != null)
            {
                var localVerCode = localSyncVer.SyncwareVersion;
                if (localVerCode > 0)
                {
                    this._syncVerCode = localSyncVer.SyncwareVersion.Value;
                }
            }
            

            return _syncVerCode;
        }
     
        /// <summary>
        /// Updates the cache first and returns true without checking the result of the save.
        /// </summary>
        public bool SetLocalSyncVersionCode(long versioncode)
        {
            _syncVerCode = versioncode;
            IdeaPillDB.Ins.SaveCurrentSyncwareVersion(_syncVerCode);

            return true;
        }
        
    }
}
