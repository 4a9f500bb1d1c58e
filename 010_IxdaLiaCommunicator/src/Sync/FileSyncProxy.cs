/*
 * Gives sync code a per-device facade over one connected SFRemoteClient, looked up by device UUID
 * at construction and kept for the object's lifetime. Properties read phone details from the
 * client's data manager. Methods forward file listing, copying, deleting, cancelling, and conflict
 * or over-size decisions to the client. With no client, the connection-dependent members fall back
 * to 0, false, null, an empty string or a no-op. In the other direction, change notifications
 * raised by the client are converted from SSP items into FileChangeStatusItem objects and
 * republished through FileSyncUpdate.
 */
using IxdaLia.Communicator.Common;
using IxdaLia.Core;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.DataContract;
using IxdaLia.Infrastructure;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;

namespace IxdaLia.Communicator.Sync
{
    public class FileSyncProxy
    {
        public static EventHandler<string> NewClientNotify;
        public static EventHandler<string> RemoveClientNotifiy;

        /// <summary>
        /// Raised with the converted list each time the client reports file changes. It is never
        /// raised when no client was found at construction, because the handler is not attached in
        /// that case.
        /// </summary>
        public event Action<List<FileChangeStatusItem>> FileSyncUpdate;

        public UInt64 FreeSpaceB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                //确认是否有连接
                if (remoteClient != null)
                {
                    // Free space in bytes comes from the phone info held by the client's data
                    // manager; with no client the getter returns 0.
                    return remoteClient.CurDataMgr.PhoneInfo.FreeSpaceB;
                }
                else
                {
                    return 0;
                }
            }
        }

        public bool IsConnected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                // Reflects only whether a client was found when this proxy was constructed. The
                // field is never reassigned, so a later disconnect does not change this result.
                if (remoteClient != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsSupportStarAndRatation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always reports support, regardless of connection state.
                return true;
            }
        }

        public string PhoneId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                //确认是否有连接
                if (remoteClient != null && remoteClient.CurDataMgr != null)
                {
                    // Both the client and its data manager must exist; otherwise an empty string
                    // is returned and the access is logged.
                    return remoteClient.CurDataMgr.PhoneInfo.PhoneId;
                }
                else
                {
                    Log.Message("Phone Disconnected, but access PhoneId");
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Set once in the constructor and never reassigned. Every member that uses it checks it
        /// for null first.
        /// </summary>
        private SFRemoteClient remoteClient;

        /// <summary>
        /// FileSyncProxy的构造函数
        /// </summary>
        /// <param name="deviceUUID"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileSyncProxy(string deviceUUID)
        {
            //保存到远程连接
            remoteClient = SFRemoteClientManager.Ins.GetConnectedClientByUUID(deviceUUID);
            // The change event is only subscribed when a client is connected under deviceUUID.
            if (remoteClient != null)
            {
                remoteClient.SyncFileChange += new EventHandler<FileSyncDataEventArgs>(FileSyncProxy_SyncFileChange);
            }
        }


        public string DeviceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                //确认是否有连接
                if (remoteClient != null && remoteClient.CurDataMgr != null)
                {
                    // Uses the same guard as PhoneId: the name comes from PhoneInfo.device_name,
                    // and an empty string is returned when either the client or its data manager
                    // is missing.
                    return remoteClient.CurDataMgr.PhoneInfo.device_name;
                }
                else
                {
                    Log.Message("Phone Disconnected, but access PhoneId");
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 同步请求文件列表
        /// </summary>
        /// <param name="snapshots"></param>
        /// <param name="pcId"></param>
        /// <param name="list"></param>
        /// <param name="syncBefore"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SyncRequestFileList(List<FileItem> snapshots, string pcId, out List<FileItem> list, out bool syncBefore)
        {
            //确认是否有连接
            if (remoteClient != null)
            {
                // When connected, both out values come straight from the client call, which must
                // assign them as the language requires.
                return remoteClient.RequestFileList(snapshots, pcId, out list,
                   out syncBefore);
            }
            else
            {
                // When disconnected, the out list is null rather than empty, so callers must check
                // it before iterating; syncBefore is false.
                list = null;
                syncBefore = false;
                return false;
            }
        }

        /// <summary>
        /// 同步复制文件到设备端
        /// </summary>
        /// <param name="pictureType"></param>
        /// <param name="list"></param>
        /// <param name="devPath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SyncCopyToDevice(SFModelType pictureType, List<string> list, string devPath, bool isSync, string checksum)
        {
            //确认是否有连接
            if (remoteClient != null)
            {
                //同步不需要有operationUUID
                return remoteClient.CopyToDevice(pictureType, list, devPath, isSync, checksum, DataContractConstants.OPERATION_DEFYAULT_UUID);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取最后的错误码
        /// </summary>
        /// <param name="download"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LastErrorInfo GetLastErrorInfo(OperationType download)
        {
            return null;
        }

        /// <summary>
        /// 同步复制文件到Pc端
        /// </summary>
        /// <param name="pictureType"></param>
        /// <param name="list"></param>
        /// <param name="downloadDir"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SyncCopyFromDevice(SFModelType pictureType, List<BaseModel> list, string downloadDir)
        {
            //确认是否有连接
            if (remoteClient != null)
            {
                Log.Message("SyncCopyFromDevice remoteClient = " + remoteClient.ToString());
                // Makes the same client call as Download, but with the default operation id and
                // without progress, conflict or over-size callbacks.
                return remoteClient.CopyFromDevice(pictureType, list, downloadDir, true, false,
                    DataContractConstants.OPERATION_DEFYAULT_UUID);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 同步删除设备端上的文件
        /// </summary>
        /// <param name="pictureType"></param>
        /// <param name="remoteModel"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SyncDeleteFileOnDevice(SFModelType pictureType, BaseModel remoteModel)
        {
            //确认是否有连接
            if (remoteClient != null)
            {
                // Deletes one model per call and returns the client's boolean result unchanged.
                return remoteClient.DeleteFileOnDevice(pictureType, remoteModel, true);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取消任务
        /// </summary>
        /// <param name="operationUUID"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelTask(string operationUUID = "default")
        {
            //确认是否有连接
            if (remoteClient != null)
            {
                // The first argument is always null from here, so the operation is identified only
                // by operationUUID, which is the literal "default" when omitted.
                remoteClient.StopFileOperation(null, operationUUID);
            }
        }

        /// <summary>
        /// 修改同步监听设置
        /// </summary>
        /// <param name="isFileSyncMonitor"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeSyncMonitorSetting(bool isFileSyncMonitor)
        {
            // The null-conditional makes this a no-op when no client exists.
            remoteClient?.ChangeSyncMonitorSetting(isFileSyncMonitor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private FileChangeStatusItem ConvertSSPFileChangeItemToFileChangeStatusItem(ixdezo.SSPFileChangeItem file)
        {
            // Builds the local view of one change item. File fields are copied across, and both
            // timestamps are turned from seconds into local DateTime values. The numeric file type
            // and status are cast straight to FileType and FileChangeStatus, so values with no
            // matching enum member are kept as raw numbers.
            FileChangeStatusItem fileItem = new FileChangeStatusItem();

            fileItem.file = new FileItem
            {
                Checksum = file.File.Checksum,
                Size = file.File.FileSize,
                ModifiedTime = DateTimeHelper.GetLocalDateTimeFromSeconds(file.File.ModifiedTimestamp),
                CreateTime = DateTimeHelper.GetLocalDateTimeFromSeconds(file.File.CreatedTimestamp),
                RelativePathName = file.File.Path,
                Type = (FileType)file.File.FileType,
            };
            // Extension data is optional, and an empty or null string skips ExtDataObj entirely.
            if (!string.IsNullOrEmpty(file.File.ExtData))
            {
                // Malformed JSON makes Json.NET throw here, and the exception escapes through the
                // SyncFileChange handler. The literal JSON null yields null and is caught by the
                // check below.
                FileExtData extData = JsonConvert.DeserializeObject<FileExtData>(file.File.ExtData);
            
                if (extData != null)
                {
                    // updateTime holds milliseconds, as SSPFilePropertyUpdateRequest writes it,
                    // and is turned back into the UpdateTime DateTime before the object is
                    // attached.
                    extData.UpdateTime = DateTimeHelper.GetDateTimeFromMilliSeconds(extData.updateTime);
                    fileItem.file.ExtDataObj = extData;
                }
            }
            fileItem.status = (FileChangeStatus)file.Status;
            return fileItem;
        }

        /// <summary>
        /// 文件下载
        /// </summary>
        /// <param name="fileType"></param>
        /// <param name="list"></param>
        /// <param name="downloadDir"></param>
        /// <param name="operationUUID"></param>
        /// <param name="reportProgressCallback"></param>
        /// <param name="conflictDecisionCallback"></param>
        /// <param name="canOverSizeCallback"></param>
        /// <param name="ud"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Download(SFModelType fileType, List<BaseModel> list, string downloadDir, String operationUUID, Action<ProgressArgs> reportProgressCallback,
            Action<string> conflictDecisionCallback, Action canOverSizeCallback, UserDecision ud = UserDecision.UDNone)
        {
            //确认是否有连接
            remoteClient?.CopyFromDevice(fileType, list, downloadDir, true, false, operationUUID, reportProgressCallback,
                conflictDecisionCallback, canOverSizeCallback, ud);
        }

        /// <summary>
        /// 文件传输
        /// </summary>
        /// <param name="fileType"></param>
        /// <param name="list"></param>
        /// <param name="devPath"></param>
        /// <param name="operationUUID"></param>
        /// <param name="reportProgressCallback"></param>
        /// <param name="conflictDecisionCallback"></param>
        /// <param name="canOverSizeCallback"></param>
        /// <param name="ud"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Upload(SFModelType fileType, List<string> list, string devPath, bool isSync, string checksum, String operationUUID, Action<ProgressArgs> reportProgressCallback,
            Action<string> conflictDecisionCallback, Action canOverSizeCallback, UserDecision ud = UserDecision.UDNone)
        {
            //确认是否有连接
            remoteClient?.CopyToDevice(fileType, list, devPath, isSync, checksum, operationUUID, reportProgressCallback,
                conflictDecisionCallback, canOverSizeCallback, ud);
        }

        /// <summary>
        /// 更新文件的拓展属性
        /// </summary>
        /// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateFileExtData(FileItem item)
        {
            // This is a no-op when disconnected, and no result is reported back to the caller.
            remoteClient?.UpdateExtData(item, true);
        }

        /// <summary>
        /// 设置文件冲突处理
        /// </summary>
        /// <param name="uD"></param>
        /// <param name="operationUUID"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFileConflictDecision(UserDecision uD, string operationUUID)
        {
            // Forwards the user's conflict choice under operationUUID; the choice is dropped
            // silently when no client exists.
            remoteClient?.SetFileConflictDeceision(uD, operationUUID);
        }

        /// <summary>
        /// 设置文件超容量处理结果
        /// </summary>
        /// <param name="canFileOverSize"></param>
        /// <param name="operationUUID"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCanFileOverSizeResult(Boolean canFileOverSize, string operationUUID)
        {
            // Follows the same forwarding pattern for the over-size answer, which is dropped when
            // disconnected.
            remoteClient?.SetCanFileOverSizeResult(canFileOverSize, operationUUID);
        }

        /// <summary>
        /// 文件同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FileSyncProxy_SyncFileChange(object sender, FileSyncDataEventArgs e)
        {
            // Null event args or a null file list are ignored, so subscribers only ever receive
            // non-null lists, which may be empty.
            if (e != null && e.FileList != null)
            {
                // With no subscribers, the null-conditional skips the whole call including its
                // argument, so no conversion work is done. Otherwise, ToList converts every item
                // before any subscriber runs.
                FileSyncUpdate?.Invoke(e.FileList.Select(file =>
                {
                    return ConvertSSPFileChangeItemToFileChangeStatusItem(file);
                }).ToList());
            }
        }
    }
}
