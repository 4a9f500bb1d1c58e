/*
 * Carries out file sync operations on a connected phone by delegating to the FileSyncProxy held in
 * syncProxy. Each transfer method takes a FileSyncAction and returns a FileSyncResult bound to
 * that action, with IsSuccessful and ErrorCode set from the proxy's outcome. Uploads check the
 * local file under DevicePaths.RootDir before sending it. Downloads are written to a fresh
 * temporary folder and size-checked. Only after that check is the existing copy sent to the
 * recycle bin and the new file moved into place under RootDir.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reactive.Subjects;
using IxdaLia.Communicator.Sync;
using IxdaLia.Core.Common;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.DataContract;
using IxdaLia.Infrastructure;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using RecycleBinHelpers;

namespace IxdaLia.FileSync.Sync
{
    public class PhoneOperator
    {
        public FileSyncProxy syncProxy;

        public PhoneOperator(FileSyncProxy fileSyncProxy)
        {
            syncProxy = fileSyncProxy;
            Log.Message("[HandlerFS]PhoneOperator: PhoneOperator");
        }

        public bool IsConnected
        {
            get { return syncProxy.IsConnected; }
        }

        public bool IsSupportStarAndRatation
        {
            get { return syncProxy.IsSupportStarAndRatation; }
        }

        /// <summary>
        /// Returns an empty string instead of the proxy's PhoneId while no phone is connected.
        /// </summary>
        public string GetDeviceId
        {
            get
            {
                if (IsConnected)
                {
                    return syncProxy.PhoneId;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public ulong CalculateFreeSpace()
        {
            return syncProxy.FreeSpaceB;
        }

        /// <summary>
        /// Locals are used because out parameters cannot be assigned inside the lambda passed to
        /// Utils.RunWithTimeRecord; they are copied out after the timed call returns.
        /// </summary>
        public bool GetFileList(out List<DataContract.FileItem> fileList, out bool isSyncBefore, List<DataContract.FileItem> snapshots,string pcId)
        {
            bool isSuccess = false;
            List<DataContract.FileItem> list = null;
            bool syncBefore = false;

            Utils.RunWithTimeRecord(() =>
            {
                isSuccess = syncProxy.SyncRequestFileList(snapshots,pcId, out list,out syncBefore);
            }, "[HandlerFS]" + "PhoneOperator GetFileList");

            isSyncBefore = syncBefore;
            fileList = list;

            return isSuccess;
        }
		
        public DataContract.FileSyncResult UploadFile(DataContract.FileSyncAction action)
        {
            DataContract.FileSyncResult result = new DataContract.FileSyncResult() { Action = action };
            // Leading '/' and '\' are trimmed so Path.Combine treats the relative name as relative
            // and does not discard RootDir; DataConstants.SPLASH is then replaced with
            // DataConstants.BACK_SPLASH for the local path.
            string srcPathName = Path.Combine(DevicePaths.RootDir, action.LocalFile.file.RelativePathName.TrimStart(new char[]{'/','\\'})).Replace(DataConstants.SPLASH, DataConstants.BACK_SPLASH);

            // A zero-size file is reported as a failure with OTHER even when it exists, just like
            // a missing file or one whose size or checksum does not match.
            if (!FileHelper.CheckFile(srcPathName, (long)action.LocalFile.file.Size, action.LocalFile.file.Checksum) || action.LocalFile.file.Size == 0)
            {
                Log.Message("[HandlerFS]The srcFile is not exist or the file size is 0, file pathname = " + action.LocalFile.file.RelativePathName);
                result.IsSuccessful = false;
                result.ErrorCode = FileSyncErrorCode.OTHER;
                return result;
            }

            // The target folder on the phone is the directory part of the remote relative name,
            // with BACK_SPLASH swapped back to SPLASH; the checksum is passed along with the
            // single file.
            if (syncProxy.SyncCopyToDevice(SFModelType.FileType,new List<string>(){srcPathName},
                Path.GetDirectoryName(action.RemoteFile.file.RelativePathName).Replace(DataConstants.BACK_SPLASH,DataConstants.SPLASH),true,action.LocalFile.file.Checksum))
            {
                result.IsSuccessful = true;
                result.ErrorCode = FileSyncErrorCode.SUCCESS;
            }
            else
            {
                result.IsSuccessful = false;
                result.ErrorCode = FileSyncErrorCode.OTHER;
            }
            return result;
        }

        public DataContract.FileSyncResult DownloadFile(DataContract.FileSyncAction action)
        {
            DataContract.FileSyncResult result = new DataContract.FileSyncResult() { Action = action };
            // Name and Path both carry the full remote relative name, which identifies the file to
            // the proxy.
            BaseModel model = new BaseModel()
            {
                IsDirectory = false,
                Name = action.RemoteFile.file.RelativePathName,
                Path = action.RemoteFile.file.RelativePathName,
                CreatedDate = action.RemoteFile.file.CreateTime.ToString(CultureInfo.InvariantCulture)
            };

            // Only '/' is trimmed here, and the result is checked by IsUnderRootDir before any
            // file is touched.
            string dstPathName = Path.Combine(DevicePaths.RootDir, action.RemoteFile.file.RelativePathName.TrimStart(new char[]{'/'}));
            if (!IsUnderRootDir(dstPathName))
            {
                Log.Message("[HandlerFS]The phone file path is outside the sync folder, filePathName =" + action.RemoteFile.file.RelativePathName);
                result.IsSuccessful = false;
                result.ErrorCode = FileSyncErrorCode.OTHER;
                return result;
            }
            // A new GUID folder per download keeps this download apart from other temporary files
            // with the same name; Remove clears any file left at that path.
            string localPathName = Path.Combine(DevicePaths.DonwloadTemDir, Guid.NewGuid().ToString(), Path.GetFileName(dstPathName));
            FileHelper.Remove(localPathName, false);
            string localPath = Path.GetDirectoryName(localPathName);
            bool copyResult = syncProxy.SyncCopyFromDevice(SFModelType.FileType, new List<BaseModel >(){model}, localPath);

            // The size is checked before the existing destination is recycled, so a failed or
            // short copy leaves the current file untouched.
            if (!FileHelper.CheckFile(localPathName, (long)action.RemoteFile.file.Size, ""))
            {
                Log.Message("[HandlerFS]The phone file local file is not exist or file size error, filePathName =" + dstPathName);
                result.IsSuccessful = false;
                result.ErrorCode = FileSyncErrorCode.OTHER;
                return result;
            }

            RecycleBinHelper.MoveToRecycleBin(dstPathName);

            if (copyResult && FileHelper.Move(localPathName, dstPathName))
            {
                // Timestamps are applied only when later than
                // DateTimeHelper.GetDateTimeBySeconds(0); a time at or before that baseline leaves
                // the file's own time in place.
                if (action.RemoteFile.file.ModifiedTime > DateTimeHelper.GetDateTimeBySeconds(0))
                {
                    File.SetLastWriteTime(dstPathName, action.RemoteFile.file.ModifiedTime);
                }

                if (action.RemoteFile.file.CreateTime > DateTimeHelper.GetDateTimeBySeconds(0))
                {
                    File.SetCreationTime(dstPathName, action.RemoteFile.file.CreateTime);
                }
                    result.IsSuccessful = true;
                    result.ErrorCode = FileSyncErrorCode.SUCCESS;
            }
            else
            {
                result.IsSuccessful = false;
                Log.Message("[HandlerFS]Move file error, local file path is:");
                result.ErrorCode = FileSyncErrorCode.OTHER;
                // The proxy's last download error text is attached when available; otherwise
                // ErrorMsg stays null.
                LastErrorInfo  errorInfo = syncProxy.GetLastErrorInfo(OperationType.Download);
                result.ErrorMsg = errorInfo == null ? null : errorInfo.ErrInfo;
            }

            return result;
        }

        public DataContract.FileSyncResult DeleteFile(DataContract.FileSyncAction action)
        {
            DataContract.FileSyncResult result = new DataContract.FileSyncResult() { Action = action };
            BaseModel model = new BaseModel()
            {
                IsDirectory = false,
                Name = action.RemoteFile.file.RelativePathName,
                Path = action.RemoteFile.file.RelativePathName
            };

            if (syncProxy.SyncDeleteFileOnDevice(SFModelType.FileType, model))
            {
                result.IsSuccessful = true;
                result.ErrorCode = FileSyncErrorCode.SUCCESS;
            }
            else
            {
                // On failure only IsSuccessful is set here; ErrorCode is left as the value the new
                // FileSyncResult starts with.
                result.IsSuccessful = false;
            }
            return result;
        }

        public void ChangeFileSyncMonitorSetting(bool isFileSyncMonitor)
        {
            syncProxy.ChangeSyncMonitorSetting(isFileSyncMonitor);
        }

        public void UpdateFileExtData(DataContract.FileItem item)
        {
            syncProxy.UpdateFileExtData(item);
        }

        /// <summary>
        /// Resolves both paths to full form and accepts pathName only when it begins with the root
        /// plus one separator, ignoring case. Example with root C:\Sync: the relative name
        /// /../x.txt becomes ../x.txt and resolves to C:\x.txt, which is rejected. The added
        /// separator also rejects C:\SyncOther\a.txt, which a bare prefix test against C:\Sync
        /// would accept.
        /// </summary>
        private static bool IsUnderRootDir(string pathName)
        {
            try
            {
                string root = Path.GetFullPath(Path.Combine(DevicePaths.RootDir, "."));
                root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(pathName);
                return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
