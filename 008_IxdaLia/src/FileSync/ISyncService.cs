/*
 * Sync service contract: a client registers an ISyncProgressCallback and a client ID through
 * Connect, then starts, cancels, suspends or resumes sync, moves files each way, and manages a
 * recycle bin and a starred-file list. Sync members take a device UUID, while recycle-bin and star
 * members do not. The callback's CanFileOverSize and ConflictDecsionRequired return void, so their
 * answers can only come back as separate calls; SetCanFileOverSize and SetConflictUserDecision are
 * the members here that take a bool and a UserDecision for a device.
 */
using System.Collections.Generic;
using System.ServiceModel;
using IxdaLia.DataContract.FileSync;
using IxdaLia.Core.Model;

namespace IxdaLia.FileSync
{
    public interface ISyncService
    {
        bool Heartbeat();

        bool Connect(ISyncProgressCallback callback, string clientID);

        string GetConnectedDeviceName(string deviceUUID);

        List<string> GetConnectedDevices();

        bool StartSync(string deviceUUID);

        bool CancelSync(string deviceUUID);

        FileSyncStatus GetSyncStatus(string deviceUUID);

        void AddFiles(string[] paths, string deviceUUID);

        void DeleteFiles(IxdaLia.DataContract.FileItem[] path, string deviceUUID);

        void SuspendSync(string deviceUUID);

        void AwakenSync(string deviceUUID);

        SyncSetting GetSyncSetting(string deviceUUID);

        void SetSyncSetting(SyncSetting setting, string deviceUUID);

        void OpenSyncSettingWindow();

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="lst">要传输的文件</param>
        void Download(List<FileTransferItem> lst, string deviceUUID, string clientID = "default");

        /// <summary>
        /// 上传文件，覆盖或删除手机端文件
        /// </summary>
        /// <param name="lst">要传输的文件</param>
        void Upload(List<FileTransferItem> lst, string deviceUUID, string clientID = "default");

        //先将文件放到PC的回收站，然后在将手机端的文件放到回收站
        string MoveToRecyleBin(string path);
        string[] MoveItemsToRecyleBin(string[] paths);

        //返回回收站内文件在PC的原始路径
        RecyleBinItem[] GetOringnalPathFromRecycleBin(string[] path);

        //先删除PC回收站的文件，然后删除手机回收站的文件
        bool DeleteItemsFromRecyleBin(string[] recylePath);

        /// <summary>
        /// Unlike DeleteItemsFromRecyleBin, this variant returns void, so the caller gets no
        /// success flag.
        /// </summary>
        void DeleteFromRecyleBin(string[] recylePaths);

        bool Star(string relativePath);

        bool UnStar(string relativePath);

        List<FileStar> GetStarList();

        bool IsStar(string path);
        bool RemoveStarItem(string path);
        FileStar[] MoveStarItems(MoveFileItem[] moveFileItem);
        FileStar GetFileProperty(string relativePath);//获取方向信息

        void SetConflictUserDecision(IxdaLia.Core.Model.UserDecision UD, string deviceUUID);

        void SetCanFileOverSize(bool canFileOverSize, string deviceUUID);

        void StopFileOperation(string deviceUUID);

        List<FileStar> GetFilesProperties(string[] relativePaths);

        /// <summary>
        /// orientation is a uint here, matching the orientation that StarChanged reports through
        /// ISyncProgressCallback.
        /// </summary>
        bool SetOrientation(string relativePath, uint orientaiton);
    }

}
