/*
 * Carries out one sync action at a time against the phone through PhoneOperator and keeps the
 * local FileSnapshot in step with it. Execute picks a handler by action type. Successful downloads
 * and uploads record the transferred file's checksum, modified time and size in the snapshot, and
 * a successful delete moves the local copy to the recycle bin and drops its snapshot entry. Star
 * and rotation data are reconciled by comparing the update times on both sides and copying the
 * newer side over. After every upload, a background task pushes the local extended data to the
 * phone.
 */
using System;
using IxdaLia.Communicator.Sync;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Services;
using IxdaLia.DataContract;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.FileSync.DB;
using IxdaLia.FileSync.Sync;
using IxdaLia.Infrastructure;
using RecycleBinHelpers;
using StarredFileSync;

namespace FileSyncActions
{
    internal class ActionExecutor
    {
        private readonly  PhoneOperator _proxy;

        private readonly FileSnapshot _snapshot;
        public ActionExecutor(PhoneOperator proxy, FileSnapshot snapshot)
        {
            _proxy = proxy;
            _snapshot = snapshot;
        }
        public FileSyncResult Execute(FileSyncAction action)
        {
            // Action types not listed in the switch leave this null, so Execute returns null for
            // them.
            FileSyncResult result = null;
            switch (action.Type)
            {
                case FileSyncActionType.Delete:
                    return DeleteFile(action);
                case FileSyncActionType.Download:
                    return DownloadFile(action);
                case FileSyncActionType.Upload:
                    return UploadFile(action);
                // InfoModified only reconciles extended data and always reports success, because
                // UpdateCache logs its own errors instead of throwing.
                case FileSyncActionType.InfoModified:
                    UpdateCache(action);
                    return new FileSyncResult() { Action = action, IsSuccessful = true };

            }
            return result;
        }

        private FileSyncResult DownloadFile(FileSyncAction action)
        {
            var result = _proxy.DownloadFile(action);
            if (result.IsSuccessful)
            {
                // The entry is keyed by the local path but takes the remote file's checksum, time
                // and size, since after a download the local copy is the remote file.
                _snapshot.AddOrUpdate(action.LocalFile.file.RelativePathName, _proxy.GetDeviceId, action.RemoteFile.file.Checksum,
                    action.RemoteFile.file.ModifiedTime, action.RemoteFile.file.Size);

                UpdateCache(action);

                return result;
            }

            Log.Message("Download file failed : " + action.RemoteFile.file.RelativePathName);
            return result;
        }

        private FileSyncResult UploadFile(FileSyncAction action)
        {
            var result = _proxy.UploadFile(action);
            if (result.IsSuccessful)
            {
                _snapshot.AddOrUpdate(action.LocalFile.file.RelativePathName, _proxy.GetDeviceId,
                    action.LocalFile.file.Checksum,
                    action.LocalFile.file.ModifiedTime, action.LocalFile.file.Size);
            }
            else
            {
                Log.Message("Upload file failed : " + action.LocalFile.file.RelativePathName);
            }

            // This runs whether or not the upload succeeded, after a 500 ms pause on a pool
            // thread. Execute returns without waiting for it, and any exception inside the task is
            // not seen here.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.Sleep(500);
                UpdateExifCacheAndDatabase(action);
            });
            return result;
        }

        private FileSyncResult DeleteFile(FileSyncAction action)
        {
            var result = _proxy.DeleteFile(action);
            if (result.IsSuccessful)
            {
                // Leading and trailing separators are trimmed so that Path.Combine does not treat
                // the relative path as rooted and drop RootDir. For example, "\DCIM\a.jpg" becomes
                // "DCIM\a.jpg" under RootDir.
                RecycleBinHelper.MoveToRecycleBin(System.IO.Path.Combine(DevicePaths.RootDir, action.LocalFile.file.RelativePathName.Trim('\\','/')));
                // The snapshot entry is removed only after the phone confirms the delete; on
                // failure both the local file and its entry are left as they were.
                _snapshot.Delete(action.LocalFile.file.RelativePathName);
            }
            return result;
        }

        private void UpdateCache(FileSyncAction action)
        {
            // Devices without star and rotation support skip all reconciliation.
            if (!_proxy.IsSupportStarAndRatation)
            {
                Log.Message("NotSupportStarAndRatation");
                return;
            }
            
            if (action.Type == FileSyncActionType.Delete)
            {
                Log.Message("UpdateExifCache . Delete not support.");
                return;
            }

            try
            {
                // A side with no extended data gets update time 0, which makes it the older side.
                // If only the local side has data, say at time 10, the local data is pushed to the
                // phone. If neither side has data, both times are equal and nothing is copied.
                if (action.LocalFile.file.ExtDataObj == null)
                {
                    action.LocalFile.file.ExtDataObj = new FileExtData()
                    {
                        UpdateTime = DateTimeHelper.GetLocalDateTimeFromSeconds(0)
                    };
                }

                if (action.RemoteFile.file.ExtDataObj == null)
                {
                    action.RemoteFile.file.ExtDataObj = new FileExtData()
                    {
                        UpdateTime = DateTimeHelper.GetLocalDateTimeFromSeconds(0)
                    };
                }

                // When the remote side is newer, its star, orientation and update time are saved
                // in the local starred-file store, and the file list is told about the change.
                if (action.RemoteFile.file.ExtDataObj.UpdateTime > action.LocalFile.file.ExtDataObj.UpdateTime)
                {
                    Log.Message("UpdateFileExifCache -（remote to local）");
                    StarredFileRepository.Instance().SaveStar(action.LocalFile.file.RelativePathName,
                        action.RemoteFile.file.ExtDataObj.star, action.RemoteFile.file.ExtDataObj.orientation, action.RemoteFile.file.ExtDataObj.UpdateTime);

                    //文件列表更新Exif属性
                    SyncController.Instance.NotifyFilePropertyChange(action.LocalFile.file.RelativePathName,
                        action.RemoteFile.file.ExtDataObj);
                }
                else if (action.LocalFile.file.ExtDataObj.UpdateTime > action.RemoteFile.file.ExtDataObj.UpdateTime)
                {
                    Log.Message("FileHelper.UpdateFileExtData -（local to remote）");
                    _proxy.UpdateFileExtData(action.LocalFile.file);
                }
                else
                {
                    Log.Message("FileHelper.UpdateFileExtData -（date time the same）");
                }

            }
            catch (Exception err)
            {
                // The error is logged and swallowed, so a failed star or rotation sync never fails
                // the surrounding action.
                Log.Message("Set file star/Rotation error." + err.Message);
            }
            
        }

        private void UpdateExifCacheAndDatabase(FileSyncAction action)
        {
            // This uses the same time-0 default as UpdateCache, so the proxy is never handed a
            // file with null extended data.
            if (action.LocalFile.file.ExtDataObj == null)
            {
                action.LocalFile.file.ExtDataObj = new FileExtData()
                {
                    UpdateTime = DateTimeHelper.GetLocalDateTimeFromSeconds(0)
                };
            }
            _proxy.UpdateFileExtData(action.LocalFile.file);
        }
    }
}
