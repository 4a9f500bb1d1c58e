/*
 * Bridges a per-device sync controller and the client callbacks that watch it, as a process-wide
 * singleton. Clients register a callback under a client ID through Connect. Controller and proxy
 * events are then fanned out to every registered callback, or to one client for prompts, and a
 * callback that throws during a broadcast is dropped. Client requests are answered from a device's
 * FileSyncContext or transfer context, and long actions run on the thread pool. Star and
 * orientation changes go to the local star repository first and are then pushed in the background
 * to the first sync context when it allows it.
 */
using IxdaLia.FileSync.Sync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxdaLia.FileSync.DB;
using IxdaLia.DataContract.FileSync;
using System.Data.Entity.Validation;
using Newtonsoft.Json;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Core;
using IxdaLia.DataContract;
using IxdaLia.Communicator.Sync;
using System.IO;
using IxdaLia.Core.Model;
using IxdaLia.Infrastructure;
using RecycleBinHelpers;
using StarredFileSync;

namespace IxdaLia.FileSync
{
    /// <summary>
    /// Implements ISyncProgressCallback delivery and the client-facing operations; construction
    /// goes only through Instance, so the controller event subscriptions are made once per process.
    /// </summary>
    public class SyncService : ISyncService
    {
        /// <summary>
        /// One callback per client ID; broadcast helpers read a snapshot of the keys, so entries
        /// can be added or removed by other threads while a broadcast runs.
        /// </summary>
        private ConcurrentDictionary<string, ISyncProgressCallback> _callbacks;
        private SyncController _controller;
        /// <summary>
        /// Created lazily by Instance under _syncRoot; the static constructor sets up _syncRoot
        /// before any access.
        /// </summary>
        private static SyncService _instance;
        private static object _syncRoot;

        /// <summary>
        /// TryAdd alone would fail on an existing key, so the old callback is removed first and a
        /// reconnecting client with the same ID replaces its earlier callback instead of keeping
        /// the stale one.
        /// </summary>
        private void AddCallback(ISyncProgressCallback callback, string clientID)
        {
            ISyncProgressCallback temp;
            _callbacks.TryRemove(clientID, out temp);
            _callbacks.TryAdd(clientID, callback);
        }

        /// <summary>
        /// Notifies every client except one registered under the same ID as the device that
        /// reported the change, so that entry is not told about its own change.
        /// </summary>
        private void PhotoChanged(string sha1, int fileType, string deviceUUID, string relativePath)
        {
            // ConcurrentDictionary.Keys returns a snapshot, which is why RemoveCallback can be
            // called inside this loop without breaking the enumeration.
            var ids = _callbacks.Keys;
            foreach (var cid in ids)
            {
                if (cid == deviceUUID)
                {
                    continue;
                }
                ISyncProgressCallback callback;
                // The entry can vanish between the snapshot and this lookup; TryGetValue then
                // leaves callback null, which the null check below skips.
                _callbacks.TryGetValue(cid, out callback);
                try
                {
                    if (callback != null)
                    {
                        callback.PhotoChanged(sha1, fileType, relativePath);
                    }
                }
                catch (Exception ex)
                {
                    Infrastructure.Log.Message("callback.ReportFileTransferProgress call failed : " + ex.Message);
                    // A callback that throws is removed so later broadcasts stop calling it; that
                    // client must call Connect again to get events.
                    RemoveCallback(cid);
                }
            }
        }

        private void RemoveCallback(string cid)
        {
            ISyncProgressCallback callback;
            _callbacks.TryRemove(cid, out callback);
        }

        /// <summary>
        /// Broadcasts a device connect or disconnect to all clients, together with that device's
        /// current auto-sync flag.
        /// </summary>
        private void NotifyPhoneConnectStatus(bool isConnected, string deviceUUID, string appVersion)
        {
            var ids = _callbacks.Keys;
            foreach (var key in ids)
            {
                ISyncProgressCallback callback;
                _callbacks.TryGetValue(key, out callback);
                try
                {
                    // The lookup sits inside the try, so an exception from it is logged and also
                    // drops the current callback; a null context just reports auto-sync as false.
                    FileSyncContext context = _controller.GetSyncContextByDeviceUUID(deviceUUID);
                    bool isAutoSync = false;
                    if(context!=null)
                    {
                        isAutoSync = context.LocalSetting.IsAutoSync;
                    }
                    if (callback != null)
                    {
                        callback.PhoneConnectStatusChange(isConnected, deviceUUID, appVersion, isAutoSync);
                    }
                }
                catch (Exception ex)
                {
                    Infrastructure.Log.Message("callback.PhoneConnectStatusChange call failed : " + ex.Message);
                    RemoveCallback(key);
                }
            }
        }

        /// <summary>
        /// Sends the same progress to every registered callback; clientId is not used to pick a
        /// target, so all clients see every device's progress.
        /// </summary>
        private void ReportSyncProgress(SyncProgress args, string deviceUUID, string clientId)
        {
            var ids = _callbacks.Keys;
            foreach (var key in ids)
            {
                try
                {
                    ISyncProgressCallback callback;
                    _callbacks.TryGetValue(key, out callback);
                    if (callback != null)
                    {
                        callback.Report(args, deviceUUID);
                    }
                }
                catch (Exception ex)
                {
                    Infrastructure.Log.Message("callback.Report call failed : " + ex.Message + ex.StackTrace);
                    RemoveCallback(key);
                }
            }
        }

        /// <summary>
        /// Same fan-out and removal rule as ReportSyncProgress, for per-file transfer progress.
        /// </summary>
        private void ReportTransferProgress(ProgressArgs args, string deviceUUID, string clientId)
        {
            var ids = _callbacks.Keys;
            foreach (var key in ids)
            {
                try
                {
                    ISyncProgressCallback callback;
                    _callbacks.TryGetValue(key, out callback);
                    if (callback != null)
                    {
                        callback.ReportFileTransferProgress(args, deviceUUID);
                    }
                }
                catch (Exception ex)
                {
                    Infrastructure.Log.Message("callback.ReportFileTransferProgress call failed : " + ex.Message);
                    RemoveCallback(key);
                }
            }
        }

        /// <summary>
        /// Unlike the broadcasts, this prompt goes only to the client whose ID the controller
        /// passed, and a failing callback is logged but kept registered.
        /// </summary>
        private void ConflictRequierdCallback(string path, string deviceUUID, string clientId)
        {
            try
            {
                ISyncProgressCallback callback;
                _callbacks.TryGetValue(clientId, out callback);
                if (callback != null)
                {
                    callback.ConflictDecsionRequired(path);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("callback.ConflictDecsionRequired call failed : " + ex.Message);
            }
        }

        /// <summary>
        /// Targets only the given client ID, like the conflict prompt; deviceUUID is not used here,
        /// and a failure is logged without removing the callback.
        /// </summary>
        private void CanFileOverSizeCallback(string deviceUUID, string clientID)
        {
            try
            {
                ISyncProgressCallback callback;
                _callbacks.TryGetValue(clientID, out callback);
                if (callback != null)
                {
                    callback.CanFileOverSize();
                }
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("callback.CanFileOverSize call failed : " + ex.Message);
            }
        }

        /// <summary>
        /// Broadcasts a star or orientation change to all clients; orientation is stored as int in
        /// FileExtData and cast to uint for the callback, so 90 arrives as 90.
        /// </summary>
        private void UIFilePropertyChanged(string relativePath, FileExtData extData)
        {
            var ids = _callbacks.Keys;
            foreach (var key in ids)
            {
                try
                {
                    ISyncProgressCallback callback;
                    _callbacks.TryGetValue(key, out callback);
                    if (callback != null)
                    {
                        callback.StarChanged(relativePath, extData.star, (uint)extData.orientation);
                    }
                }
                catch (Exception ex)
                {
                    Infrastructure.Log.Message("callback.Report call failed : " + ex.Message);
                    RemoveCallback(key);
                }
            }
        }

        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both saw null from each creating one.
        /// </summary>
        public static SyncService Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new SyncService();
                        }
                    }
                }
                return _instance;
            }
        }

        static SyncService()
        {
            _instance = null;
            _syncRoot = new object();
        }

        /// <summary>
        /// Subscribing here ties every controller and proxy event to this single instance for the
        /// life of the process.
        /// </summary>
        private SyncService()
        {
            _callbacks = new ConcurrentDictionary<string, ISyncProgressCallback>();
            _controller = SyncController.Instance;
            // Clears the temporary download directory left from an earlier run before any transfer
            // can begin.
            FileHelper.RemoveDir(DevicePaths.DonwloadTemDir, true);
            _controller.SyncResultUpdated += Controller_SyncResultUpdated;
            FileSyncProxy.NewClientNotify += FileSyncProxy_NewClientNotify;
            FileSyncProxy.RemoveClientNotifiy += FileSyncProxy_RemoveClientNotifiy;
            _controller.TransferProgressUpdated += Controller_TransferProgressUpdated;
            _controller.PhotoChanged += Controller_PhotoChanged;
            _controller.CanFileOverSizeCallback += CanFileOverSizeCallback;
            _controller.ConflictRequierdCallback += ConflictRequierdCallback;
            _controller.FilePropertyChanged += UIFilePropertyChanged;
            Infrastructure.Log.Message("Service started!");
        }

        /// <summary>
        /// Always returns true so a client can tell the service is reachable; an empty callback
        /// table is only logged.
        /// </summary>
        public bool Heartbeat()
        {
            if (_callbacks.Count == 0)
            {
                Infrastructure.Log.Message("No Call back linked!");
            }
            return true;
        }

        /// <summary>
        /// Clients that omit clientID all share the "default" slot, so each such Connect replaces
        /// the previous one's callback.
        /// </summary>
        public bool Connect(ISyncProgressCallback callback, string clientID = "default")
        {
            Infrastructure.Log.Message("ClientConnect:" + Thread.CurrentThread.ManagedThreadId);
            AddCallback(callback, clientID);
            return true;
        }

        /// <summary>
        /// Falls back to a fresh SyncSetting with its default values when no context exists for the
        /// device or the lookup throws; only IsAutoSync is copied from the local setting.
        /// </summary>
        public SyncSetting GetSyncSetting(string deviceUUID)
        {
            SyncSetting retsetting = new SyncSetting();
            try
            {
                FileSyncContext context = _controller.GetSyncContextByDeviceUUID(deviceUUID);
                if (context != null)
                {
                    LocalSyncSetting localSetting = context.LocalSetting;
                    retsetting.IsAutoSync = localSetting.IsAutoSync;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("GetSyncSetting:" + ex.Message + ex.StackTrace);
            }
            return retsetting;
        }

        public void SetSyncSetting(SyncSetting setting, string deviceUUID)
        {
            try
            {
                Infrastructure.Log.Message("SetSyncSetting IsAutoSync:" + setting.IsAutoSync.ToString());
                FileSyncContext context = _controller.GetSyncContextByDeviceUUID(deviceUUID);
                // With no context for the device this throws NullReferenceException, which the
                // catch logs, so the call then changes nothing.
                context.LocalSetting.IsAutoSync = setting.IsAutoSync;
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("SetSyncSetting: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 添加需要同步的文件
        /// </summary>
        /// <param name="paths">文件列表</param>
        public void AddFiles(string[] paths, string deviceUUID)
        {
            Infrastructure.Log.Message("Add file to sync db.");
            try
            {
                // The call returns as soon as the task is queued; the catch covers only
                // scheduling, and an exception thrown inside the task is not logged here.
                Task.Factory.StartNew(() =>
                {
                    _controller.AddFiles(paths, deviceUUID);
                });
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("AddFiles " + ex.Message);
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="path">手机上的文件绝对路径</param>
        public void DeleteFiles(FileItem[] path, string deviceUUID)
        {
            Infrastructure.Log.Message("Delete file file sync db.");
            // Queued the same way as AddFiles but with no try around the scheduling.
            Task.Factory.StartNew(() =>
            {
                _controller.DeleteFiles(path, deviceUUID);
            });
        }

        public FileSyncStatus GetSyncStatus(string deviceUUID)
        {
            try
            {
                FileSyncContext context = _controller.GetSyncContextByDeviceUUID(deviceUUID);
                if (context != null)
                {
                    return context.Status;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("GetSyncStatus " + ex.Message);
            }
            // Abort is what callers see both when no context exists for the device and when the
            // lookup fails.
            return FileSyncStatus.Abort;
        }

        public bool CancelSync(string deviceUUID)
        {
            Infrastructure.Log.Message("CancelSync requested:" + Thread.CurrentThread.ManagedThreadId);
            try
            {
                // Returns true once the task is queued, not once cancellation is done; a missing
                // context throws inside the task, where this catch cannot see it.
                Task.Factory.StartNew(() =>
                {
                    _controller.GetSyncContextByDeviceUUID(deviceUUID).CancelSync();
                });
                return true;
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("CancelSync paused failed : " + ex.Message);
            }
            return false;
        }

        public bool StartSync(string deviceUUID)
        {
            try
            {
                // Same queuing rule as CancelSync: true means only that the start request was
                // scheduled.
                Task.Factory.StartNew(() =>
                {
                    _controller.GetSyncContextByDeviceUUID(deviceUUID).StartSync();
                });
                return true;
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("StartSync paused failed : " + ex.Message);
            }
            return false;
        }

        public void SuspendSync(string deviceUUID)
        {
            try
            {
                Infrastructure.Log.Message("suspend sync requested.");
                FileSyncContext context = _controller.GetSyncContextByDeviceUUID(deviceUUID);
                // Runs synchronously on the caller's thread; a missing context throws
                // NullReferenceException, which is logged.
                context.SuspendSync();
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("PauseSync " + ex.Message);
            }
        }

        public void AwakenSync(string deviceUUID)
        {
            try
            {
                FileSyncContext context = _controller.GetSyncContextByDeviceUUID(deviceUUID);
                Infrastructure.Log.Message("recovery sync requested.");
                // Counterpart of SuspendSync; a missing context is caught and logged in the same
                // way.
                context.RecoverySync();
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("RecoverySync " + ex.Message);
            }
        }

        public string GetConnectedDeviceName(string deviceUUID)
        {
            try
            {
                FileSyncContext context = _controller.GetSyncContextByDeviceUUID(deviceUUID);
                if (context != null)
                {
                    return context.DeviceName;
                }
                // An empty string means either no context for the device or a failed lookup.
                return string.Empty;
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("GetConnectedDeviceName:{0},{1}", deviceUUID, ex.ToString());
                return string.Empty;
            }
        }

        public List<string> GetConnectedDevices()
        {
            try
            {
                // One entry per sync context the controller holds; null is returned instead of a
                // list only when the lookup throws.
                return _controller.GetSyncContext().Select(s => s.DeivceUUID).ToList();
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("GetConnectedDevices:{0}", ex.ToString());
            }
            return null;
        }

        public void StopFileOperation(string deviceUUID)
        {
            // No try here, so any exception from the controller reaches the caller.
            _controller.CancelTransfers(deviceUUID);
        }

        public void Download(List<FileTransferItem> lst, string deviceUUID, string clientID)
        {
            try
            {
                Infrastructure.Log.Message("DoDownload");
                // Runs synchronously, so the caller waits until the controller returns; errors are
                // only logged.
                _controller.DonwloadFiles(lst, deviceUUID, clientID);
                Infrastructure.Log.Message("leave DoDownload");
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("Download " + ex.Message);
            }
        }

        public void Upload(List<FileTransferItem> lst, string deviceUUID, string clientID)
        {
            Infrastructure.Log.Message("entering Upload");
            // Unlike Download there is no try, so controller exceptions reach the caller.
            _controller.UploadFiles(lst, deviceUUID, clientID);
            Infrastructure.Log.Message("leave Upload");
        }

        public void SetConflictUserDecision(UserDecision UD, string deviceUUID)
        {
            try
            {
                // Hands the client's choice to the device's transfer context; a missing context
                // throws and is only logged.
                _controller.GetTransferContextByUUID(deviceUUID).SetConflictDecision(UD);
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("SetConflictUserDecision " + ex.Message);
            }
        }

        public void SetCanFileOverSize(bool canFileOverSize, string deviceUUID)
        {
            try
            {
                // Hands the client's oversize answer to the device's transfer context, with the
                // same logging on a missing context.
                _controller.GetTransferContextByUUID(deviceUUID).SetOversizeResult(canFileOverSize);
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("SetCanFileOverSize " + ex.Message);
            }
        }

        public void OpenSyncSettingWindow()
        {
            try
            {
                // Queued so the client's call returns without waiting for the window to open.
                Task.Factory.StartNew(OpenSettingWindowCore);
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("OpenSyncSettingWindow " + ex.Message);
            }
        }

        public string MoveToRecyleBin(string path)
        {
            return RecycleBinHelper.MoveToRecycleBin(path);
        }

        /// <summary>
        /// Before moving files, reports a Transferring progress for the first connected device when
        /// auto-sync is on for it; other connected devices are not checked.
        /// </summary>
        public string[] MoveItemsToRecyleBin(string[] paths)
        {
            List<string> devList = GetConnectedDevices();
            if (devList != null && devList.Count > 0) {
                if (GetSyncSetting(devList[0]).IsAutoSync)
                {
                    UInt64 total = 0;
                    // Sums file sizes for the progress total: two files of 1000 and 2500 bytes
                    // give Total 2 and TotalSize 3500. FileInfo.Length throws for a missing file,
                    // which stops the move before anything is recycled.
                    foreach (var file in paths)
                    {
                        FileInfo iFile = new FileInfo(file);
                        total += (UInt64)iFile.Length;
                    }
                    Log.Message("" + total);
                    // Current is 0 because no file has been moved yet, and the empty clientId does
                    // not limit the broadcast.
                    ReportSyncProgress(new SyncProgress()
                    {
                        Current = 0,
                        Status = FileSyncStatus.Transferring,
                        Total = paths.Length,
                        TotalSize = total
                    }, devList[0], "");
                }
            }
            return RecycleBinHelper.MoveFilesToRecycleBin(paths);
        }

        public bool RestoreFromRecyleBin(string recylePath)
        {
            return RecycleBinHelper.RestoreFromRecycleBin(recylePath);
        }

        public void DeleteFromRecyleBin(string[] recylePaths)
        {
            // Stars for the purged paths are removed before the null check, so a null array still
            // reaches RemoveStars.
            StarredFileRepository.Instance().RemoveStars(recylePaths);
            if (recylePaths != null)
            {
                RecycleBinHelper.PurgeRecycleBinItems(recylePaths);
            }
        }

        public RecyleBinItem[] GetOringnalPathFromRecycleBin(string[] path)
        {
            return RecycleBinHelper.LoadRecycleBinItems(path);
        }

        public bool DeleteItemsFromRecyleBin(string[] recylePath)
        {
            return RecycleBinHelper.RemoveRecycleBinRecords(recylePath);
        }

        public bool Star(string path)
        {
            // The local star is written synchronously and true is returned at once; pushing the
            // change to the device happens later on the thread pool and does not change the
            // result.
            StarredFileRepository.Instance().SetStar(path);
            Task.Factory.StartNew(() =>
            {
                try
                {
                    List<FileSyncContext> lst = _controller.GetSyncContext();
                    if (lst != null && lst.Count > 0)
                    {
                        // Pushes only when the first sync context allows star and rotation data
                        // and auto-sync is on; otherwise the change stays local.
                        if (lst[0].IsSupportStarAndRatation && lst[0].LocalSetting.IsAutoSync)
                        {
                            // Reads the stored record back so the pushed data carries the
                            // repository's star flag, orientation and modify time, not just this
                            // call's input.
                            FileStar fs = StarredFileRepository.Instance().FindStar(path);
                            FileItem f = FileHelper.GetFileItemByPath(path);
                            f.ExtDataObj = new FileExtData()
                            {
                                orientation = (int)fs.Orientation,
                                star = fs.IsStar,
                                UpdateTime = fs.StarModifyTime
                            };
                            lst[0].UpdateFileProperty(f);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed push is only logged; the local star stays set and the client is not
                    // told.
                    Log.Message("UpdateFileProperty failed:" + ex.Message);
                }
            });
            return true;
        }

        public bool UnStar(string relativePath)
        {
            // Mirrors Star: clear locally, return true, then push the resulting record to the
            // first context in the background.
            StarredFileRepository.Instance().ClearStar(relativePath);
            Task.Factory.StartNew(() =>
            {
                try
                {
                    List<FileSyncContext> lst = _controller.GetSyncContext();
                    if (lst != null && lst.Count > 0)
                    {
                        if (lst[0].IsSupportStarAndRatation && lst[0].LocalSetting.IsAutoSync)
                        {
                            FileStar fs = StarredFileRepository.Instance().FindStar(relativePath);
                            FileItem f = FileHelper.GetFileItemByPath(relativePath);
                            f.ExtDataObj = new FileExtData()
                            {
                                orientation = (int)fs.Orientation,
                                star = fs.IsStar,
                                UpdateTime = fs.StarModifyTime
                            };
                            lst[0].UpdateFileProperty(f);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("UpdateFileProperty failed:" + ex.Message);
                }
            });
            return true;
        }

        public List<FileStar> GetStarList()
        {
            return StarredFileRepository.Instance().GetAllStars();
        }

        public bool IsStar(string path)
        {
            return StarredFileRepository.Instance().IsStarred(path);
        }

        public bool RemoveStarItem(string path)
        {
            // Always returns true; the result does not depend on whether a star existed for the
            // path.
            StarredFileRepository.Instance().RemoveStar(path);
            return true;
        }

        public FileStar GetFileProperty(string relativePath)
        {
            return StarredFileRepository.Instance().FindStar(relativePath);
        }

        public List<FileStar> GetFilesProperties(string[] relativePaths)
        {
            return StarredFileRepository.Instance().FindStars(relativePaths);
        }

        public bool SetOrientation(string relativePath, uint orientaiton)
        {
            // Stored first, then pushed in the background with the same conditions as Star; for
            // example 90 is stored, then read back and sent as the int 90.
            StarredFileRepository.Instance().UpdateOrientation(relativePath, orientaiton);
            Task.Factory.StartNew(() =>
            {
                try
                {
                    List<FileSyncContext> lst = _controller.GetSyncContext();
                    if (lst != null && lst.Count > 0)
                    {
                        if (lst[0].IsSupportStarAndRatation && lst[0].LocalSetting.IsAutoSync)
                        {
                            FileStar fs = StarredFileRepository.Instance().FindStar(relativePath);
                            FileItem f = FileHelper.GetFileItemByPath(relativePath);
                            f.ExtDataObj = new FileExtData()
                            {
                                orientation = (int)fs.Orientation,
                                star = fs.IsStar,
                                UpdateTime = fs.StarModifyTime
                            };
                            lst[0].UpdateFileProperty(f);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("UpdateFileProperty failed:" + ex.Message);
                }
            });
            return true;
        }

        public FileStar[] MoveStarItems(MoveFileItem[] list)
        {
            // Returns the star records the repository updated for the moved items, as an array.
            return StarredFileRepository.Instance().UpdateMovedStars(list).ToArray();
        }

        #region Events

        private void Controller_SyncResultUpdated(FileSyncProgress progress, string deviceUUID, string clientId)
        {
            try
            {
                // Building and sending the progress runs on the thread pool, so the controller's
                // thread does not wait for clients.
                Task.Factory.StartNew(() =>
                {
                    // The null-conditional chain gives a null Path and ActionType 0 when there is
                    // no current result or action, so progress without a current file is still
                    // reported.
                    ReportSyncProgress(new SyncProgress()
                    {
                        Path = progress.CurrnetResult?.Action?.LocalFile?.file?.RelativePathName,
                        ActionType = progress.CurrnetResult?.Action != null ? (int)progress.CurrnetResult.Action.Type : 0,
                        Current = progress.Completed,
                        Status = progress.Status,
                        Total = progress.Total,
                        TotalSize = (UInt64)progress.TotalSize,
                    }, deviceUUID, clientId);
                });
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("ReportSyncProgressToCallBack " + ex.Message);
            }
        }

        /// <summary>
        /// The proxy passes the device UUID as e and the app version as sender, which is cast to
        /// string for the connect notice.
        /// </summary>
        private void FileSyncProxy_NewClientNotify(object sender, string e)
        {
            if (_callbacks.Count == 0)
            {
                Infrastructure.Log.Message("No Call back linked!");
            }
            NotifyPhoneConnectStatus(true, e, (string)sender);
        }

        private void FileSyncProxy_RemoveClientNotifiy(object sender, string e)
        {
            // A disconnect carries no app version, so an empty string is sent.
            NotifyPhoneConnectStatus(false, e, "");
        }

        private void Controller_TransferProgressUpdated(ProgressArgs args, string deviceUUID, string clientID)
        {
            ReportTransferProgress(args, deviceUUID, clientID);
        }

        private void Controller_PhotoChanged(string sha1, int fileType, string deviceUUID, string relativePath)
        {
            PhotoChanged(sha1, fileType, deviceUUID, relativePath);
        }

        private void OpenSettingWindowCore()
        {
            _controller.OpenSyncSettingWindow();
        }
        #endregion
    }
}
