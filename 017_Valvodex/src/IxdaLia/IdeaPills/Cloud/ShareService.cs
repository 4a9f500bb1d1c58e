/*
 * Keeps the shared-data sync version both in memory and in the local database. The getter loads
 * the stored version only while the cached value is not positive, and the setter updates the cache
 * before persisting the value.
 */
using Valvodex.Cloud.Ideapills;
using IxdaLia.App.Config;
using IxdaLia.IdeaPills.DB;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.DataContract.CommonUtils;
using Google.Protobuf;

namespace IxdaLia.IdeaPills.Cloud
{
    internal class ShareService
    {
        /// <summary>
        /// Zero means the value has not been loaded; only a positive stored version is ever cached.
        /// </summary>
        private long _shareVerCode = 0;

        public long GetLocalSyncVersionCodeBy()
        {
            if (_shareVerCode > 0)
            {
                return _shareVerCode;
            }

            var localSyncVer = IdeaPillDB.Ins.GetCurrentSyncVersion();
            if (localSyncVer.SharedVersion!=null)
            {
                var localVerCode = localSyncVer.SharedVersion;
                // A stored zero or negative leaves the cache at 0, so the next call reads the
                // database again.
                if (localVerCode > 0)
                {
                    this._shareVerCode = localSyncVer.SharedVersion.Value;
                }
            }


            return _shareVerCode;
        }

        public bool SetLocalSyncVersionCode(long versioncode)
        {
            // The cache changes even if the save below fails, and the returned bool is the result
            // of that save.
            _shareVerCode = versioncode;

            IxdaLia.DataContract.IdeaPills.SyncVersion syncVersion = new IxdaLia.DataContract.IdeaPills.SyncVersion();
            syncVersion.SharedVersion = this._shareVerCode;

            return IdeaPillDB.Ins.SaveCurrentSharedVersion(syncVersion,false);
        }
        
    }
}
