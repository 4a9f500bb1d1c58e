/*
 * Base client for one connected device that turns caller requests into request operation objects,
 * sends them through the device connection and passes device-side results back to a callback
 * session. Each request method builds an operation, attaches the shared _clientContext as
 * CurContext and queues it with _device.PutSendOperation. Some methods then call Wait to block
 * until the reply is in. Others return at once, and their results arrive later through the Notify*
 * methods. Replies are read from the shared data manager, as RequestFileList does with
 * PhotoSyncResponse. File copy, delete, rename and clipboard work is handed to _deviceOperater,
 * and the Query* methods read from _dataMgr. Derived classes supply the transport-specific connect
 * and send members.
 */
namespace IxdaLia.Communicator.Common
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using Communicator = IxdaLia.Communicator;
    using Core = IxdaLia.Core;
    using DataContract = IxdaLia.DataContract;
    using Infrastructure = IxdaLia.Infrastructure;
    using InterfaceContract = IxdaLia.InterfaceContract;
    using Newtonsoft.Json;
    using SSPRequestOperations = IxdaLia.Communicator.SSPRequestOperations;
    using Core.Model;
    using Core.Data;

    /// <summary>
    /// Abstract base for a device client. Its constructor only creates _operations, so the
    /// protected collaborators below must be assigned before the methods that use them are called.
    /// Otherwise those methods throw NullReferenceException.
    /// </summary>
    public abstract class SFRemoteClient
    {
        /// <summary>
        /// Collaborators shared by the methods below. Only Close checks _heartBeatController and
        /// _device for null. Every other use dereferences its field directly.
        /// </summary>
        protected SFHeartBeatController _heartBeatController;
        protected SFDevice _device;
        protected SFSessionManager _sessionMgr;
        protected SFDataManager _dataMgr;
        protected SFDeviceOperater _deviceOperater;
        protected SFGerneralInfo _deviceGeneralInfo;
        protected SFSSPDataController _dataController;
        protected SFErrorHandler _deviceErrHandler;

        /// <summary>
        /// Attached as CurContext to every queued request built here. Its CurErrorHandler also
        /// stores the last-error data used by AddLastError, GetLastErrorInfo and HandleError.
        /// </summary>
        internal SFClientContext _clientContext;
        /// <summary>
        /// Created in the constructor, so it is non-null from construction on. It is keyed by an
        /// int.
        /// </summary>
        internal ConcurrentDictionary<int, SSPRequestOperations.SSPRequestOperationBase> _operations;

        private readonly string _deviceTag;
        /// <summary>
        /// Backing field for IsTryingConnecting. This class only reads and writes it through that
        /// property.
        /// </summary>
        private bool _isTryingConnect;

        private string _vendorName;
        private uint _vendorID;
        private uint _productID;
        private ErrorCode error_code;
        private InterfaceContract.WcfInterfaceContract.ISFClientServiceCallback _callbackSession;
        /// <summary>
        /// One-shot latch for NotifyClientReady. Once it is true, ClientReady is not raised again
        /// by this instance, and nothing in this class sets it back to false.
        /// </summary>
        private bool isReady;

        /// <summary>
        /// Transport-specific hooks that derived classes must implement. No method in this class
        /// calls them.
        /// </summary>
        public abstract void SetRemoteDisconnected();

        public abstract void SetConnectionTimeOut();

        public abstract DataContract.WcfIxdaLiaDataContract.ConnectionResult FinalConnect();

        public abstract int ExecuteSend();

        public abstract int SendBufferSize { get; }

        public SFRemoteClient()
        {
            _operations = new ConcurrentDictionary<int, SSPRequestOperations.SSPRequestOperationBase>();
        }

        /// <summary>
        /// Raised only by Quit. It receives the client passed to Quit, which need not be this
        /// instance.
        /// </summary>
        public event RaiseNotification NotifyQuit;

        /// <summary>
        /// 发送退出消息.
        /// </summary>
        public void SendQuitRequest()
        {
            // Unlike most requests here, the quit operation is both queued and flushed right away
            // with ExcuteSend. Any exception is only logged with its stack trace, so the caller
            // cannot tell whether the quit went out.
            try
            {
                SSPRequestOperations.SSPQuitRequestOperation operation = new SSPRequestOperations.SSPQuitRequestOperation();
                operation.CurContext = _clientContext;

                this._device.PutSendOperation(operation);
                this._device.ExcuteSend();
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message(string.Format("{0}: {1}", Define.MSG_DISCONNECT_REMOTECLIENT, ex.StackTrace));
            }
        }

        /// <summary>
        /// 发送取消连接的消息.
        /// </summary>
        public void SendCancelConnectionRequest()
        {
            try
            {
                // The cancel request skips the operation queue and gets no CurContext. Its
                // serialized bytes are written straight to the device with SendBytes, and failures
                // are only logged.
                SSPRequestOperations.SSPCancelRequestOperation operation = new SSPRequestOperations.SSPCancelRequestOperation();
                this._device.SendBytes(operation.RequestToByteArray());
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message(string.Format("{0}: {1}", Define.MSG_CANCEL_CONN_REQUEST, ex.StackTrace));
            }
        }

        /// <summary>
        /// Tears down in a fixed order: stop the heartbeat, stop all file operations, disconnect
        /// the device, then end executing operations. HandleError calls this for most error codes.
        /// </summary>
        public virtual void Close()
        {
            // Logs whatever ClientErrorCode holds. HandleError sets that code before it calls
            // Close, so an error-driven close logs the triggering code.
            IxdaLia.Infrastructure.Log.Message("ClientErrorCode : " + ClientErrorCode.ToString());
            if (_heartBeatController != null)
            {
                this.StopHeartBeat();
            }

            // Passing null explicitly overrides the "default" parameter value, so
            // StopAllFileOperation receives a null operation id here.
            StopFileOperation(null, null);
            if (_device != null)
            {
                this._device.DisconnectDevice();
            }

            // Runs even when _device was null. _sessionMgr is dereferenced without a check, so it
            // must be assigned by this point.
            this._sessionMgr.EndAllExecutingOperations();
        }

        /// <summary>
        /// 开始心跳
        /// </summary>
        public void StartHeartBeat()
        {
            // Delegates directly. A client whose _heartBeatController was never set throws here,
            // whereas Close skips the heartbeat in that case.
            _heartBeatController.StartHeartBeat();
        }
        /// <summary>
        /// 结束心跳
        /// </summary>
        public void StopHeartBeat()
        {
            _heartBeatController.StopHearBeat();
        }

        /// <summary>
        /// File operations are stopped before subscribers are told, so NotifyQuit handlers run
        /// after all transfers were asked to stop.
        /// </summary>
        public virtual void Quit(SFRemoteClient rc)
        {
            StopFileOperation(null, null);
            if (NotifyQuit != null)
            {
                NotifyQuit(rc);
            }
        }

        /// <summary>
        /// The exception argument is not used. Only operationUUID reaches the operator, and callers
        /// in this class pass null for it.
        /// </summary>
        public void StopFileOperation(Exception exp, string operationUUID = "default")
        {
            this._deviceOperater.StopAllFileOperation(operationUUID);
        }

        #region like application, execute the specific file operation

        #region 文件相关操作

        /// <summary>
        /// 下载单个文件.
        /// </summary>
        /// <param name="type">复制数据类型</param>
        /// <param name="devPath">文件路径在设备上</param>
        /// <param name="pcPath">文件拷贝到PC上的路径</param>
        /// <param name="operationUUID">标识复制传递进度</param>
        /// <param name="progressCallback">进度回调</param>
        /// <returns></returns>
        public bool CopyFromDevice(Core.Enum.SFModelType type, List<BaseModel> devPath,
            string pcPath, bool isSync = false, bool overWriteAll = false, string operationUUID = "default",
            Action<DataContract.WcfIxdaLiaDataContract.ProgressArgs> progressCallback = null, Action<string> conflictDecisionCallback = null,
            Action canOverSize = null,
            UserDecision ud = UserDecision.UDStop,bool displayProgress = true)
        {
            // Pure forward, but the argument order changes: operationUUID moves ahead of isSync
            // and overWriteAll. Keep the positions aligned if either signature changes.
            return this._deviceOperater.CopyFromDevice(
                type,
                devPath,
                pcPath,
                operationUUID,
                isSync,
                overWriteAll,
                progressCallback,
                conflictDecisionCallback,
                canOverSize,
                ud,
                displayProgress);
        }

        /// <summary>
        /// 拷贝单个文件到设备指定目标文件.
        /// </summary>
        /// <param name="type">复制数据类型</param>
        /// <param name="pcPath">复制文件在PC端路径</param>
        /// <param name="devPath">复制文件在设备上路径</param>
        /// <param name="operationUUID">唯一标识操作函数调用</param>
        /// <param name="progressCallback">进度回调</param>
        /// <param name="conflictDecisionCallback">文件冲突回调</param>
        /// <returns></returns>
        public bool CopyToDevice(Core.Enum.SFModelType type, List<string> pcPath, string devPath, bool isSync = false, string checksum = "", string operationUUID = "default",
            Action<DataContract.WcfIxdaLiaDataContract.ProgressArgs> progressCallback = null, Action<string> conflictDecisionCallback = null,
            Action canOverSizeCallback = null, UserDecision ud = UserDecision.UDStop)
        {
            // Pure forward with operationUUID moved ahead of isSync and checksum. The callbacks
            // and ud follow in the same order as declared here.
            return this._deviceOperater.CopyToDevice(type, pcPath, devPath, operationUUID, isSync, checksum, progressCallback, conflictDecisionCallback, canOverSizeCallback, ud);
        }

        /// <summary>
        /// Hands the user's conflict choice to the operator for the operation identified by
        /// operationUUID, the same kind of id the copy methods take.
        /// </summary>
        public void SetFileConflictDeceision(UserDecision ud, string operationUUID)
        {
            this._deviceOperater.SetFileConflictDeceision(ud, operationUUID);
        }

        /// <summary>
        /// Hands the yes/no answer about an oversized file to the operator, keyed by operationUUID.
        /// </summary>
        public void SetCanFileOverSizeResult(bool res, string operationUUID)
        {
            this._deviceOperater.SetCanFileOverSizeResult(res, operationUUID);
        }

        /// <summary>
        /// 删除文件.
        /// </summary>
        /// <param name="type">删除类型</param>
        /// <param name="baseModel">文件结构数据</param>
        /// <returns></returns>
        public bool DeleteFileOnDevice(Core.Enum.SFModelType type, BaseModel baseModel,bool isSync = false)
        {
            // Single-item delete, forwarded unchanged. DeleteFilesOnDevice below takes an array
            // instead.
            return this._deviceOperater.DeleteFileOnDevice(type, baseModel, isSync);
        }

        public bool DeleteFilesOnDevice(Core.Enum.SFModelType type, BaseModel[] baseModels, bool isSync = false)
        {
            return this._deviceOperater.DeleteFilesOnDevice(type, baseModels, isSync);
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="type">目录类型</param>
        /// <param name="devPath">目录的父路径</param>
        /// <param name="dirName">新目录名</param>
        /// <returns></returns>
        public bool MkdirOnDevice(Core.Enum.SFModelType type,
            string devPath, string dirName)
        {
            return this._deviceOperater.MkdirOnDevice(type, devPath, dirName);
        }

        /// <summary>
        /// Sends the PC's current snapshot of files under pcId and blocks for the reply. It then
        /// turns the device's reply into FileItem entries and drops entries it cannot use. It
        /// returns the reply's IsSuccess, or false if no reply was stored, and reports through
        /// isSyncBefore whether the device had synced before.
        /// </summary>
        public bool RequestFileList(List<DataContract.FileItem> snapshots, string pcId, out List<DataContract.FileItem> fileList, out bool isSyncBefore)
        {
            // Wire-format entries built from the caller's snapshots. This list is what the sync
            // request carries.
            List<ixdezo.SSPFile> list = new List<ixdezo.SSPFile>();
            // Assigned first so the out parameter is set on every path. If no reply arrives it
            // stays empty.
            fileList = new List<DataContract.FileItem>();
            // A null snapshots list is treated like an empty one: the request is still sent, with
            // no files.
            if (snapshots != null)
            {
                snapshots.ForEach(f =>
                {
                    ixdezo.SSPFile.Builder builder = ixdezo.SSPFile.CreateBuilder();
                    builder.Path = f.RelativePathName;
                    // Times go out as absolute seconds. The reply's seconds are turned back into
                    // local DateTime values with GetLocalDateTimeFromSeconds further down.
                    builder.ModifiedTimestamp = Infrastructure.DateTimeHelper.GetAbsoluteSeconds(f.ModifiedTime);
                    builder.Checksum = f.Checksum;
                    builder.FileSize = f.Size;
                    builder.CreatedTimestamp = Infrastructure.DateTimeHelper.GetAbsoluteSeconds(f.CreateTime);
                    list.Add(builder.Build());
                });
            }
            SSPRequestOperations.SSPPhotoSyncRequestOperation operation = new SSPRequestOperations.SSPPhotoSyncRequestOperation(pcId, list);
            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);
            // Blocks until the reply is handled. The reply is not returned by the operation: it is
            // read from CurDataMgr.PhotoSyncResponse, which the reply handling must have filled.
            operation.Wait();
            if (CurDataMgr.PhotoSyncResponse != null)
            {
                // The invalid character sets are fetched once, before the loop, rather than for
                // each file.
                char[] iv = Path.GetInvalidPathChars();
                char[] ie = Path.GetInvalidFileNameChars();
                foreach (ixdezo.SSPFile file in CurDataMgr.PhotoSyncResponse.FilesList)
                {
                    // Zero-length entries are logged and dropped, so a device file reported with
                    // FileSize 0 never appears in fileList.
                    if (file.FileSize == 0)
                    {
                        Infrastructure.Log.Message("文件大小为0，即将丢弃：" + file.Path);
                        continue;
                    }

                    bool isValid = true;
                    // The scan does not stop at the first bad character. A name with two bad
                    // characters logs twice but is still dropped only once.
                    foreach (char c in ie)
                    {
                        if (Infrastructure.FilePathHelper.GetFileName(file.Path).Contains(c))
                        {
                            Infrastructure.Log.Message("文件名非法，即将丢弃：" + file.Path);
                            isValid = false;
                        }
                    }
                    if (!isValid)
                        continue;

                    // The directory part is checked against the path set, which, unlike the
                    // file-name set, does not contain '/' or '\'. For "a/b.jpg", the directory "a"
                    // and the name "b.jpg" both pass.
                    foreach (char c in iv)
                    {
                        if (Infrastructure.FilePathHelper.GetDirectoryName(file.Path).Contains(c))
                        {
                            Infrastructure.Log.Message("文件夹名非法，即将丢弃：" + file.Path);
                            isValid = false;
                        }
                    }
                    if (!isValid)
                        continue;

                    DataContract.FileExtData ext = null;
                    // ExtData is optional JSON. An empty value leaves ext null. A parse failure is
                    // not caught here and propagates out of RequestFileList.
                    if (!string.IsNullOrEmpty(file.ExtData))
                    {
                        ext = Newtonsoft.Json.JsonConvert.DeserializeObject<DataContract.FileExtData>(file.ExtData);
                        // The JSON carries updateTime in milliseconds, which is converted into the
                        // DateTime property UpdateTime.
                        if (ext != null)
                            ext.UpdateTime = Infrastructure.DateTimeHelper.GetDateTimeFromMilliSeconds(ext.updateTime);
                    }

                    // Only entries that passed all three filters reach the list, in the same order
                    // the device sent them.
                    fileList.Add(new DataContract.FileItem
                    {
                        Checksum = file.Checksum,
                        RelativePathName = file.Path,
                        ModifiedTime = Infrastructure.DateTimeHelper.GetLocalDateTimeFromSeconds(file.ModifiedTimestamp),
                        Size = file.FileSize,
                        Type = DataContract.FileType.Normal,
                        CreateTime = Infrastructure.DateTimeHelper.GetLocalDateTimeFromSeconds(file.CreatedTimestamp),
                        ExtDataObj = ext
                    });
                    Infrastructure.Log.Message("redis filelist : Path: {0}, Checksum: {1}, FileSize: {2}, Mtime: {3}, Ctime: {4}, ExtData: {5}",
                        file.Path, file.Checksum, file.FileSize, file.ModifiedTimestamp, file.CreatedTimestamp, file.ExtData);
                }
            }

            // No stored reply means the sync could not be assessed. The method returns false with
            // isSyncBefore false and an empty fileList.
            if (CurDataMgr.PhotoSyncResponse == null)
            {
                isSyncBefore = false;
                return false;
            }

            // IsFirst marks the device's first sync with this PC, so isSyncBefore is its negation.
            isSyncBefore = !CurDataMgr.PhotoSyncResponse.IsFirst;

            Infrastructure.Log.Message("PhotoSyncResponse : Success: {0}, fileList: {1}.",
                CurDataMgr.PhotoSyncResponse.IsSuccess,
                CurDataMgr.PhotoSyncResponse.FilesList.Count);

            // fileList is filled before this point, so callers can receive entries even when
            // IsSuccess is false.
            return CurDataMgr.PhotoSyncResponse.IsSuccess;
        }

        /// <summary>
        /// Blocks until the device has answered the monitor on/off request. No result is returned
        /// to the caller.
        /// </summary>
        public void ChangeSyncMonitorSetting(bool isSyncMonitor)
        {
            SSPRequestOperations.SSPSyncMonitorRequestOperation operation = new SSPRequestOperations.SSPSyncMonitorRequestOperation(isSyncMonitor);
            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);
            operation.Wait();
        }

        /// <summary>
        /// 重命名文件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="devPath"></param>
        /// <param name="newName"></param>
        public bool RenameFileOnDevice(Core.Enum.SFModelType type,
            string devPath, string newName)
        {
            return _deviceOperater.RenameFileOnDevice(type, devPath, newName);
        }

        /// <summary>
        /// Waits for the property update to be answered and then returns true whatever the reply
        /// held. Callers cannot learn of a failure from the return value.
        /// </summary>
        public bool UpdateExtData(DataContract.FileItem item, bool isSync)
        {
            SSPRequestOperations.SSPFilePropertyUpdateRequest operation = new SSPRequestOperations.SSPFilePropertyUpdateRequest(item, isSync);
            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);
            operation.Wait();

            return true;
        }
        #endregion

        /// <summary>
        /// 请求文件的缩略图
        /// </summary>
        /// <param name="files"></param>
        /// <param name="isSDCard"></param>
        public void RequestFileThumbnailData(List<string> files, bool isSDCard = false)
        {
            // Requests thumbnails only for paths not yet cached in _dataMgr.FileThumbnailData. A
            // cached null entry counts as missing.
            Infrastructure.Log.Message("begin to get file thumbnail data");

            // Each relative path is expanded for internal storage or the SD card before the cache
            // lookup, so cache keys are full paths. A null files list throws here.
            List<string> fullPaths = files.Select(p => this._dataMgr.GetFullPath(isSDCard, p)).ToList();
            List<string> mediaIds = new List<string>();
            foreach (string s in fullPaths)
            {
                if (!_dataMgr.FileThumbnailData.ContainsKey(s)
                    || _dataMgr.FileThumbnailData[s] == null)
                {
                    mediaIds.Add(s);
                }
            }

            // If at least one thumbnail is already cached, the file thumbnail notification fires
            // at once. For example, with 5 paths of which 3 are cached, mediaIds holds 2, the
            // notification fires and two requests are queued.
            if (mediaIds.Count < fullPaths.Count)
                NotifyFileThumbnailDataUpdate();

            if (mediaIds.Count > 0)
            {
                // Missing paths are queued in reverse of the caller's order, one operation per
                // path. A path listed twice is requested twice.
                mediaIds.Reverse();
                foreach (string s in mediaIds)
                {
                    // This constructor receives _dataMgr itself, unlike the audio and photo
                    // thumbnail requests, which pass a request type and numeric ids.
                    SSPRequestOperations.SSPGetThumbnailRequestOperation operation = new SSPRequestOperations.SSPGetThumbnailRequestOperation(new List<string> { s }, this._dataMgr);
                    operation.CurContext = _clientContext;

                    this._device.PutSendOperation(operation);
                }
            }
        }

        /// <summary>
        /// 请求设备的基本信息，此函数会等待response返回.
        /// </summary>
        public void RequestDeviceInfo()
        {
            // Blocks until the device-info reply has been handled, so callers can read device data
            // right after it returns.
            SSPRequestOperations.SSPGetDeviceInfoRequestOperation operation = new SSPRequestOperations.SSPGetDeviceInfoRequestOperation();
            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);

            operation.Wait();
        }

        /// <summary>
        /// 请求音乐资源信息，这个函数异步操作
        /// </summary>
        public void RequestAudioData()
        {
            // Only queues the request. The audio library arrives later and is announced through
            // NotifyAudioDataUpdate callbacks.
            SSPRequestOperations.GetAudioLibraryRequestOperation operation = new SSPRequestOperations.GetAudioLibraryRequestOperation();
            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);
        }

        /// <summary>
        /// 请求专辑的缩略图
        /// </summary>
        /// <param name="albumIds"></param>
        /// <returns></returns>
        public bool RequestAudioThumbnailData(List<int> albumIds)
        {
            // Sends all album ids in one request with no cache check, and always returns true. Ids
            // are widened from int to ulong, so in an unchecked context -1 would become
            // 18446744073709551615.
            Infrastructure.Log.Message("begin to get audio thum, ids: " + string.Join(",", albumIds));

            List<ulong> ids = albumIds.Select(p => (ulong)p).ToList();
            SSPRequestOperations.SSPGetThumbnailRequestOperation operation = new SSPRequestOperations.SSPGetThumbnailRequestOperation(DataContract.WcfIxdaLiaDataContract.GetThumbnailRequestType.AudioAlbumThumbnail, ids);
            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);
            return true;
        }

        /// <summary>
        /// 请求视频资源信息
        /// </summary>
        public void RequestVideoData()
        {
            // Only queues the request. The video library arrives later without blocking this
            // caller.
            SSPRequestOperations.GetVideoLibraryRequestOperation operation = new SSPRequestOperations.GetVideoLibraryRequestOperation();
            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);
        }

        public void RequestFileCount(string filePath)
        {
            // Asynchronous count request for one directory path. The count is not returned here.
            SSPRequestOperations.SSPGetFileCountRequestOperation operation = new SSPRequestOperations.SSPGetFileCountRequestOperation(filePath);
            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);
        }

        /// <summary>
        /// Counts the download directory, the root directory and, only when an SD card is present,
        /// the SD card root. CurDataMgr and _dataMgr are the same object.
        /// </summary>
        public void RequestAllFileCount()
        {
            RequestFileCount(CurDataMgr.DownloadDir);
            RequestFileCount(CurDataMgr.RootDir);
            if (CurDataMgr.HasSDCard)
            {
                RequestFileCount(CurDataMgr.SDCardDir);
            }
        }

        public void RequestPictureData()
        {
            // Only queues the photo library request. Results come back later through the picture
            // notifications.
            SSPRequestOperations.GetPhotoLibraryRequestOperation operation = new SSPRequestOperations.GetPhotoLibraryRequestOperation();
            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);
        }

        /// <summary>
        /// 请求图片的缩略图
        /// </summary>
        /// <param name="mediaIds"></param>
        /// <returns></returns>
        public bool RequestPictureThumbnailData(List<int> mediaIds)
        {
            // Requests only photo thumbnails missing from the cache, one operation per id, queued
            // from last to first. For [4, 7, 9] with 7 cached, ids becomes [4, 9], 9 is queued
            // before 4, and the method returns true. If everything is cached, it returns false.
            bool isRequestNotBack = false;
            List<ulong> ids = new List<ulong>();
            for (int i = 0, count = mediaIds.Count; i < count; i++)
            {
                if (!_dataMgr.PhotoThumbnailData.ContainsKey((UInt64)mediaIds[i])
                    || _dataMgr.PhotoThumbnailData[(UInt64)mediaIds[i]] == null)
                {
                    ids.Add((ulong)mediaIds[i]);
                }
            }

            if (ids.Count > 0)
            {
                for (int i = ids.Count - 1; i >= 0; i--)
                {
                    SSPRequestOperations.SSPGetThumbnailRequestOperation operation = new SSPRequestOperations.SSPGetThumbnailRequestOperation(DataContract.WcfIxdaLiaDataContract.GetThumbnailRequestType.PhotoThumbnail, new List<ulong> { ids[i] });
                    operation.CurContext = _clientContext;

                    this._device.PutSendOperation(operation);
                }
                isRequestNotBack = true;
            }

            return isRequestNotBack;
        }

        /// <summary>
        /// 请求视频的缩略图
        /// </summary>
        /// <param name="mediaIds"></param>
        /// <returns></returns>
        public bool RequestVideoThumbnailData(List<int> mediaIds)
        {
            // Uses the same cache check as the photo version, but all missing video ids go out in
            // a single batched request in their original order. It returns true only if something
            // was requested.
            bool isRequestNotBack = false;
            List<ulong> ids = new List<ulong>();
            for (int i = 0, count = mediaIds.Count; i < count; i++)
            {
                if (!_dataMgr.VideoThumbnailData.ContainsKey((UInt64)mediaIds[i])
                    || _dataMgr.VideoThumbnailData[(UInt64)mediaIds[i]] == null)
                {
                    ids.Add((ulong)mediaIds[i]);
                }
            }

            if (ids.Count > 0)
            {
                SSPRequestOperations.SSPGetThumbnailRequestOperation operation = new SSPRequestOperations.SSPGetThumbnailRequestOperation(DataContract.WcfIxdaLiaDataContract.GetThumbnailRequestType.VideoThumbnail, ids);
                operation.CurContext = _clientContext;

                this._device.PutSendOperation(operation);
                isRequestNotBack = true;
            }
            return isRequestNotBack;
        }

        /// <summary>
        /// 获取制定目录下文件数目.
        /// </summary>
        /// <param name="dirPath"></param>
        /// <param name="maxDepth"></param>
        public void RequestDirFileDataInfo(string dirPath, uint maxDepth)
        {
            // Asks for a directory listing limited to maxDepth levels and blocks until the reply
            // has been handled.
            SSPRequestOperations.SSPGetDirFilesRequestOperation operation = new SSPRequestOperations.SSPGetDirFilesRequestOperation(dirPath, maxDepth);
            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);

            operation.Wait();
        }

        /// <summary>
        /// 判断文件是否存在.
        /// </summary>
        /// <param name="filePath">全路径</param>
        public void RequestFileExistInfo(string filePath)
        {
            // Blocks until the existence reply has been handled. Nothing is returned to the
            // caller.
            SSPRequestOperations.SSPFileExistRequestOperation operation =
                new SSPRequestOperations.SSPFileExistRequestOperation(filePath);

            operation.CurContext = _clientContext;

            this._device.PutSendOperation(operation);

            operation.Wait();
        }

        /// <summary>
        /// Same as RequestAllFileCount but without the download directory: root always, and the SD
        /// card only when present.
        /// </summary>
        public void RequestFilesFileCount()
        {
            RequestFileCount(_dataMgr.RootDir);
            if (_dataMgr.HasSDCard)
            {
                RequestFileCount(_dataMgr.SDCardDir);
            }
        }

        /// <summary>
        /// The Query* methods that follow forward to _dataMgr and add no logic of their own.
        /// Clipboard calls go to _deviceOperater instead.
        /// </summary>
        public List<Core.Model.Video.SFVideoInfo> QueryCameraVideos()
        {
            return this._dataMgr.QueryCameraVideos();
        }

        public List<Core.Model.Video.SFVideoAlbumInfo> QuerySFAlbumsVideos(bool isValvodexPhone = true)
        {
            return this._dataMgr.QuerySFAlbumsVideos(isValvodexPhone);
        }

        public List<Core.Model.Video.SFVideoInfo> QueryVideos()
        {
            return this._dataMgr.QueryVideos();
        }

        /// <summary>
        /// 查询视频的缩略图
        /// </summary>
        /// <param name="mediaIds"></param>
        /// <returns></returns>
        public Dictionary<int, byte[]> QueryVideoThumbnails(List<int> mediaIds)
        {
            return this._dataMgr.QueryVideoThumbnails(mediaIds);
        }

        public List<Core.Model.Audio.SFArtistInfo> QueryGenreInfos()
        {
            return this._dataMgr.QueryGenreInfos();
        }

        public List<Core.Model.Audio.SFAlbumInfo> QueryAlbums()
        {
            return this._dataMgr.QueryAlbums();
        }

        public List<Core.Model.Audio.SFArtistInfo> QueryArtistInfos()
        {
            return this._dataMgr.QueryArtistInfos();
        }

        /// <summary>
        /// 查询专辑的缩略图
        /// </summary>
        /// <param name="mediaIds"></param>
        /// <returns></returns>
        public Dictionary<int, byte[]> QueryAudioThumbnails(List<int> mediaIds)
        {
            return this._dataMgr.QueryAudioThumbnails(mediaIds);
        }

        public List<Core.Model.Audio.SFSongInfo> QuerySongs()
        {
            return this._dataMgr.QuerySongs();
        }

        public List<Core.Model.Audio.SFFoldInfo> QueryFolds()
        {
            return this._dataMgr.QueryFolds();
        }

        public List<Core.Model.Image.SFImageInfo> QueryCameraPhotos()
        {
            return this._dataMgr.QueryCameraPhotos();
        }

        public List<Core.Model.Image.SFImageAlbumInfo> QueryPhotoAlbums()
        {
            return this._dataMgr.QueryPhotoAlbums();
        }

        public List<Core.Model.Image.SFImageInfo> QueryPhotos()
        {
            return this._dataMgr.QueryPhotos();
        }

        /// <summary>
        /// 查询图片的缩略图
        /// </summary>
        /// <param name="mediaIds"></param>
        /// <returns></returns>
        public Dictionary<int, byte[]> QueryPhotoThumbnails(List<int> mediaIds)
        {
            return this._dataMgr.QueryPhotoThumbnails(mediaIds);
        }

        /// <summary>
        /// The clipboard methods go through _deviceOperater rather than the data manager. Each
        /// returns the operator's result unchanged.
        /// </summary>
        public List<Core.Model.Clipboard.SFClipboardShowModel> QueryClipboards()
        {
            return this._deviceOperater.QueryClipboards();
        }

        public bool PostClipboard(Core.Model.Clipboard.SFClipboardShowModel cb)
        {
            return this._deviceOperater.PostClipboard(cb);
        }

        public bool DeleteClipboard(Core.Model.Clipboard.SFClipboardShowModel cb)
        {
            return this._deviceOperater.DeleteClipboard(cb);
        }

        public bool ClearClipboards()
        {
            return this._deviceOperater.ClearClipboards();
        }

        public List<Core.Model.File.SFFileShowModel> QueryDownloadFiles(Core.Model.File.SFFileShowModel f, bool isSDCard = false)
        {
            return this._dataMgr.QueryDownloadFiles(f, isSDCard);
        }

        /// <summary>
        /// Registers a watch on one device folder. With no folder model, it falls back to a root
        /// chosen by modelType: "storage/download" for the local download library and "/" for
        /// anything else.
        /// </summary>
        public void RegisterWatchFolderChange(Core.Model.File.SFFileShowModel f, Core.Enum.SFModelType modelType, bool isSDCard = false)
        {
            string fullPath = null;
            if (f == null)
            {
                if (modelType == Core.Enum.SFModelType.LocalDownloadLib)
                {
                    fullPath = "storage/download";
                }
                else
                {
                    fullPath = "/";
                }
            }
            else
            {
                fullPath = f.Path;
            }

            // The relative path is expanded for internal storage or the SD card before the
            // trailing-slash check.
            fullPath = this._dataMgr.GetFullPath(isSDCard, fullPath);
            // Ensures the watched path ends with '/': "a/b" becomes "a/b/", and "a/b/" is left as
            // is.
            if (fullPath.Last() != '/')
                fullPath += "/";

            this._deviceOperater.RegisterWatchFolderChange(fullPath);
        }

        public List<Core.Model.File.SFFileShowModel> QueryFiles(Core.Model.File.SFFileShowModel f, bool isSDCard = false)
        {
            return this._dataMgr.QueryFiles(f, isSDCard);
        }

        public List<Core.Model.File.SFFileShowModel> QueryDownloadFiles_WithoutRegisterMonitor(Core.Model.File.SFFileShowModel f, bool isSDCard = false)
        {
            return this._dataMgr.QueryDownloadFiles_WithoutRegisterMonitor(f, isSDCard);
        }

        public List<Core.Model.File.SFFileShowModel> QueryFiles_WithoutRegisterMonitor(Core.Model.File.SFFileShowModel f, bool isSDCard = false)
        {
            return this._dataMgr.QueryFiles_WithoutRegisterMonitor(f, isSDCard);
        }

        public Dictionary<string, byte[]> QueryFileThumbnails(List<string> filenames, bool isSDCard = false)
        {
            return this._dataMgr.QueryFileThumbnails(filenames, isSDCard);
        }
        #endregion

        #region Callback

        /// <summary>
        /// Raised at most once per instance, by NotifyClientReady.
        /// </summary>
        public event RaiseNotification ClientReady;

        /// <summary>
        /// 添加最近一次操作的错误信息.
        /// </summary>
        public virtual void AddLastError(DataContract.WcfIxdaLiaDataContract.OperationType op,
            Core.Data.ErrorCode code, string errInfo = "")
        {
            // Stores an error per operation type in the shared context's error handler, where
            // GetLastErrorInfo later reads it.
            _clientContext.CurErrorHandler.AddLastError(op, code, errInfo);
        }

        public void AddLastFileIOError(DataContract.WcfIxdaLiaDataContract.OperationType op,
            ixdezo.SSPFileIOError errorCode, string errInfo)
        {
            // File I/O variant that stores the device's SSPFileIOError code instead of a general
            // ErrorCode.
            _clientContext.CurErrorHandler.AddLastFileIOError(op, errorCode, errInfo);
        }

        /// <summary>
        /// 获取最近一次操作的错误信息.
        /// 只有客户端，最接近错误源头，可以捕捉到详细的错误信息
        /// 直接调用WCF的抛出的异常无法确定操作类型
        /// </summary>
        /// <returns></returns>
        public virtual LastErrorInfo GetLastErrorInfo(DataContract.WcfIxdaLiaDataContract.OperationType op)
        {
            // Reads back what AddLastError or AddLastFileIOError last stored for this operation
            // type.
            return _clientContext.CurErrorHandler.GetLastErrorInfo(op);
        }

        /// <summary>
        /// Records the code first so Close logs it. For every code except the two excluded below,
        /// it closes the client, which already stops file operations, and then stops them a second
        /// time. The handler in the context is told of every code.
        /// </summary>
        public virtual void HandleError(Core.Data.ErrorCode errCode)
        {
            this.ClientErrorCode = errCode;
            // These two codes leave the connection open. Every other code tears the client down
            // before it is handed to the error handler.
            if (errCode != ErrorCode.Error_EnovSDError && errCode != ErrorCode.Error_InternalError)
            {
                Close();
                StopFileOperation(null, null);
            }

            this._clientContext.CurErrorHandler.HandleError(errCode);
        }
        #endregion

        #region Property
        /// <summary>
        /// Virtual, so derived clients can report their own tag in place of _deviceTag.
        /// </summary>
        public virtual string DeviceTag
        {
            get
            {
                return this._deviceTag;
            }
        }

        /// <summary>
        /// Determine whether current client is the one which can send request to device
        /// </summary>
        public bool IsActiveClient
        {
            // Reads the flag live from the device each time. It is not cached.
            get
            {
                return this._device.IsActive;
            }
        }

        public string DeviceName
        {
            get
            {
                // Device identity values come from the SSP data controller, not from
                // _dataMgr.PhoneInfo.
                return _dataController.DeviceName;
            }
        }

        public string DeviceSerialNumber
        {
            get
            {
                return _dataController.DeviceSN;
            }
        }

        public string DeviceUUID
        {
            get
            {
                return _dataController.DeviceUUID;
            }
        }

        public bool IsValvodex
        {
            get
            {
                return _dataController.IsValvodex;
            }
        }

        public bool IsSupportClipborad
        {
            get
            {
                // Clipboard needs a Valvodex device that is not the X1 and runs a supporting OS
                // version.
                return _dataMgr.PhoneInfo.IsValvodexDevice
                    && _dataMgr.PhoneInfo.ProductType != DataContract.WcfIxdaLiaDataContract.SFDeviceProductType.SFDeviceProductType_X1
                    && CommunicationDataHelper.IsClipboardSupportVersion(_dataMgr.PhoneInfo.ValvodexOSVersion);
            }
        }

        public bool IsSupportStarAndRotation
        {
            get
            {
                // The brand comparison ignores case, so "Valvodex" and "VALVODEX" both return
                // true. A null or empty brand returns false.
                return !string.IsNullOrEmpty(_dataMgr.PhoneInfo.ProductBrand) && _dataMgr.PhoneInfo.ProductBrand.ToLower() == "valvodex";
            }
        }

        /// <summary>
        /// 是否在连接过程中
        /// </summary>
        public bool IsTryingConnecting
        {
            get
            {
                return this._isTryingConnect;
            }
            set
            {
                this._isTryingConnect = value;
            }
        }

        /// <summary>
        /// Public view of _dataMgr. Code here uses both names for the same instance.
        /// </summary>
        public SFDataManager CurDataMgr
        {
            get
            {
                return this._dataMgr;
            }
        }

        public string VendorName
        {
            get
            {
                return _vendorName;
            }
            set
            {
                _vendorName = value;
            }
        }
        public uint VenderID
        {
            get
            {
                return this._vendorID;
            }
            set
            {
                this._vendorID = value;
            }
        }
        public uint ProductID
        {
            get
            {
                return this._productID;
            }
            set
            {
                this._productID = value;
            }
        }
        /// <summary>
        /// Set by HandleError and written to the log by Close.
        /// </summary>
        public ErrorCode ClientErrorCode
        {
            get
            {
                return error_code;
            }
            set
            {
                error_code = value;
            }
        }

        /// <summary>
        /// Most Notify* methods set this to null after a failed call, so callbacks stay off until a
        /// new session is assigned here.
        /// </summary>
        public InterfaceContract.WcfInterfaceContract.ISFClientServiceCallback CallbackSession
        {
            get
            {
                return _callbackSession;
            }
            set
            {
                this._callbackSession = value;
            }
        }

        /// <summary>
        /// PostPhoneLoaded runs even when there is no callback session. Because it runs inside the
        /// same try, a failure there also drops the session.
        /// </summary>
        public void NotifyDeviceInfoDataLoaded()
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyDeviceInfoDataLoded(null);
                }
                PostPhoneLoaded();
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify device info data loaded failed", ex.ToString()));
            }
        }

        /// <summary>
        /// Unlike the other Notify* methods, a failure here is logged without clearing the callback
        /// session.
        /// </summary>
        public void NotifyDeviceInfoChanged(DeviceInfoEventArgs args = null)
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyDeviceInfoChanged(args);
                }
            }
            catch (Exception ex)
            {

                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, Define.MSG_APP_VISIBLE, ex.ToString()));
            }

        }

        /// <summary>
        /// Pattern shared by the Notify* methods below: call the session if one is set, and on any
        /// exception clear it and log. Later notifications are then skipped silently until
        /// CallbackSession is set again.
        /// </summary>
        public void NotifyAudioDataUpdate(AudioDataEventArgs args = null)
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyAudioDataUpdate(args);
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify audio data update failed", ex.ToString()));
            }
        }

        public void NotifyVideoDataUpdate(VideoDataEventArgs args = null)
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyVideoDataUpdate(args);
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify video data update failed", ex.ToString()));
            }
        }

        /// <summary>
        /// A null args value is not forwarded at all, unlike the other data notifications, which
        /// pass null on to the session.
        /// </summary>
        public void NotifyPictureDataUpdate(PictureDataEventArgs args)
        {
            try
            {
                if (args != null && _callbackSession != null)
                {
                    _callbackSession.NotifyPictureDataUpdate(args);
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify picture data update failed", ex.ToString()));
            }
        }

        public void NotifyClipboardDataUpdate(ClipboardDataEventArgs args = null)
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyClipboardDataUpdate(args);
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify clipboard data update failed", ex.ToString()));
            }
        }

        public void NotifyFolderDataUpdate(FileDataEventArgs args = null)
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyFolderDataUpdate(args);
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify folder data update failed", ex.ToString()));
            }
        }

        /// <summary>
        /// num is nullable and is passed on unchanged, including null.
        /// </summary>
        public void NotifyUpdateCount(DataContract.WcfIxdaLiaDataContract.UpdateCountType type, int? num)
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyUpdateCount(type, num);
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify update count failed", ex.ToString()));
            }
        }

        public void NotifyPictureThumbnailDataUpdate()
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyPictureThumbnailDataUpdate();
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify picture thumbnail data update failed", ex.ToString()));
            }
        }

        public void NotifyAudioThumbnailDataUpdate()
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyAudioThumbnailDataUpdate();
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify audio thumbnail data update failed", ex.ToString()));
            }
        }

        public void NotifyVideoThumbnailDataUpdate()
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyVideoThumbnailDataUpdate();
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify video thumbnail data update failed", ex.ToString()));
            }
        }

        public void NotifyFileThumbnailDataUpdate()
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.NotifyFileThumbnailDataUpdate();
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify file thumbnail data update failed", ex.ToString()));
            }
        }

        /// <summary>
        /// Forwards an error for the given client to the session. A failure drops the session like
        /// the notifications above.
        /// </summary>
        public void ThrowoutErrorEventArgs(DataContract.WcfIxdaLiaDataContract.SFRemoteClientBaseInfo client, Core.Data.ErrorEventArgs args)
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.ThrowoutErrorEventArgs(client, args);
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Throw out error event args failed", ex.ToString()));
            }
        }

        /// <summary>
        /// Asks the session to show the stored error info. On failure the session is cleared and
        /// the error is logged.
        /// </summary>
        public void PopupErrorInfo(LastErrorInfo errorinfo)
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.PopupErrorInfo(errorinfo);
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Popup error info failed", ex.ToString()));
            }
        }

        public void PopupErrorInfo_Audio(BaseModel info)
        {
            try
            {
                if (_callbackSession != null)
                {
                    _callbackSession.PopupErrorInfo_Audio(info);
                }
            }
            catch (Exception ex)
            {
                _callbackSession = null;
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Popup audio error info failed", ex.ToString()));
            }
        }

        /// <summary>
        /// Unlike the Notify* methods, it rethrows after logging and leaves the session in place.
        /// With no session set, PostPushOutPhone raises NullReferenceException, which is logged and
        /// rethrown.
        /// </summary>
        public void PushoutPhone()
        {
            try
            {
                PostPushOutPhone();
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Push out phone failed", ex.ToString()));
                throw ex;
            }
        }

        /// <summary>
        /// The latch is set before ClientReady is raised, so if a handler throws, the client still
        /// counts as ready and the exception is only logged.
        /// </summary>
        public void NotifyClientReady()
        {
            try
            {
                if (!isReady)
                {
                    isReady = true;
                    if (ClientReady != null)
                        ClientReady(this);
                }
            }
            catch(Exception ex)
            {
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify client ready failed", ex.ToString()));

            }
        }

        /// <summary>
        /// An ordinary .NET event, independent of the callback session, so a dropped session does
        /// not stop it.
        /// </summary>
        public event EventHandler<FileSyncDataEventArgs> SyncFileChange;

        public void NotifySyncFileChange(FileSyncDataEventArgs changeList)
        {
            try
            {
                // Subscriber exceptions are caught and logged, so one failing handler does not
                // reach the caller.
                if(SyncFileChange != null)
                {
                    SyncFileChange(this, changeList);
                }
            }
            catch(Exception ex)
            {
                Infrastructure.Log.Message(string.Format(Define.ERROR_LOG_BLOCK, "Notify sync file change failed", ex.ToString()));
            }
        }
        #endregion

        #region WCF方式
        /// <summary>
        /// Calls the session without a null check. Callers rely on PushoutPhone's catch to log the
        /// failure and rethrow.
        /// </summary>
        private void PostPushOutPhone()
        {
            Infrastructure.Log.Message("PushOut Phone");
            _callbackSession.PushoutPhone();
        }

        /// <summary>
        /// Tells a local monitor window that this phone has loaded by sending a WM_COPYDATA
        /// message.
        /// </summary>
        private void PostPhoneLoaded()
        {
            Infrastructure.Log.Message("Phone Loaded");
            // Only runs when a top-level window titled "IxdaLia_DeviceMonitor" exists;
            // FindWindow returns 0 otherwise and nothing is sent.
            int hwnd = IxdaLia.DataContract.Common.Microsoft32.FindWindow(null, "IxdaLia_DeviceMonitor");
            if (hwnd != 0)
            {
                // Fields are joined with '?': serial number, the connection type's string form,
                // and this process id. For serial "ABC", type text "X" and process 1234, the
                // payload is "ABC?X?1234".
                string payload = this.DeviceSerialNumber + "?" + this._dataMgr.PhoneInfo.ConnectionType.ToString() + "?" + Process.GetCurrentProcess().Id.ToString();

                DataContract.CopyDataStruct cds;
                cds.dwData = IntPtr.Zero;
                cds.lpData = payload;
                // cbData is the byte length in the system default encoding plus one for the
                // terminating null. The 10-character payload above gives 11.
                cds.cbData = System.Text.Encoding.Default.GetBytes(payload).Length + 1;
                // SendMessage is synchronous and waits for the monitor window to process the
                // message. The returned result is not used.
                Int32 result = DataContract.Common.Microsoft32.SendMessage(
                    (IntPtr)hwnd, DataContract.Common.Microsoft32.WM_COPYDATA, 1051, ref cds); //XP系统下参数类型必须为int
            }
        }
        #endregion
    }
}
