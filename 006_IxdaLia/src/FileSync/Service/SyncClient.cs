/*
 * Wraps a sync service for one connected phone. A lazily created singleton obtains the service,
 * registers itself as the progress callback, and caches the phone name, connection id, sync status
 * and auto-sync flag. Device-specific calls pass the cached connection id to the service, and
 * several first run IsReadyForSync, whose device lookup can replace that id with the first device
 * the service lists. The service reports back through Report, PhoneConnectStatusChange,
 * ReportFileTransferProgress, StarChanged and the conflict and size callbacks. These update the
 * cache and pass the news on to delegate listeners, often on a background task. Most wrappers
 * catch and log exceptions and return false, null, an empty string or a default object instead of
 * throwing.
 */
using IxdaLia.Album.Core;
using IxdaLia.Core.Command;
using IxdaLia.Core.Model;
using IxdaLia.Core.ViewModel;
using IxdaLia.DataContract.FileSync;
using IxdaLia.FileSync;
using IxdaLia.Infrastructure;
using IxdaLia.PhoneSuiteResources;
using IxdaLia.UICommon.Spine;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Threading.Tasks;
using Action = System.Action;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;

namespace FileSync.Service
{
    /// <summary>
    /// The instance itself is handed to the service as its ISyncProgressCallback in Connect, so the
    /// service's notifications arrive on this object's public callback methods.
    /// </summary>
    class SyncClient : ISyncProgressCallback, IDisposable
    {
        /// <summary>
        /// Both are public delegate fields rather than events, so outside code can use = to replace
        /// every handler, not only += to add one.
        /// </summary>
        public EventHandler<SyncProgress> ProgressChanged;
        public EventHandler<bool> ConnectStatusChanged;

        /// <summary>
        /// Invoked locally by Star and UnStar, with the path and the new starred flag, before the
        /// service is asked to change the mark.
        /// </summary>
        private Action<string, bool> _photoChangedCallback;
        public void AddStarListener(Action<string, bool> listener)
        {
            _photoChangedCallback += listener;
        }
        public void RemoveStarListener(Action<string, bool> listener)
        {
            _photoChangedCallback -= listener;
        }

        /// <summary>
        /// Invoked from StarChanged when the service reports a star and orientation change, so
        /// listeners added here hear about changes that start on the service side.
        /// </summary>
        private Action<string, bool, uint> _starChangedCallback;
        public void AddStarOrientationListener(Action<string, bool, uint> listener)
        {
            _starChangedCallback += listener;
        }
        public void RemoveStarOrientationListener(Action<string, bool, uint> listener)
        {
            _starChangedCallback -= listener;
        }

        /// <summary>
        /// The cached auto-sync flag is written by InitializeState, Report, SetSyncSetting and
        /// PhoneConnectStatusChange. It is not read back from the service on each call.
        /// </summary>
        private bool _isAutoSync;
        public bool GetAutoSync()
        {
            return _isAutoSync;
        }
        public void SetAutoSync(bool value)
        {
            _isAutoSync = value;
        }

        /// <summary>
        /// Reads only the cached status, which is updated by Report, RefreshSyncStatus and
        /// disconnect handling; it does not query the service.
        /// </summary>
        public bool IsInSyncing
        {
            get
            {
                return this.GetSyncStatus() == FileSyncStatus.Preparing ||
                        this.GetSyncStatus() == FileSyncStatus.Transferring;
            }
        }

        private FileSyncStatus _status;
        public FileSyncStatus GetSyncStatus()
        {
            return _status;
        }
        public void SetSyncStatus(FileSyncStatus value)
        {
            _status = value;
        }

        private bool _isPhoneConnected;
        public bool IsPhoneConnected()
        {
            return _isPhoneConnected;
        }
        public void SetPhoneConnected(bool value)
        {
            _isPhoneConnected = value;
        }

        private string _phoneName;
        public string GetPhoneName()
        {
            return _phoneName;
        }
        public void SetPhoneName(string value)
        {
            _phoneName = value;
        }

        private static SyncClient _instance = null;
        private static object _syncLock = new object();

        private ISyncService _syncService;
        private bool _isConnected;
        private bool _isConnectionInited;
        /// <summary>
        /// The device id passed to the service. It is empty while no device is known, and
        /// IsReadyForSync treats empty as not ready.
        /// </summary>
        private string _connectionId = String.Empty;

        /// <summary>
        /// The sync name sent with Connect; it is set to "default" in the constructor.
        /// </summary>
        private string _preferSyncName;

        // Constructor
        private SyncClient()
        {
            _preferSyncName = "default";
            _connectionId = string.Empty;
            // Taking the lock again here is allowed because C# lock is reentrant on the same
            // thread, and Instance already holds it while running this constructor.
            lock (_syncLock)
            {
                InitializeConnection();
                // Runs after InitializeConnection because every state query below needs
                // _syncService to be assigned.
                InitializeState();
            }
        }

        //线程安全的单例
        public static SyncClient Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids taking the lock once the instance
                // exists, and the inner test stops two threads that both saw null from building
                // two clients.
                if (_instance == null)
                {
                    lock (_syncLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new SyncClient();
                        }
                    }
                }
                return _instance;
            }
        }

        private void InitializeConnection()
        {
            // After the first successful setup, later calls from StartFileSync do nothing.
            if (_isConnectionInited)
                return;

            var isCreated = this.InitializeConnectionObject();
            _isConnected = this.Connect();
            // The guard is tied to obtaining the service object, not to the result of Connect.
            // Once the object is obtained, a failed Connect is not attempted again through this
            // method.
            _isConnectionInited = isCreated;
        }

        private void InitializeState()
        {
            // Order matters: the device-name lookup also fills _connectionId, which the status and
            // setting queries below need. An empty name marks the phone as disconnected.
            this.SetPhoneName(this.GetConnectedDeviceName());
            this.SetPhoneConnected(!string.IsNullOrEmpty(this.GetPhoneName()));
            this.SetSyncStatus(this.RefreshSyncStatus());
            // When no device is ready, GetSyncSetting returns a freshly constructed SyncSetting,
            // so the flag takes that object's default.
            this.SetAutoSync(this.GetSyncSetting().IsAutoSync);
        }

        private bool Connect()
        {
            bool connected;
            try
            {
                // Registers this instance as the callback target, so notifications such as Report
                // start flowing once the call succeeds.
                connected = _syncService.Connect(this, this._preferSyncName);
            }
            catch (Exception ex)
            {
                Log.Message("Sync photo connect error: " + ex.Message);
                return false;
            }
            return connected;
        }

        private bool InitializeConnectionObject()
        {
            try
            {
                _syncService = SyncService.Instance;
                return true;
            }
            catch (Exception ex)
            {
                Log.Message("Create channel fail: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Besides returning the name, this overwrites _connectionId with the first listed device
        /// whenever the list is non-empty. For example, with cached id "A" and devices ["B","C"],
        /// the id becomes "B" and B's name is returned. On an empty list or an exception it returns
        /// empty and leaves the id unchanged.
        /// </summary>
        public string GetConnectedDeviceName()
        {
            try
            {
                var devices = this._syncService.GetConnectedDevices();
                if (devices != null && devices.Count > 0)
                {
                    this._connectionId = devices[0];
                    Log.Message("SyncClient - Connected devices: " + devices[0]);
                }
                else
                {
                    return String.Empty;
                }

                return this._syncService.GetConnectedDeviceName(this._connectionId);
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - IsPhoneConnected error: " + ex.Message);
            }
            return String.Empty;
        }

        /// <summary>
        /// 同步媒体库
        /// </summary>
        public bool StartFileSync()
        {
            Log.Message("Start file sync.");
            bool result;
            try
            {
                this.InitializeConnection();
                // The id used here is whatever the last device lookup or connect event left. It
                // may be empty if no phone has been seen.
                result = this._syncService.StartSync(this._connectionId);
            }
            catch (Exception ex)
            {
                Log.Message(ex.Message);
                return false;
            }
            return result;
        }

        /// <summary>
        /// 取消同步
        /// </summary>
        public void CancelFileSync()
        {
            Log.Message("SyncClient - Cancel file sync");
            try
            {
                // The boolean result is ignored. The call matters only for its side effect of
                // refreshing _connectionId from the service's device list before the cancel is
                // sent.
                this.IsReadyForSync();
                this._syncService.CancelSync(this._connectionId);
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - cancel file sync error: " + ex.ToString());
            }
        }

        /// <summary>
        /// 添加文件
        /// </summary>
        public void AddFiles(string[] fileList)
        {
            try
            {
                // As in CancelFileSync, this refreshes the connection id, and the files are sent
                // even when no device is ready.
                this.IsReadyForSync();
                this._syncService.AddFiles(fileList, this._connectionId);
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - Add file fail: " + ex.Message);
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public void DeleteFiles(IxdaLia.DataContract.FileItem[] fileItems)
        {
            try
            {
                this.IsReadyForSync();
                this._syncService.DeleteFiles(fileItems, this._connectionId);
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - Delete file fail: " + ex.Message);
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Called by the service with each progress update. Updates are dropped entirely while the
        /// cached state says no phone is connected.
        /// </summary>
        public void Report(SyncProgress progress, string actionPerformed)
        {
            if (!this.IsPhoneConnected())
            {
                return;
            }

            try
            {
                this.SetSyncStatus(progress.Status);

                // The auto-sync flag follows the reported state: None or Abort clears it, and any
                // other status sets it.
                if(progress.Status == FileSyncStatus.None || progress.Status == FileSyncStatus.Abort)
                {
                    this.SetAutoSync(false);
                }
                else
                {
                    this.SetAutoSync(true);
                }

                //更新进度
                Task.Factory.StartNew(() =>
                {
                    this.ProgressChanged?.Invoke(this, progress);
                });
            }
            catch (Exception ex)
            {
                Log.Message("Report progress excepiton:" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the service's setting only when a device is ready. Otherwise, or on failure, it
        /// returns a new default SyncSetting rather than null, so callers can read IsAutoSync
        /// without a null check.
        /// </summary>
        public SyncSetting GetSyncSetting()
        {
            try
            {
                if (this.IsReadyForSync())
                {
                    return this._syncService.GetSyncSetting(this._connectionId);
                }
            }
            catch (Exception ex)
            {
                Log.Message("Get setting error: " + ex.Message);
            }

            return new SyncSetting();
        }

        public void SetSyncSetting(SyncSetting s)
        {
            try
            {
                // When no device is ready, neither the local auto-sync flag nor the service is
                // changed.
                if (this.IsReadyForSync())
                {
                    // The local flag is updated before the remote call, so it keeps the new value
                    // even if the service call then throws.
                    this.SetAutoSync(s.IsAutoSync);
                    this._syncService.SetSyncSetting(s, this._connectionId);
                }
            }
            catch (Exception ex)
            {
                Log.Message("Set sync setting error: " + ex.Message);
            }
        }

        public void OpenSyncSettingWindow()
        {
            try
            {
                this._syncService.OpenSyncSettingWindow();
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - OpenSyncSettingWindow error: " + ex.Message);
            }
        }

        public FileSyncStatus RefreshSyncStatus()
        {
            try
            {
                // The readiness result is ignored. On any failure the status reported is None, and
                // the cached status is not changed.
                IsReadyForSync();
                this.SetSyncStatus(this._syncService.GetSyncStatus(this._connectionId));

                Log.Message("SyncClient - GetStatus: " + this.GetSyncStatus());

                return this.GetSyncStatus();
            }
            catch (Exception ex)
            {
                Log.Message("Get sync status error: " + ex.Message);
            }
            return FileSyncStatus.None;
        }

        /// <summary>
        /// 用于接收手机连接状态改变的event
        /// </summary>
        public void PhoneConnectStatusChange(bool isConnected, string deviceId, string deviceName, bool isAutoSync)
        {
            try
            {
                // For a disconnect of a device other than the current one, the cached connected
                // flag is left as it was.
                if (isConnected || deviceId == _connectionId)
                    this.SetPhoneConnected(isConnected);

                if (isConnected)
                {
                    this._connectionId = deviceId;
                    this.SetPhoneName(deviceName);
                    this.SetAutoSync(isAutoSync);
                }
                else
                {
                    if (deviceId == _connectionId)
                    {
                        this._connectionId = string.Empty;
                        this.SetPhoneName(string.Empty);
                        // Resetting the status to None makes IsInSyncing false right away, which
                        // the log line below records.
                        this.SetSyncStatus(FileSyncStatus.None);
                        this.SetAutoSync(false);
                        Log.Message("IsInSyncing: " + this.IsInSyncing.ToString());
                    }
                }
                Log.Message("SyncClient: PhoneConnectStatusChange called: " + isConnected.ToString());
                // Raised with a null sender on every call, including disconnects of non-current
                // devices, so listeners should check IsPhoneConnected rather than trust the
                // argument alone.
                this.ConnectStatusChanged?.Invoke(null, isConnected);
            }
            catch (Exception ex)
            {
                Log.Message("Phone connect status change handle error: " + ex.Message);
            }
        }

        /// <summary>
        /// 检查是否已连接设备
        /// </summary>
        public bool IsReadyForSync()
        {
            // Short-circuits: with an empty id, no service call is made. Otherwise
            // GetConnectedDeviceName runs and may replace the id with the service's first listed
            // device. The result is true only when that device also has a non-empty name.
            return !String.IsNullOrEmpty(this._connectionId) && !String.IsNullOrEmpty(this.GetConnectedDeviceName());
        }

        public void ReportFileTransferProgress(ProgressArgs e, string deviceId)
        {
            try
            {
                // For downloads, the local photo source watch is started while a file is still
                // partly transferred and stopped when CurrentSize equals TotalSize. All other
                // transfer types are forwarded to the current session, if any, on a background
                // task.
                if (e.FileTransferType == FileTransferTypeEnum.FileDownload)
                {
                    if (e.CurrentSize != e.TotalSize)
                    {
                        PhotoLocalSource.Instance.StartWatch();
                    }
                    else
                    {
                        PhotoLocalSource.Instance.StopWatch();
                    }
                }
                else
                {
                    Task.Factory.StartNew(() =>
                    {
                        AppCore.ShutdownGuard.Instance.GetSession()?.RaiseProgressChanged(e);
                    });
                }
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - ReprotFileTransferProgress error: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns at once. Whether the app can shut down is checked on a background task, and the
        /// answer is sent back to the service for the current connection.
        /// </summary>
        public void CanFileOverSize()
        {
            Log.Message("SyncClient - CanFileOverSize: ");
            Task.Run(() =>
            {
                var canShutdown = AppCore.ShutdownGuard.Instance.CanShutdown();
                this._syncService.SetCanFileOverSize(canShutdown, this._connectionId);
            });
        }

        /// <summary>
        /// Returns at once. On a background task, the user's decision for the conflicting path is
        /// obtained and sent to the service, and a stop decision also cancels the current session,
        /// if one exists.
        /// </summary>
        public void ConflictDecsionRequired(string path)
        {
            Log.Message("[Album]SyncClient - ConfliectDecisionRequired: " + path);
            Task.Run(() =>
            {
                Log.Message("FileOperationDecisionRequire: " + path);
                var result = FileSync.Helpers.FileSyncHelper.RepeatFileAction(path);
                this._syncService.SetConflictUserDecision(result, this._connectionId);
                if (result == UserDecision.UDStop)
                {
                    AppCore.ShutdownGuard.Instance.GetSession()?.Cancel();
                }
            });
            
        }

        public void UploadFiles(List<FileTransferItem> uploadList)
        {
            // Uploads go in batches of 100. For example, 250 items give batches 0–99, 100–199 and
            // 200–249; then i becomes 3, 300 <= 250 is false, and the loop ends. Unlike most
            // wrappers here, exceptions from the service are not caught.
            if (uploadList != null && uploadList.Count > 0)
            {
                int i = 0;
                do
                {
                    var fileList = uploadList
                                .Skip(i * 100)
                                .Take(100)
                                .ToList();

                    this._syncService.Upload(
                        fileList,
                        this._connectionId,
                        "default");

                    i++;
                } while (i * 100 <= uploadList.Count);
            }
        }

        public void DownloadFiles(List<FileTransferItem> fileList)
        {
            // The whole list is sent in one call with no batching or exception handling, so
            // service failures reach the caller.
            this._syncService.Download(
                    fileList,
                    this._connectionId,
                    "default");
        }

        public void PhotoChanged(String photoId,int operationType,string path)
        {
        }

        internal void StopFileOperation()
        {
            try
            {
                this._syncService.StopFileOperation(this._connectionId);
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - CancelImport error: " + ex.Message);
            }
        }

        public string MoveToRecycleBin(string fullName)
        {
            try
            {
                // On failure the result is an empty string, while the list version below returns
                // null, so callers must check each case differently.
                return this._syncService.MoveToRecyleBin(fullName);
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - MoveToRecyleBin error: " + ex.Message);

                return string.Empty;
            }
        }

        public string[] MoveItemsToRecycleBin(string[] fullNameList)
        {
            try
            {
                return this._syncService.MoveItemsToRecyleBin(fullNameList);
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - MoveToRecyleBin error: " + ex.Message);

                return null;
            }
        }

        public RecyleBinItem[] GetOriginalPathsFromRecycleBin(string[] nameList)
        {
            try
            {
                return this._syncService.GetOringnalPathFromRecycleBin(nameList);
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - GetOriginPathNameFromRecyleBin error: " + ex.Message);

                return null;
            }
        }

        public void DeleteFromRecycleBin(string name)
        {
            try
            {
                this._syncService.DeleteFromRecyleBin(new string[] { name });
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - DeleteFromRecyleBin error: " + ex.Message);
            }
        }

        public void DeleteItemsFromRecycleBin(string[] nameList)
        {
            try
            {
                this._syncService.DeleteFromRecyleBin(nameList);
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - DeleteFilesFromRecyleBin error: " + ex.Message);
            }
        }


        /// <summary>
        /// Called by the service. Listener exceptions are caught and logged here, so one failing
        /// listener stops the remaining listeners in the chain from running for that change, but
        /// the service never sees the error.
        /// </summary>
        public void StarChanged(string relativePath, bool isStar, uint orientation)
        {
            try
            {
                Log.Message("SyncClient - StarAndOrientationChanged. {0}/{1}/{2}", relativePath, isStar, orientation);
                _starChangedCallback?.Invoke(relativePath, isStar, orientation);
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - StarChanged error: " + ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// 标记文件
        /// </summary>
        public bool Star(string relativePath)
        {
            try
            {
                // Listeners are told first, so they see the path as starred even if the service
                // call then fails or returns false.
                _photoChangedCallback?.Invoke(relativePath, true);

                return this._syncService.Star(relativePath);
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - Star error: " + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// 取消标记
        /// </summary>
        public bool UnStar(string relativePath)
        {
            try
            {
                // As in Star, listeners hear of the change before the service confirms it.
                _photoChangedCallback?.Invoke(relativePath, false);

                return this._syncService.UnStar(relativePath);
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - UnStar error: " + ex.Message);

                return false;
            }
        }
        /// <summary>
        /// 是否已被标记
        /// </summary>
        public bool IsStar(string relativePath)
        {
            try
            {
                return this._syncService.IsStar(relativePath);
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - IsStar error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取标记和旋转信息
        /// </summary>
        public FileStar GetFileProperty(string relativePath)
        {
            try
            {
                return this._syncService.GetFileProperty(relativePath);
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - GetFileProertyItem error: " + ex.Message);

                return null;
            }
        }

        public List<FileStar> GetFilesProperties(string[] relativePath)
        {
            try
            {
                return this._syncService.GetFilesProperties(relativePath);
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - GetFileProertyItem error: " + ex.Message);

                return null;
            }
        }


        /// <summary>
        /// 获取已标记文件
        /// </summary>
        public List<FileStar> GetStarList()
        {
            try
            {
                return this._syncService.GetStarList();
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - GetFileStarInfoList error: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 移除标记
        /// </summary>
        public void RemoveStarItem(string relativePath)
        {
            try
            {
                this._syncService.RemoveStarItem(relativePath);
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - RemoveStarItem error: " + ex.Message);
            }
        }

        /// <summary>
        /// 角度更新
        /// </summary>
        public void SetOrientation(string relativePath, uint orientation)
        {
            try
            {
                this._syncService.SetOrientation(relativePath, orientation);
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - UpdateOrientation error: " + ex.Message);
            }
        }

        /// <summary>
        /// 移动标记
        /// </summary>
        public void MoveStarItem(string originPath, string targetPath)
        {
            try
            {
                // A single move is wrapped in a one-element array for the batch service call, and
                // the returned array is discarded.
                this._syncService.MoveStarItems(new MoveFileItem[1]
                {
                    new MoveFileItem { OriginPath = originPath, TargetPath = targetPath}
                });
            }
            catch(Exception ex)
            {
                Log.Message("SyncClient - MoveFileStarItem error: " + ex.Message);
            }
        }

        public FileStar[] MoveStarItems(List<MoveFileItem> list)
        {
            try
            {
                // Throws, and so is logged and returns null, when list is null, because ToArray
                // runs inside the try.
                return this._syncService.MoveStarItems(list.ToArray());
            }
            catch (Exception ex)
            {
                Log.Message("SyncClient - MoveFileStarItem error: " + ex.Message);

                return null;
            }
        }
    }
}
