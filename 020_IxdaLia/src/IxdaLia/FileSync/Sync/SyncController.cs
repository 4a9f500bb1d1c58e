/*
 * Keeps one sync context and one transfer context per connected device UUID, creates them when the
 * proxy reports a new client, and disposes them when it reports a removal. Delete and add requests
 * become lists of sync actions pushed into the device's sync context. Upload and download requests
 * are buffered in pages of 100 and then pushed into its transfer context. Progress, conflict,
 * space and photo notices arrive as method calls and leave as events. Sync progress also passes
 * through an internal event that is sampled once per second.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using IxdaLia.Communicator.Sync;
using IxdaLia.Core.Common;
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.FileSync.Model;
using IxdaLia.Infrastructure;
using SQLite.CodeFirst;
using StarredFileSync;

namespace IxdaLia.FileSync.Sync
{
    /// <summary>
    /// Callers reach the controller only through Instance, so every device shares the same context
    /// dictionaries, paging buffers and event subscribers.
    /// </summary>
    public class SyncController
    {
        private static SyncController _ins = null;
        /// <summary>
        /// Created lazily on first access. The constructor subscribes to the proxy's client
        /// notices, so no device is tracked until something has read Instance.
        /// </summary>
        public static SyncController Instance
        {
            get
            {
                if (_ins == null)
                    _ins = new SyncController();
                return _ins;
            }
        }


        /// <summary>
        /// Keyed by device UUID. A new-client notice for a UUID that is already present replaces
        /// its entry and disposes the old one.
        /// </summary>
        private ConcurrentDictionary<string, FileSyncContext> SyncContexts = null;
        private ConcurrentDictionary<string, FileTransferContext> TransferContexts = null;
        // Paging buffers, one per device UUID, so pages from two devices never mix.
        ConcurrentDictionary<string, List<FileTransferItem>> _downloadLists = new ConcurrentDictionary<string, List<FileTransferItem>>();
        ConcurrentDictionary<string, List<FileTransferItem>> _uploadLists = new ConcurrentDictionary<string, List<FileTransferItem>>();

        /// <summary>
        /// Emits at most one progress report per second: the latest one raised on
        /// SyncResultUpdatedInternal during that second.
        /// </summary>
        public IObservable<System.Reactive.EventPattern<FileSyncProgress>> SyncUpdateThrottle;

        private SyncController()
        {
            SyncContexts = new ConcurrentDictionary<string, FileSyncContext>();
            TransferContexts = new ConcurrentDictionary<string, FileTransferContext>();
            FileSyncProxy.NewClientNotify += FileSyncProxy_NewClientNotify;
            FileSyncProxy.RemoveClientNotifiy += FileSyncProxy_RemoveClientNotifiy;

            // The event is looked up by this string at runtime, so it must match the name of the
            // event declared below. A rename breaks this only when the constructor runs, not at
            // compile time.
            var observerProgress = Observable.FromEventPattern<FileSyncProgress>(this, "SyncResultUpdatedInternal");
            // Sample drops every report but the last one in each 1000 ms window, and emits nothing
            // in a window with no reports.
            SyncUpdateThrottle = observerProgress.Sample(TimeSpan.FromMilliseconds(1000));
            // Sampled reports reach SyncResultUpdated with empty device and client strings, so
            // handlers cannot tell which device they came from.
            SyncUpdateThrottle.Subscribe(a =>
             {
                 if (SyncResultUpdated != null)
                     SyncResultUpdated(a.EventArgs, string.Empty, string.Empty);
             });
            Log.Message("SyncController HashCode = {0}");
        }

        public event Action<string> FirstPhoneContected;

        public event Action OpenSyncSetting;
        public void OpenSyncSettingWindow()
        {
            if (OpenSyncSetting != null)
                OpenSyncSetting();
        }
        /// <summary>
        /// Runs on a thread-pool task. When the context has no PCID, FirstPhoneContected fires
        /// before InitPCID, so the event fires on the first connection only and not on later ones.
        /// </summary>
        private void ChackPCID(FileSyncContext context)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                string id = context.LocalSetting.PCID;
                if (string.IsNullOrEmpty(id))
                {
                    if (FirstPhoneContected != null)
                        FirstPhoneContected(context.DeivceUUID);
                    context.LocalSetting.InitPCID();
                }
                else
                {
                    Log.Message("SyncController.ChachPCID id = " + id);
                }
            });
        }

        public event Action<FileSyncProgress, string, string> SyncResultUpdated;
        public event Action<object, FileSyncProgress> SyncResultUpdatedInternal;
        public event Action<string, int, string, string> PhotoChanged;
        public event Action<string, FileExtData> FilePropertyChanged;
        public event Action<bool, double> NoEnoughSpaceForSync;
        public event Action<string> SyncBreakByPhoneDisconnected;
        /// <summary>
        /// Every report goes to the sampled internal stream, and only reports with Completed below
        /// 2 also go straight to SyncResultUpdated with their UUID and client ID.
        /// </summary>
        public void ReportProgress(FileSyncProgress arg, string deviceUUID, string clientID)
        {
            // For example, Completed 1 is delivered at once and may arrive again through the
            // sampled path. Completed 2 arrives only through the sampled path, within about a
            // second, and only if no later report replaces it in that window.
            if (arg.Completed < 2)
            {
                if (SyncResultUpdated != null)
                {
                    SyncResultUpdated(arg, deviceUUID, clientID);
                }
            }
            if (SyncResultUpdatedInternal != null)
            {
                SyncResultUpdatedInternal(this, arg);
            }
        }

        public void NotifyPhotoChange(string relativePath, int type, string clientID, string deviceUUID)
        {
            if (PhotoChanged != null)
                PhotoChanged(relativePath, type, clientID, deviceUUID);
        }

        /// <summary>
        /// Returns null when no context exists for the UUID. ConcurrentDictionary throws
        /// ArgumentNullException for a null key.
        /// </summary>
        public FileSyncContext GetSyncContextByDeviceUUID(string uuid)
        {
            FileSyncContext context = null;
            SyncContexts.TryGetValue(uuid, out context);
            return context;
        }
        public void NotifyFilePropertyChange(string relativePath, FileExtData data)
        {
            if (FilePropertyChanged != null)
                FilePropertyChanged(relativePath, data);
        }

        /// <summary>
        /// Returns a snapshot list, so contexts added or removed afterwards do not change it.
        /// </summary>
        public List<FileSyncContext> GetSyncContext()
        {
            if (SyncContexts != null)
            {
                return SyncContexts.Select(kv => kv.Value).ToList();
            }
            return null;
        }

        /// <summary>
        /// Builds one Delete action per item. The local side is marked Deleted and the remote side
        /// is a clone marked Added. Actions are dropped when the device has no context or its
        /// context is aborted, and the method returns true in every case, including null items.
        /// </summary>
        public bool DeleteFiles(FileItem[] items, string deviceUUID)
        {
            Log.Message("SyncController DeleteFiles");
            if (items != null)
            {
                int k = 0;
                int length = items.Length;

                List<FileSyncAction> actions = new List<FileSyncAction>();

                foreach (var item in items)
                {
                    ++k;
                    var status = new FileChangeStatusItem()
                    {
                        file = item,
                        status = FileChangeStatus.Deleted
                    };

                    // status.file is the caller's own item, so the caller's path is rewritten to
                    // forward slashes in place. The clone below is taken after this and so carries
                    // the converted path.
                    status.file.RelativePathName = status.file.RelativePathName.Replace('\\', '/');

                    var host = new FileChangeStatusItem()
                    {
                        file = item.Clone(),
                        status = FileChangeStatus.Added
                    };
                    host.file.RelativePathName = host.file.RelativePathName.Replace('\\', '/');

                    var action = new FileSyncAction()
                    {
                        LocalFile = status,
                        RemoteFile = host,
                        Type = FileSyncActionType.Delete,
                        FileType = FileType.Normal
                    };
                    actions.Add(action);
                }

                var context = GetSyncContextByDeviceUUID(deviceUUID);
                if (context != null && context.Status != FileSyncStatus.Abort)
                {
                    context?.PushActions(actions);
                }
            }
            return true;
        }


        /// <summary>
        /// Builds one Upload action for each path that exists on disk. The local side is marked
        /// Modified and the remote side is a clone marked Added. Missing paths are logged and
        /// skipped. As with DeleteFiles, actions are pushed only to a live, non-aborted context,
        /// and the result is true in every case.
        /// </summary>
        public bool AddFiles(string[] paths, string deviceUUID)
        {
            if (paths != null)
            {
                List<FileSyncAction> actions = new List<FileSyncAction>();

                foreach (var p in paths)
                {
                    if (System.IO.File.Exists(p))
                    {
                        var file = FileHelper.GetFileItemByFileInfo(new System.IO.FileInfo(p));
                        // Star, orientation and star time are attached only when the starred-file
                        // repository has a record for the relative path.
                        var model = StarredFileRepository.Instance().FindStar(file.RelativePathName);
                        if (model != null)
                        {
                            file.ExtDataObj = new FileExtData() { star = model.IsStar, orientation = (int)model.Orientation, UpdateTime = model.StarModifyTime };
                        }

                        var status = new FileChangeStatusItem()
                        {
                            file = file,
                            status = FileChangeStatus.Modified
                        };

                        var host = new FileChangeStatusItem()
                        {
                            file = file.Clone(),
                            status = FileChangeStatus.Added
                        };
                        // The remote copy carries no extended data, so star details travel only
                        // with the local side.
                        host.file.ExtDataObj = null;
                        host.file.RelativePathName = host.file.RelativePathName.Replace('\\', '/');

                        var action = new FileSyncAction()
                        {
                            LocalFile = status,
                            RemoteFile = host,
                            Type = FileSyncActionType.Upload,
                            FileType = FileType.Normal
                        };
                        actions.Add(action);
                    }
                    else
                    {
                        Log.Message("SyncController.AddFiles Local file not exist ! path = {0}", p);
                    }
                }
                var context = GetSyncContextByDeviceUUID(deviceUUID);
                if (context != null && context.Status != FileSyncStatus.Abort)
                {
                    context?.PushActions(actions);
                }
            }
            return true;
        }
        public event Action<ProgressArgs, string, string> TransferProgressUpdated;
        public event Action<string, string, string> ConflictRequierdCallback;
        public event Action<string, string> CanFileOverSizeCallback;
        public void ReportFieTransferProgress(ProgressArgs arg, string deviceUUID, string clientID)
        {
            if (TransferProgressUpdated != null)
                TransferProgressUpdated(arg, deviceUUID, clientID);
        }
        public void ConflictRequired(string path, string deviceUUID, string clientID)
        {
            if (ConflictRequierdCallback != null)
                ConflictRequierdCallback(path, deviceUUID, clientID);
        }

        public void CanFileOverSize(string deviceUUID, string clientID)
        {
            if (CanFileOverSizeCallback != null)
                CanFileOverSizeCallback(deviceUUID, clientID);
        }
        /// <summary>
        /// Returns null when the device has no transfer context, which happens before its
        /// new-client notice or after its removal.
        /// </summary>
        public FileTransferContext GetTransferContextByUUID(string deviceUUID)
        {
            FileTransferContext context = null;
            if (TransferContexts.TryGetValue(deviceUUID, out context))
            {
                return context;
            }
            return null;
        }
        public void DownloadFiles()
        {

        }
        /// <summary>
        /// A batch of exactly 100 items is treated as one page of a larger request and only
        /// buffered for its device. Any shorter batch pushes everything that device buffered so
        /// far. For example, 100 + 100 + 37 items give one push of 237. When the total is a
        /// multiple of 100, nothing is pushed until a shorter batch, which may be empty, arrives.
        /// </summary>
        public void UploadFiles(List<FileTransferItem> list, string deviceUUID, string clientID)
        {
            var _uploadList = _uploadLists.GetOrAdd(deviceUUID, _ => new List<FileTransferItem>());
            if (list.Count == 100)
            {
                _uploadList.AddRange(list);
                return;
            }
            _uploadList.AddRange(list);
            var transferContext = GetTransferContextByUUID(deviceUUID);

            transferContext.PushActions(_uploadList, FileTransferTypeEnum.FileUpload, clientID);
            _uploadList.Clear();
        }
        /// <summary>
        /// Uses the same 100-item paging rule as UploadFiles but with a separate per-device
        /// download buffer. For example, a device can have 200 download items and 100 upload items
        /// buffered at the same time without either push affecting the other.
        /// </summary>
        public void DonwloadFiles(List<FileTransferItem> list, string deviceUUID, string clientID)
        {
            var _downloadList = _downloadLists.GetOrAdd(deviceUUID, _ => new List<FileTransferItem>());
            if (list.Count == 100)
            {
                _downloadList.AddRange(list);
                return;
            }
            _downloadList.AddRange(list);
            var transferContext = GetTransferContextByUUID(deviceUUID);

            // The whole accumulated buffer is pushed with the clientID of the final, short batch,
            // whichever client sent the earlier pages.
            transferContext.PushActions(_downloadList, FileTransferTypeEnum.FileDownload, clientID);
            _downloadList.Clear();
        }

        /// <summary>
        /// The device's two buffers are dropped together with the cancel, so pages buffered before
        /// the cancel are not pushed with a later request.
        /// </summary>
        internal void CancelTransfers(string deviceUUID)
        {
            GetTransferContextByUUID(deviceUUID).CancelTransfer();
            _downloadLists.TryRemove(deviceUUID, out _);
            _uploadLists.TryRemove(deviceUUID, out _);
        }

        internal void NotifyNoEnoughSpace(bool isPhone, long size)
        {

            if (NoEnoughSpaceForSync != null)
                NoEnoughSpaceForSync(isPhone, size);
        }

        #region Sync ContextManage
        /// <summary>
        /// A reconnect under the same UUID disposes both old contexts before creating new ones, so
        /// state from a previous session is not reused. The PCID check starts right after the new
        /// sync context is stored, and so runs while the transfer context is still being replaced.
        /// </summary>
        private void FileSyncProxy_NewClientNotify(object sender, string uuid)
        {
            Log.Message("FileSyncProxy_NewClientNotify " + uuid);

            FileSyncContext oldContext = null;
            SyncContexts.TryRemove(uuid, out oldContext);
            if (oldContext != null)
            {
                oldContext.Dispose();
                oldContext = null;
            }

            FileSyncContext context = new PhotoSyncContext(uuid, this);
            SyncContexts.TryAdd(uuid, context);
            ChackPCID(context);

            FileTransferContext oldTransfer = null;
            TransferContexts.TryRemove(uuid, out oldTransfer);
            if (oldTransfer != null)
            {
                oldTransfer.Dispose();
                oldTransfer = null;
            }
            TransferContexts.TryAdd(uuid, new FileTransferContext(uuid, this));
        }

        /// <summary>
        /// Removes and disposes both contexts for the UUID. A UUID with no contexts is just logged.
        /// </summary>
        private void FileSyncProxy_RemoveClientNotifiy(object sender, string uuid)
        {
            Log.Message("FileSyncProxy_RemoveClientNotifiy " + uuid);
            FileSyncContext context = null;
            SyncContexts.TryRemove(uuid, out context);
            if (context != null)
            {
                // The name is read before Dispose, so the disconnect handler still receives it
                // after the context has been torn down.
                var name = context.DeviceName;
                // A break is reported only when the device disconnects while a sync is preparing
                // or transferring. Any other status ends silently.
                if (context.Status == FileSyncStatus.Transferring || context.Status == FileSyncStatus.Preparing)
                {
                    // The event is raised on a separate task, so slow handlers do not delay
                    // disposing the contexts.
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        if (SyncBreakByPhoneDisconnected != null)
                            SyncBreakByPhoneDisconnected(name);
                    });
                }
                context.Dispose();
                context = null;
            }

            FileTransferContext transcontext = null;
            TransferContexts.TryRemove(uuid, out transcontext);
            if (transcontext != null)
            {
                transcontext.Dispose();
                transcontext = null;
            }
        }
        #endregion
    }
}
