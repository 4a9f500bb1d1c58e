/*
 * Downloads a set of device files and folders into a folder on the PC. Run expands the device
 * paths into items, rejects the whole download if any name is too long, sums the sizes and counts
 * the non-folder items, and checks the total against the optional size callback before progress
 * reporting starts. A second pass creates folders, maps each file to a PC path that must stay
 * inside the destination, and resolves name conflicts. For each file to transfer it queues a
 * download operation on the device and waits for it to finish. In sync mode the data goes to a
 * per-file temp folder and is moved into place only after a size check. DevPath and PcPath must be
 * set before Run; Op exposes the operation currently in flight.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using IxdaLia.Communicator.SSPRequestOperations;
using IxdaLia.Core;
using IxdaLia.Core.Common;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using ixdezo;

namespace IxdaLia.Communicator.SFFileOperation
{
    class SFFileDownloadTask : SFFileOperationTask
    {
        /// <summary>
        /// Device-side entries to download, supplied through DevPath before Run.
        /// </summary>
        private List<BaseModel> _devPath;
        /// <summary>
        /// Destination folder on the PC; Run strips its trailing backslashes after the item list
        /// has been built from it.
        /// </summary>
        private string _pcPath;
        /// <summary>
        /// Replaced by a new operation for each transferred file and returned by Op, so Op is null
        /// before the first transfer.
        /// </summary>
        SSPDownloadFileRequestOperation op;

        public List<BaseModel> DevPath
        {
            set { _devPath = value; }
        }
        public string PcPath
        {
            set { _pcPath = value; }
        }

        internal override SSPRequestOperationBase Op
        {
            get
            {
                return this.op;
            }
        }

        /// <summary>
        /// Returns false when a name is too long, the size check refuses, or a transfer reports an
        /// error. Returns true on completion, cancellation or a stop decision, even if some items
        /// were skipped or logged as errors.
        /// </summary>
        public override bool Run(bool displayProgress = true)
        {
            List<DataSourceFileItem> itemList = GetDownloadFileItems(_type, _devPath, _pcPath);
            // Later paths are built by plain string concatenation, so "C:\Dl\" becomes "C:\Dl"
            // here.
            _pcPath = _pcPath.TrimEnd(new char[] { '\\' });
            bool ret = true;
            // Holds any apply-to-all choice so that it is passed to every later conflict check.
            UserDecision curCommonDesc = UD;

            long sumSize = 0;
            int n = 0;
            foreach (var item in itemList)
            {
                // A single overlong name aborts the run before any data is transferred.
                if (Utils.FileNameTooLong(item.fileName, '/'))
                {
                    _curContext.CurRemoteClient.AddLastError(OperationType.Download, ErrorCode.ErrorCodeFileNameTooLong, "");
                    return false;
                }

                sumSize += item.fileSize;
                // Names ending in "/" are folders: they add to the size sum but not to the file
                // count, so "a/", "a/x.txt" and "a/y.txt" give n = 2.
                if (!item.fileName.EndsWith("/"))
                {
                    n++;
                }
            }

            // The size limit is only checked when a callback is registered.
            if (CanFileOverSizeCallback != null)
            {
                if (!CanFileOverSize(sumSize))
                    return false;
            }
            _totalSize = sumSize;
            _totalFilesCount = n;
            StartFileTransferProgressReport();

            // showDateTime marks the start of the transfer, and ts collects the time spent inside
            // conflict handling; both are handed to each progress object.
            System.DateTime showDateTime = DateTime.Now;
            TimeSpan ts = new TimeSpan();
            long progress = 0;
            foreach (var item in itemList)
            {
                // Cancellation is checked between items and ends the run with true.
                if (_cts.Token.IsCancellationRequested)
                {
                    ret = true;
                    break;
                }

                if (item.fileName.EndsWith("/"))
                {
                    // The relative folder is the name minus its root prefix, with no slash
                    // conversion; for example, root "/sdcard" and "/sdcard/Pics/" give "/Pics/".
                    string dir = item.fileName.Substring(item.fileRoot.Length);
                    // A folder that would resolve outside the destination, for example through
                    // "..", is logged and skipped without failing the run.
                    if (!IsUnderFolder(_pcPath, _pcPath + dir))
                    {
                        Log.Message("SFFileDownloadTask Run skip folder outside destination " + item.fileName);
                        _curContext.CurRemoteClient.AddLastError(OperationType.Download, ErrorCode.ERROR_FAIL_TO_COPY, item.fileName);
                        continue;
                    }
                    System.IO.Directory.CreateDirectory(_pcPath + dir);
                }
                else
                {
                    string fileDev = item.fileName;
                    string tempFolder = String.IsNullOrEmpty(item.destFolder) ? "" : "\\" + item.destFolder;
                    // With _pcPath "C:\Dl", no destFolder, root "/sdcard" and name
                    // "/sdcard/Pics/a:b.jpg", this gives "C:\Dl\Pics\a b.jpg", because colons are
                    // not allowed in Windows file names.
                    string filePc = _pcPath + tempFolder + fileDev.Substring(item.fileRoot.Length).Replace('/', '\\').Replace(':', ' ');
                    if (!IsUnderFolder(_pcPath, filePc))
                    {
                        Log.Message("SFFileDownloadTask Run skip file outside destination " + fileDev);
                        _curContext.CurRemoteClient.AddLastError(OperationType.Download, ErrorCode.ERROR_FAIL_TO_COPY, fileDev);
                        // The size of a rejected file still counts toward progress, so the
                        // percentage can still reach 100.
                        progress += item.fileSize;
                        continue;
                    }
                    bool transfer = false;
                    var tempDateTime = DateTime.Now;
                    var decision = HandleConflictFile(this.isSync || this.OverWriteAll, item.fileName, filePc, curCommonDesc, true);
                    // Only the time spent in conflict handling is added to ts.
                    ts = ts.Add(DateTime.Now - tempDateTime);
                    // Apply-to-all answers replace curCommonDesc, so later items reuse them.
                    if (decision == UserDecision.UDSkipApplyAll ||
                        decision == UserDecision.UDOverriteApplyAll ||
                        decision == UserDecision.UDKeepBothApplyAll)
                    {
                        curCommonDesc = decision;
                    }

                    if (decision == UserDecision.UDSkip || decision == UserDecision.UDSkipApplyAll)
                    {
                        // Skipped files have no operation to report them, so progress is advanced
                        // here; with progress 300 and sumSize 1200, the percentage is 25. The
                        // sumSize guard avoids dividing by zero.
                        progress += item.fileSize;
                        if (_progressArgs != null)
                        {
                            _progressArgs.Percentage = sumSize > 0 ? (int)(progress * 100 / sumSize) : 100;
                            _progressArgs.CurrentSize = progress;
                        }
                    }
                    else if (decision == UserDecision.UDOverrite || decision == UserDecision.UDOverriteApplyAll)
                    {
                        transfer = true;
                    }
                    else if (decision == UserDecision.UDKeepBoth || decision == UserDecision.UDKeepBothApplyAll)
                    {
                        // Keep-both downloads under the new name that GetNewFileNameOnPC gives in
                        // place of filePc.
                        filePc = FilePathHelper.GetNewFileNameOnPC(filePc);
                        transfer = true;
                    }
                    else if (decision == UserDecision.UDStop)
                    {
                        ret = true;
                        break;
                    }
                    // Any decision not handled above leaves transfer false, so the file is neither
                    // downloaded nor added to progress.
                    if (transfer)
                    {
                        string pcDir = FilePathHelper.GetDirectoryName(filePc);
                        if (!Directory.Exists(pcDir))
                        {
                            Directory.CreateDirectory(pcDir);
                        }

                        string tmpFile = Path.Combine(DevicePaths.DonwloadTemDir, Guid.NewGuid().ToString(), Path.GetFileName(filePc));
                        if (this.IsSync)
                        {
                            FileHelper.Remove(tmpFile, false);
                            FileHelper.CreateDirectory(Path.GetDirectoryName(tmpFile));
                            op = new SSPDownloadFileRequestOperation(fileDev, tmpFile, this.isSync);
                        }
                        else
                        {
                            op = new SSPDownloadFileRequestOperation(fileDev, filePc, this.isSync);
                        }
                        // The progress object receives the bytes completed so far, the overall
                        // totals, the file count and the timing values.
                        op.Progress = CreateNewProgress(FilePathHelper.GetFileName(fileDev), _progressArgs, progress, sumSize, n,
                                            item.orientation, filePc, showDateTime, ts);
                        op.CancelToken = _cts.Token;
                        op.CurContext = _curContext;
                        op.SFFileOpTask = this;
                        _progressArgs.DisplayProgress = displayProgress;
                        // The operation is queued on the device, and Wait(-1) blocks this loop
                        // until that operation signals completion.
                        _curContext.CurDevice.PutSendOperation(op);

                        op.Wait(-1);
                        // Any transfer error is mapped to a client error code, and the run ends
                        // with false; remaining items are not processed.
                        if (op.HasError)
                        {
                            Log.Message("SFFileDownloadTask Run op has error:" + op.SSPErrorCode);

                            if (op.SSPErrorCode == SSPFileIOError.SSPFILE_DISK_ERROR)
                            {
                                Log.Message("SFFileDownloadTask Run error read file DISK_ERROR " + fileDev);
                                _curContext.CurRemoteClient.AddLastError(OperationType.Download, ErrorCode.ERROR_FAIL_TO_READ_FILEINFO, fileDev);
                            }
                            else if (op.SSPErrorCode == SSPFileIOError.FILE_IO_PERMISSION_ERROR)
                            {
                                Log.Message("SFFileDownloadTask Run error read file SSPFILE_OPEN_PERMISSION_DENIED " + fileDev);
                                _curContext.CurRemoteClient.AddLastError(OperationType.Download, ErrorCode.ERROR_FILE_ACCESS_DENIED, fileDev);
                            }
                            else if (op.SSPErrorCode == SSPFileIOError.FILE_IO_INSUFFICIENT_DISK_SPACE_ERROR)
                            {
                                Log.Message("SFFileDownloadTask Run error read file SSPFILE_NO_SPACE " + fileDev);
                                _curContext.CurRemoteClient.AddLastError(OperationType.Download, ErrorCode.ErrorCodeComputerDiskSpaceNotEfficient, fileDev);
                            }
                            else
                            {
                                Log.Message("SFFileDownloadTask Run error read file " + op.SSPErrorCode.ToString() + " " + fileDev);
                                _curContext.CurRemoteClient.AddLastError(OperationType.Download, ErrorCode.ERROR_FAIL_TO_COPY, fileDev);
                            }

                            ret = false;
                            break;
                        }

                        // A zero-byte file in a zero-byte download would otherwise leave the
                        // percentage unset, so it is forced to 100.
                        if (item.fileSize == 0 && sumSize == 0)
                        {
                            if (_progressArgs != null)
                            {
                                _progressArgs.Percentage = 100;
                                _progressArgs.TotalSize = 0;
                                _progressArgs.CurrentSize = 0;
                            }
                        }

                        if (this.IsSync)
                        {
                            // Only a temp file whose size matches is moved over filePc and given
                            // its creation time. A mismatch is recorded as a transfer failure, but
                            // the loop continues.
                            if (FileHelper.CheckFile(tmpFile, item.fileSize, ""))
                            {
                                FileHelper.Move(tmpFile, filePc);
                                if (!string.IsNullOrEmpty(item.createDate))
                                {
                                    FileHelper.SetFileCreateTime(filePc, DateTime.Parse(item.createDate, CultureInfo.InvariantCulture));
                                }
                            }
                            else
                            {
                                Log.Message("SFFileDownloadTask Run error File Transfer Failure " + op.SSPErrorCode.ToString() + " " + fileDev);
                                _curContext.CurRemoteClient.AddLastError(OperationType.Download, ErrorCode.ERROR_FILE_TRANSER_FAILURE, fileDev);
                            }
                        }

                        // Progress advances after every transferred file, including one that
                        // failed the sync size check.
                        progress += item.fileSize;

                        // If cancelled during this file, a target smaller than the expected size
                        // is treated as partial and deleted after a short pause. A failed delete
                        // is ignored.
                        if (_cts.Token.IsCancellationRequested)
                        {
                            string partialFile = this.IsSync ? tmpFile : filePc;
                            if ((System.IO.File.Exists(partialFile) && (new FileInfo(partialFile).Length < item.fileSize)))
                            {
                                Thread.Sleep(500);
                                try
                                {
                                    File.Delete(partialFile);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            ret = true;
                            break;
                        }
                        else if (!string.IsNullOrEmpty(item.modifiedDateUtc))
                        {
                            try
                            {
                                DateTime d = DateTime.Parse(item.modifiedDateUtc);
                                File.SetLastWriteTimeUtc(filePc, d);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Both paths go through GetFullPath, which resolves ".." segments, and both get a trailing
        /// backslash, so base "C:\Dl" does not match "C:\Dl2\x". For example, "C:\Dl\..\x.txt"
        /// becomes "C:\x.txt\", which does not start with "C:\Dl\", so the result is false. The
        /// comparison ignores case.
        /// </summary>
        private static bool IsUnderFolder(string baseFolder, string path)
        {
            string baseFull = Path.GetFullPath(baseFolder + "\\");
            string full = Path.GetFullPath(path).TrimEnd('\\') + "\\";
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        public override void Stop()
        {
            Log.Message("SFFileDownloadTask Stop");
            StopFileOperation();
        }
    }
}
