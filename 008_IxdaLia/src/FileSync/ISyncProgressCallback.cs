/*
 * Callback contract through which sync code reports transfer and sync progress, phone connection
 * changes, and photo and star changes, and asks a listener for decisions. Several members carry a
 * deviceUUID, so one listener can follow more than one device.
 */
using IxdaLia.DataContract.WcfIxdaLiaDataContract;


namespace IxdaLia.FileSync
{
    public interface ISyncProgressCallback
    {
        void ReportFileTransferProgress(ProgressArgs e, string deviceUUID);

        /// <summary>
        /// 文件能否超过4G
        /// </summary>
        void CanFileOverSize();

        /// <summary>
        /// 同步时发生冲突，需要用户操作
        /// </summary>
        void ConflictDecsionRequired(string path);

        void Report(SyncProgress progress, string deviceUUID);

        void PhoneConnectStatusChange(bool isConnected, string deviceUUID, string deviceName, bool isAutoSync);

        void PhotoChanged(string relativePathName, int type, string deviceUUID);

        void StarChanged(string path, bool isStar, uint orientation);
    }
}
