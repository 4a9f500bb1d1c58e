/*
 * Uploads a set of local files and folders to one folder on the device. Run turns the device path
 * into a full path for storage-rooted model types and trims trailing separators. It then flattens
 * every dragged folder into a list of entries, where folder entries end with a separator and have
 * size 0, and checks the total size. After that it walks the list: it creates each folder entry,
 * and for each file it resolves conflicts, queues an SSPUploadFileRequestOperation on the device
 * and blocks until that finishes. Failures are recorded through AddLastError and return false,
 * while cancellation returns true. PcPath and DevPath must be set before Run.
 */
using IxdaLia.Core.Common;
using IxdaLia.Core.Data;
using IxdaLia.Core.Service;
using IxdaLia.DataContract;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using IxdaLia.Communicator.SSPRequestOperations;
using System;
using System.Threading;
using System.IO;
using System.Collections.Concurrent;
using System.Collections.Generic;
using IxdaLia.Core.Model;
using IxdaLia.Core.Enum;
using System.Threading.Tasks;
using IxdaLia.Core.Data.push_request.response;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using Google.ProtocolBuffers;
using IxdaLia.Core.Transport;

namespace IxdaLia.Communicator.SFFileOperation
{
    internal class SFFileUploadTask : SFFileOperationTask
    {
        /// <summary>
        /// Dragged local paths. Run rewrites these entries in place, both when trimming them and
        /// when a keep-both decision renames a file.
        /// </summary>
        private List<string> _pcPath = null;
        private string _devPath = null;

        /// <summary>
        /// Write-only setters. Run dereferences both fields, so a null list or path fails there.
        /// </summary>
        public List<string> PcPath { set => _pcPath = value; }
        public string DevPath { set => _devPath = value; }

        /// <summary>
        /// The most recent upload operation, replaced for each uploaded file and null until the
        /// first upload. Op exposes it.
        /// </summary>
        private SSPUploadFileRequestOperation op = null;
        internal override SSPRequestOperationBase Op
        {
            get { return op; }
        }

        public override bool Run(bool displayProgress = true)
        {
            // For these types the given path is relative to a storage root. The boolean passed to
            // GetFullPath is true only for UtilityMobileSync and SDCardType.
            if (_type == SFModelType.Utility || 
                _type == SFModelType.UtilityIcloud || 
                _type == SFModelType.UtilityMobileSync ||
                _type == SFModelType.DownloadType || _type == SFModelType.FileType || _type == SFModelType.SDCardType)
            {
                // Like the Utility types, the file views' paths are relative to their storage root.
                _devPath = _curContext.CurDataMgr.GetFullPath((this._type == SFModelType.UtilityMobileSync || this._type == SFModelType.SDCardType), _devPath);
            }

            // Trimming keeps exactly one separator when the relative parts are appended later; for
            // example, "/sdcard/Music/" becomes "/sdcard/Music", and a file then maps to
            // "/sdcard/Music/a.mp3".
            _devPath = _devPath.TrimEnd('/');

            for (int i = 0; i < _pcPath.Count; i++)
            {
                // A trailing backslash would make Path.GetFileName return an empty folder name. It
                // would also shift the Substring(fileRoot.Length) offset used to build device
                // paths.
                _pcPath[i] = _pcPath[i].TrimEnd('\\');
            }

            var fileLists = new List<DataSourceFileItem>();
            //记录所有拖动的文件构建的需要拷贝的文件链表总大小
            long totalFileSizeInBytes = 0L;
            long totalDoneSize = 0L;
            foreach (var f in _pcPath)
            {
                // Cancellation is not treated as an error, so Run reports success.
                if (_cts.Token.IsCancellationRequested) return true;
                // File.GetAttributes throws if a dragged path no longer exists.
                if ((File.GetAttributes(f) & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    //因为f有可能是N级的目录，所以一次性生产到dest
                    //文件夹名称
                    var folderToCreate = Path.GetFileName(f);
                    // The top folder is created on the device before any of its contents. If that
                    // fails, the whole run stops and the mkdir error is copied to the upload
                    // error.
                    if (!_curContext.CurRemoteClient.MkdirOnDevice(SFModelType.UtilityApp, _devPath, folderToCreate))//先创建文件夹
                    {
                        Log.Message("新建文件夹失败不能继续文件传输" + _devPath + "/" + folderToCreate);
                        LastErrorInfo err = _curContext.CurRemoteClient.GetLastErrorInfo(OperationType.Mkdir);
                        if(err != null && err.ErrCode == ErrorCode.ErrorCodeTargetAlreadyExisted)
                        {
                            //失败的原因是目的地已经有个文件了，跳过这条错误
                            _curContext.CurRemoteClient.AddLastError(OperationType.Upload, ErrorCode.ErrorCodeTargetAlreadyExisted);
                        } else if (err != null) {
                            _curContext.CurRemoteClient.AddLastError(OperationType.Upload, err.ErrCode, err.ErrInfo);
                        }
                        return false;//中断不能继续传输
                    }
                    var fileToCopy = folderToCreate;

                    var folder = new DirectoryInfo(f);
                    // The recursive listing keeps fileRoot = f, so each entry's device path is the
                    // dragged folder's name plus its path below f.
                    foreach (var r in Directory.GetFileSystemEntries(f, "*", SearchOption.AllDirectories))
                    {
                        var fi = new FileInfo(r);
                        if ((fi.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                        {
                            // The trailing separator marks this as a folder entry, and the second
                            // loop creates it instead of uploading it.
                            fileLists.Add(new DataSourceFileItem { fileName = fi.FullName + Utils.PATHSEPARATOR_STR, destFolder = fileToCopy, fileSize = 0, fileRoot = f });
                        }
                        else
                        {
                            //所有文件的总大小
                            totalFileSizeInBytes += fi.Length;
                            fileLists.Add(new DataSourceFileItem { fileName = fi.FullName, destFolder = fileToCopy, fileSize = fi.Length, fileRoot = f });
                        }
                    }
                }
                else
                {
                    var fi = new FileInfo(f);

                    // Only directly dragged files get this name-length check; files inside dragged
                    // folders do not.
                    if (Utils.FileNameTooLong(fi.FullName, '\\'))
                    {
                        _curContext.CurRemoteClient.AddLastError(OperationType.Upload, ErrorCode.ErrorCodeFileNameOnPhoneTooLong);
                        return false;//中断不能继续传输
                    }

                    // A plain file has no destFolder, so it lands directly in _devPath under its
                    // own name.
                    string root = FilePathHelper.GetDirectoryName(f);
                    fileLists.Add(new DataSourceFileItem { fileName = fi.FullName, fileSize = fi.Length, fileRoot = root });

                    totalFileSizeInBytes += fi.Length;
                }
            }

            // Sync transfers skip the size limit check.
            if (!isSync && !CanFileOverSize(totalFileSizeInBytes))
            {
                return false;
            }

            // 整个文件列表传输的大小
            _totalSize = totalFileSizeInBytes;

            StartFileTransferProgressReport();

            // sendStart and the accumulated time spent in conflict handling are both handed to
            // CreateNewProgress for each upload.
            DateTime sendStart = DateTime.Now;
            TimeSpan extraOpTime = new TimeSpan(0);
            //记录用户选择的对冲突文件采取的操作，如果是全体操作则应用之后所有的文件
            UserDecision ud = UD;

            foreach (var file in fileLists)
            {
                if (_cts.Token.IsCancellationRequested) return true;

                // Example: root "C:\Docs\Pics", entry "C:\Docs\Pics\sub\x.jpg", destFolder "Pics"
                // and _devPath "/sdcard" give "/sdcard" + "/Pics" + "/sub/x.jpg".
                string folderRelativePath = string.IsNullOrEmpty(file.destFolder) ? "" : "/" + file.destFolder;
                string dest = _devPath + folderRelativePath + file.fileName.Substring(file.fileRoot.Length).Replace('\\', '/');
                // 如果是文件夹就直接创建文件夹了
                if (file.fileName.EndsWith(Utils.PATHSEPARATOR_STR))
                {
                    // The result of creating a nested folder is not checked.
                    _curContext.CurRemoteClient.MkdirOnDevice(SFModelType.UtilityApp, dest.TrimEnd('/'), "");//创建文件夹
                }
                else
                {
                    // One file that is open elsewhere aborts the whole remaining transfer.
                    if (Utils.IsFileInUse(file.fileName))
                    {
                        //如果有文件被打开，判定有错误发生
                        _curContext.CurRemoteClient.AddLastError(OperationType.Upload, ErrorCode.ErrorCodeFileIsUsing, file.fileName);
                        return false;//中断不能继续传输
                    }

                    bool needUpload = false;
                    DateTime conflictStart = DateTime.Now;
                    UserDecision decision = HandleConflictFile(isSync, file.fileName, dest, ud, false);
                    // Only the time spent inside conflict handling is added, such as waiting for a
                    // user choice.
                    extraOpTime = extraOpTime.Add(DateTime.Now - conflictStart);
                    if (decision == UserDecision.UDSkipApplyAll ||
                        decision == UserDecision.UDOverriteApplyAll ||
                        decision == UserDecision.UDKeepBothApplyAll)
                    {
                        ud = decision;
                    }

                    // A skipped file still counts as done, so the percentage keeps advancing. For
                    // example, skipping 50 of 200 bytes gives 25%, and a total of 0 shows 100.
                    if (decision == UserDecision.UDSkip || decision == UserDecision.UDSkipApplyAll)
                    {
                        totalDoneSize += file.fileSize;
                        if (_progressArgs != null)
                        {
                            _progressArgs.Percentage = totalFileSizeInBytes > 0 ? (int)(totalDoneSize * 100L / totalFileSizeInBytes) : 100;
                            _progressArgs.TotalSize = totalFileSizeInBytes;
                            _progressArgs.CurrentSize = totalDoneSize;
                        }
                    }
                    else if (decision == UserDecision.UDOverrite || decision == UserDecision.UDOverriteApplyAll)
                    {
                        needUpload = true;
                    }
                    else if (decision == UserDecision.UDKeepBoth || decision == UserDecision.UDKeepBothApplyAll)
                    {
                        // Only a directly dragged file matches here. Its _pcPath entry is
                        // rewritten before dest is replaced with a new device-side name.
                        for (int i = 0; i < _pcPath.Count; i++)
                        {
                            if (_pcPath[i] == file.fileName)
                            {
                                _pcPath[i] = FilePathHelper.GetDirectoryName(file.fileName) + Utils.PATHSEPARATOR_STR + FilePathHelper.GetFileName(dest);
                                break;
                            }
                        }
                        dest = _curContext.CurOperater.GetNewFileNameOnDevice(dest);
                        needUpload = true;
                    }
                    else if (decision == UserDecision.UDStop)
                    {
                        // Stopping leaves the loop without an error. The file count is still
                        // requested, and Run returns true.
                        break;
                    }

                    if (needUpload)
                    {
                        // Each upload gets a new operation whose progress starts from the bytes
                        // already done across the whole list.
                        this.op = new SSPUploadFileRequestOperation(file.fileName, dest, isSync, checkSum);
                        this.op.Progress = CreateNewProgress(FilePathHelper.GetFileName(file.fileName), 
                                                                _progressArgs, 
                                                                totalDoneSize, 
                                                                totalFileSizeInBytes, 
                                                                fileLists.Count, 
                                                                0, 
                                                                "", 
                                                                sendStart, 
                                                                extraOpTime);
                        this.op.CancelToken = _cts.Token;

                        this.op.CurContext = _curContext;
                        this.op.SFFileOpTask = this;

                        // The operation is queued on the device, and Wait(-1) blocks this thread
                        // with no timeout until it completes or is cancelled through the token.
                        _curContext.CurDevice.PutSendOperation(op);

                        this.op.Wait(-1);

                        // Every error ends the run with false. The SSP codes map as follows:
                        // insufficient space becomes DestDiskFull, permission becomes
                        // ErrorCodeTargetAlreadyExisted, invalid name becomes
                        // ErrorCodeFileNameInvalid, and anything else becomes DataOperationFailer.
                        if (this.op.HasError)
                        {
                            Log.Message("传输文件处理错误结束");
                            if (this.op.SSPErrorCode == ixdezo.SSPFileIOError.FILE_IO_INSUFFICIENT_DISK_SPACE_ERROR)
                            {
                                Log.Message("磁盘空间不足，传输中断");
                                _curContext.CurRemoteClient.AddLastError(OperationType.Upload, ErrorCode.DataOperationDestDiskFull);
                                return false;// 中断不能继续传输
                            }
                            else if (this.op.SSPErrorCode == ixdezo.SSPFileIOError.FILE_IO_PERMISSION_ERROR)
                            {
                                Log.Message("传输失败没有权限访问");
                                _curContext.CurRemoteClient.AddLastError(OperationType.Upload, ErrorCode.ErrorCodeTargetAlreadyExisted);
                                return false;// 中断不能继续传输
                            } else if (this.op.SSPErrorCode == ixdezo.SSPFileIOError.FILE_IO_INVALID_NAME)
                            {
                                Log.Message("传输失败文件名不支持");
                                _curContext.CurRemoteClient.AddLastError(OperationType.Upload, ErrorCode.ErrorCodeFileNameInvalid);
                                return false;// 中断不能继续传输
                            } else
                            {
                                Log.Message("传输失败其他错误");
                                _curContext.CurRemoteClient.AddLastError(OperationType.Upload, ErrorCode.DataOperationFailer);
                                return false;
                            }
                        }

                        Log.Message("成功传输文件: {0} ，是否是Sync传输: {1}", new object[] { file.fileName, isSync });
                        if (!isSync)
                        {
                            // This runs in the background and is not awaited. After a 500 ms pause
                            // it sends the file's metadata, and the lambda captures this
                            // iteration's file and dest.
                            Task.Factory.StartNew(() => {
                                System.Threading.Thread.Sleep(500);
                                this.UpdateExtData(file.fileName, dest);
                            });
                        }
                        // 更新处理的大小
                        totalDoneSize += file.fileSize;
                    }
                }
            }

            // Skipped when the remote client is null.
            _curContext.CurRemoteClient?.RequestAllFileCount();
            return true;
        }

        /// <summary>
        /// Builds a FileItem from the local file's checksum, size and timestamps, with the uploaded
        /// device path and default extended data, then sends it. Any exception is only logged,
        /// because this runs on a background task with no caller to receive it.
        /// </summary>
        private void UpdateExtData(string fileName, string dest)
        {
            try
            {
                FileItem file = new FileItem();
                file.RelativePathName = dest;
                file.Checksum = FileHelper.Checksum(fileName, false);
                FileInfo fi = new FileInfo(fileName);
                file.Size = (ulong)fi.Length;
                file.ModifiedTime = fi.LastWriteTime;
                file.CreateTime = fi.CreationTime;
                file.ExtDataObj = new FileExtData { orientation = 0, star = false, updateTime = 0, UpdateTime = DateTime.MinValue };
                _curContext.CurRemoteClient.UpdateExtData(file, false);
            }
            catch (Exception e)
            {
                Log.Message("==== Modify file field object[isStar] FriefNote：" + e.Message);
            }
        }

        /// <summary>
        /// Delegates to StopFileOperation.
        /// </summary>
        public override void Stop()
        {
            Log.Message(".....Called upload file Stop()");
            StopFileOperation();
        }
    }
}
