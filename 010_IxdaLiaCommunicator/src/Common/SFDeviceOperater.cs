/*
 * Runs file transfers, folder and file edits, clipboard calls, folder watching and listings
 * against a connected device, all through one shared client context. A transfer builds an upload
 * or download task, files it in a concurrent map under an operation id, runs it on the calling
 * thread, then takes it out. Meanwhile, stop, conflict-decision and oversize-answer calls from
 * other threads find the running task through those same maps. The other device calls each queue a
 * request operation, wait with a timeout, then read the matching response that the context's data
 * manager holds. Listings turn device file records into display models with the root or SD card
 * prefix stripped.
 */
using IxdaLia.Communicator.SSPRequestOperations;
using IxdaLia.Communicator.SFFileOperation;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Clipboard;
using IxdaLia.Core.Model.File;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;

namespace IxdaLia.Communicator.Common
{
    /// <summary>
    /// One instance serves one device context. Its three maps are the only state that concurrent
    /// callers share for transfers in progress.
    /// </summary>
    public sealed class SFDeviceOperater
    {
        /// <summary>
        /// Set through CurContext. Most methods dereference it with no null check, so it must be
        /// assigned before any device call.
        /// </summary>
        private SFClientContext _curContext;
        /// <summary>
        /// Maps an operation id to its running upload task. A key exists only while CopyToDevice
        /// for that id is running, or until a stop removes it.
        /// </summary>
        private ConcurrentDictionary<string, SFFileOperationTask> _fileUploadOperations;
        /// <summary>
        /// Maps an operation id to its running ordinary download task. Entries live for the
        /// duration of CopyFromDevice, the same way upload entries do.
        /// </summary>
        private ConcurrentDictionary<string, SFFileOperationTask> _fileDownloadOperations;
        /// <summary>
        /// Music-to-PC copies started with UserDecision.UDSkipApplyAll live here, apart from ordinary
        /// downloads, so they get their own transfer type.
        /// </summary>
        private ConcurrentDictionary<string, SFFileOperationTask> _fileMusicOperations;
        /// <summary>
        /// Write-only. Tasks created later take the value current at creation, so changing it does
        /// not affect transfers already running.
        /// </summary>
        public SFClientContext CurContext
        {
            set
            {
                _curContext = value;
            }
        }

        /// <summary>
        /// All three maps start empty. They are never replaced, so other threads can always reach
        /// them safely.
        /// </summary>
        public SFDeviceOperater()
        {
            _fileUploadOperations = new ConcurrentDictionary<string, SFFileOperationTask>();
            _fileDownloadOperations = new ConcurrentDictionary<string, SFFileOperationTask>();
            _fileMusicOperations = new ConcurrentDictionary<string, SFFileOperationTask>();
        }

        /// <summary>
        /// Builds a download task from the arguments, registers it under operationUUID, runs it
        /// until it finishes, and returns the value Run gives. The callbacks are not called here;
        /// they are handed to the task, and the task decides when to raise them.
        /// </summary>
        public bool CopyFromDevice(SFModelType type, List<BaseModel> devPath, string pcPath, string operationUUID, bool isSync = false, bool overWriteAll = false, Action<ProgressArgs> progressCallback = null, Action<string> conflictDecisionCallback = null,Action CanFileOversizeCallback=null, UserDecision UD = UserDecision.UDNone, bool displayProgress = true)
        {
            SFFileDownloadTask task = new SFFileDownloadTask();
            task.Type = type;
            task.IsSync = isSync;
            task.OverWriteAll = overWriteAll;
            task.PcPath = pcPath;
            task.DevPath = devPath;
            task.CurContext = _curContext;
            task.CanFileOverSizeCallback = CanFileOversizeCallback;
            task.ProgressCallback = progressCallback;
            task.ConflictDecisionRequiredCallback = conflictDecisionCallback;
            task.UD = UD;

            // Only one of the two maps is chosen. The removal at the end uses the same variable,
            // so a task is always unregistered from the map it was added to.
            ConcurrentDictionary<string, SFFileOperationTask> dictory = null;
            // Music with UDSkipApplyAll goes to the music map and reports FileTransferMusicToPC.
            // Every other case goes to the download map as FileTransferFromDeviceToPC.
            if (type == SFModelType.AudioType && UD == UserDecision.UDSkipApplyAll)
            {
                dictory = _fileMusicOperations;
                task.CurProgressArgs.FileTransferType = FileTransferTypeEnum.MusicDownload;

            }else
            {
                dictory = _fileDownloadOperations;
                task.CurProgressArgs.FileTransferType = FileTransferTypeEnum.FileDownload;
            }

            // Reusing an id that is still running stops the older task and puts the new one in its
            // slot. The older call's final removal matches on both key and task, so it will not
            // evict the newer task that now holds the id.
            if (!dictory.ContainsKey(operationUUID))
            {
                dictory.TryAdd(operationUUID, task as SFFileOperationTask);
            }
            else
            {
                dictory[operationUUID].Stop();
                dictory[operationUUID] = null;
                dictory[operationUUID] = task as SFFileOperationTask;
            }

            // This blocks until the task ends. A stop from another thread takes the task out of
            // the map first, so the removal below then finds nothing, and that is harmless.
            bool result = task.Run(displayProgress);

            // Done is called whether Run returned true or false, and before the map entry is
            // dropped.
            task.Done();

            ((ICollection<KeyValuePair<string, SFFileOperationTask>>)dictory).Remove(new KeyValuePair<string, SFFileOperationTask>(operationUUID, task));

            return result;
        }

       

        /// <summary>
        /// Mirrors CopyFromDevice for the PC-to-device direction. The only differences are that
        /// every upload goes into the upload map, the transfer type is always FileUpload, and the
        /// task always runs with progress display on.
        /// </summary>
        public bool CopyToDevice(SFModelType type, List<string> pcPath, string devPath, string operationUUID, bool isSync = false, string checkSum = "", Action<ProgressArgs> progressCallback = null, Action<string> conflictDecisionCallback = null,Action canFileOverSizeCallback=null, UserDecision UD = UserDecision.UDNone)
        {
           
            SFFileUploadTask task = new SFFileUploadTask();
            task.Type = type;
            task.IsSync = isSync;
            task.CheckSum = checkSum;
            task.PcPath = pcPath;
            task.DevPath = devPath;
            task.CurContext = _curContext;
            task.ConflictDecisionRequiredCallback = conflictDecisionCallback;
            task.ProgressCallback = progressCallback;
            task.CanFileOverSizeCallback = canFileOverSizeCallback;
            task.UD = UD;
            task.CurProgressArgs.FileTransferType = FileTransferTypeEnum.FileUpload;

            // Uses the same replace rule as downloads. A second call with a live id stops the
            // first upload, and the first call's key-and-value removal then leaves the second one
            // registered.
            if (!_fileUploadOperations.ContainsKey(operationUUID))
            {
                _fileUploadOperations.TryAdd(operationUUID, task);
            }
            else
            {
                _fileUploadOperations[operationUUID].Stop();
                _fileUploadOperations[operationUUID] = null;
                _fileUploadOperations[operationUUID] = task;
            }
            bool result = task.Run(true);

            // Done is called after Run returns, and then the entry matching both this id and this
            // task is removed.
            task.Done();

            ((ICollection<KeyValuePair<string, SFFileOperationTask>>)_fileUploadOperations).Remove(new KeyValuePair<string, SFFileOperationTask>(operationUUID, task));

            return result;
        }

        /// <summary>
        /// A null or empty id stops and clears every transfer in all three maps. Any other id stops
        /// only the matching entry, in whichever maps hold it.
        /// </summary>
        public void StopAllFileOperation(string operationUUID)
        {
            stopFileOperation(operationUUID, _fileDownloadOperations);
            stopFileOperation(operationUUID, _fileMusicOperations);
            stopFileOperation(operationUUID, _fileUploadOperations);
        }

        /// <summary>
        /// Works on one map. This is why StopAllFileOperation can apply the same id to the
        /// download, music and upload maps in turn.
        /// </summary>
        private void stopFileOperation(string operationUUID, ConcurrentDictionary<string, SFFileOperationTask> fileOper)
        {
            // Treats an empty id as "all" and does not look it up as a key.
            if (String.IsNullOrEmpty(operationUUID))
            {
                foreach (SFFileOperationTask task in fileOper.Values)
                {
                    task.Stop();
                }
                // Clears the map after stopping its tasks. The blocked Run calls then return, and
                // their key-and-value removals find nothing to remove.
                fileOper.Clear();

                return;
            }

            // Stop comes before removal, so the Run call that is blocked returns and its own
            // removal finds nothing.
            if (fileOper.ContainsKey(operationUUID))
            {
                fileOper[operationUUID].Stop();
                SFFileOperationTask value;
                fileOper.TryRemove(operationUUID, out value);
            }
        }

        /// <summary>
        /// Passes a user's answer to a file conflict to the task waiting for it. Only the upload
        /// and download maps are searched, and the call does nothing for a null or empty id.
        /// </summary>
        public void SetFileConflictDeceision(UserDecision ud, string operationUUID)
        {
            if (!String.IsNullOrEmpty(operationUUID))
            {
                if (_fileUploadOperations.ContainsKey(operationUUID))
                {
                    SFFileOperationTask task = _fileUploadOperations[operationUUID];
                    // The decision is stored before the event is signalled, so the task woken by
                    // Set reads the new value and not the one from before.
                    task.CurFileTransferConflictDecesion = ud;
                    task.CurDeceisionEvent.Set();
                }

                if (_fileDownloadOperations.ContainsKey(operationUUID))
                {
                    // If the same id is live in both maps, both tasks receive the decision and
                    // both are woken.
                    SFFileOperationTask task = _fileDownloadOperations[operationUUID];
                    task.CurFileTransferConflictDecesion = ud;
                    task.CurDeceisionEvent.Set();
                }
            }
        }

        /// <summary>
        /// Works like SetFileConflictDeceision, but delivers the yes-or-no answer to the oversize
        /// question. It signals the same CurDeceisionEvent, so one event wakes the task for either
        /// kind of prompt.
        /// </summary>
        public void SetCanFileOverSizeResult(bool res, string operationUUID)
        {
            if (!String.IsNullOrEmpty(operationUUID))
            {
                if (_fileUploadOperations.ContainsKey(operationUUID))
                {
                    SFFileOperationTask task = _fileUploadOperations[operationUUID];
                    // The result is written before Set, for the same reason as the conflict
                    // decision: the woken task must see the fresh answer.
                    task.CanFileOverSizeResult = res;
                    task.CurDeceisionEvent.Set();
                }

                if (_fileDownloadOperations.ContainsKey(operationUUID))
                {
                    SFFileOperationTask task = _fileDownloadOperations[operationUUID];
                    task.CanFileOverSizeResult = res;
                    task.CurDeceisionEvent.Set();
                }
            }
        }

        /// <summary>
        /// Creates dirName under devPath and returns true if the folder now exists. That covers
        /// both a fresh creation and a target that already existed.
        /// </summary>
        public bool MkdirOnDevice(SFModelType type, string devPath, string dirName)
        {
            // Paths for download, file and SD card types are relative, so they are made absolute
            // first. The SD card flag tells GetFullPath which base to use. Other types pass
            // devPath unchanged.
            if (type == SFModelType.DownloadType || type == SFModelType.FileType || type == SFModelType.SDCardType)
            {
                devPath = _curContext.CurDataMgr.GetFullPath(type == SFModelType.SDCardType, devPath);

            }
            // Trailing slashes are trimmed before joining and one is added back, so the result
            // ends in exactly one slash. For example, devPath "/a/" and dirName "b" give "/a/b/".
            string fullPath = devPath.TrimEnd('/') + "/" + dirName + "/";

            // The length check runs before anything is sent. An over-long name never reaches the
            // device; it is only recorded as an error.
            if (Utils.FolderNameTooLong(fullPath))
            {
                this._curContext.CurRemoteClient.AddLastError(OperationType.Mkdir, Core.Data.ErrorCode.ErrorCodeFolderNameTooLong, fullPath);
                return false;
            }
            SSPCreateFolderRequestOperation createRop = new SSPCreateFolderRequestOperation(fullPath);
            createRop.CurContext = this._curContext;
            this._curContext.CurDevice.PutSendOperation(createRop);
            // Waits 3000 ms. On timeout it logs and returns false without adding a last error,
            // unlike the failure branches below.
            if (!createRop.Wait(3000))
            {
                Log.Message("CreateRop Time out");
                return false;
            }

            // The outcome comes from the response that the data manager holds, not from the
            // request object.
            if (_curContext.CurDataMgr.CreateFolderResponse.Succeed)
            {
                return true;
            }
            else if (_curContext.CurDataMgr.CreateFolderResponse.ErrorCode == ixdezo.SSPFileIOError.FILE_IO_SYSTEM_FILE)
            {
                // A system-folder refusal gets its own error code so it can be told apart from a
                // general I/O failure. The method then falls through to return false.
                this._curContext.CurRemoteClient.AddLastError(OperationType.Mkdir, Core.Data.ErrorCode.Error_System_Folder, fullPath);
                Log.Message("Create directory " + fullPath + " FAIL for system dir.");
            }
            else if (_curContext.CurDataMgr.CreateFolderResponse.ErrorCode == ixdezo.SSPFileIOError.FILE_IO_TARGET_ALREADY_EXIST)
            {
                // A folder that already exists counts as success, so calling this again for the
                // same name is not an error.
                return true;
            }
            else
            {
                // Any other device error code is reported as a generic file I/O error against the
                // full path.
                this._curContext.CurRemoteClient.AddLastError(OperationType.Mkdir, Core.Data.ErrorCode.ErrorCodeFileIOError, fullPath);
                Log.Message("Create Directory Error :" + _curContext.CurDataMgr.CreateFolderResponse.ErrorCode.ToString());
            }

            return false;
        }

        /// <summary>
        /// Deletes one item. Relative paths are first made absolute for download, file and SD card
        /// types, the same way MkdirOnDevice does it.
        /// </summary>
        public bool DeleteFileOnDevice(SFModelType type, BaseModel baseModel, bool isSync)
        {
            String path = "";

            if (type == SFModelType.DownloadType || type == SFModelType.FileType || type == SFModelType.SDCardType)
            {
                path = _curContext.CurDataMgr.GetFullPath(type == SFModelType.SDCardType, baseModel.Path);
            }
            else
            {
                path = baseModel.Path;
            }
            Log.Message("DeleteFileOnDevice : " + path);
            SSPDeleteFileRequestOperation deleteRop = new SSPDeleteFileRequestOperation(path, isSync);
            deleteRop.CurContext = this._curContext;
            this._curContext.CurDevice.PutSendOperation(deleteRop);
            // Waits up to 10 seconds. The return value of Wait is not used; the outcome is decided
            // only by whether a delete response is present.
            deleteRop.Wait(10000);
            // Starts as true. If the data manager holds no delete response at all, the method
            // reports success.
            bool result = true;
            if (_curContext.CurDataMgr.DeleteFileResponse != null)
            {
                if (_curContext.CurDataMgr.DeleteFileResponse.Succeed)
                {
                    // After a successful delete, fresh file counts are requested for the download
                    // and root folders, and for the SD card folder when there is one. The
                    // null-conditional calls skip this if there is no remote client.
                    _curContext.CurRemoteClient?.RequestFileCount(_curContext.CurDataMgr.DownloadDir);
                    _curContext.CurRemoteClient?.RequestFileCount(_curContext.CurDataMgr.RootDir);
                    if (_curContext.CurDataMgr.HasSDCard)
                    {
                        _curContext.CurRemoteClient?.RequestFileCount(_curContext.CurDataMgr.SDCardDir);
                    }
                    result = true;
                }
                else
                {
                    // Records the device's own file I/O error code against the absolute path, so
                    // the reported path may differ from the relative one the caller gave.
                    this._curContext.CurRemoteClient.AddLastFileIOError(OperationType.DeleteFile, _curContext.CurDataMgr.DeleteFileResponse.ErrorCode, path);
                    Log.Message("DeleteFileOnDevice : " + path + " FAIL :" + _curContext.CurDataMgr.DeleteFileResponse.ErrorCode.ToString());
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes many items with one batched request, after making their paths absolute where the
        /// type requires it.
        /// </summary>
        public bool DeleteFilesOnDevice(SFModelType type, BaseModel[] baseModels, bool isSync)
        {
            List<BaseModel> ModelList = new List<BaseModel>();

            if (type == SFModelType.DownloadType || type == SFModelType.FileType || type == SFModelType.SDCardType)
            {
                foreach (BaseModel baseModel in baseModels)
                {
                    // Builds a new model instead of changing the caller's path. Only the id, the
                    // SD card, directory and system flags, the modified date and the path are
                    // copied; the other properties stay at their defaults.
                    BaseModel fullModel = new BaseModel();
                    fullModel.Id = baseModel.Id;
                    fullModel.IsFromSDCard = baseModel.IsFromSDCard;
                    fullModel.IsDirectory = baseModel.IsDirectory;
                    fullModel.IsSystemFile = baseModel.IsSystemFile;
                    fullModel.ModifiedDateUtc = baseModel.ModifiedDateUtc;
                    fullModel.Path = _curContext.CurDataMgr.GetFullPath(type == SFModelType.SDCardType, baseModel.Path);
                    ModelList.Add(fullModel);
                }
            }
            else
            {
                // Types that need no path change pass the caller's own objects through unchanged.
                foreach (BaseModel baseModel in baseModels)
                {
                    ModelList.Add(baseModel);
                }
            }

            Log.Message("DeleteFilesOnDevice , files count: " + ModelList.Count);
            // An empty selection returns true without sending anything to the device.
            if (ModelList.Count == 0)
            {
                return true;
            }
            SSPDeleteFileRequestOperation deleteRop = new SSPDeleteFileRequestOperation(ModelList, isSync);
            deleteRop.CurContext = this._curContext;
            this._curContext.CurDevice.PutSendOperation(deleteRop);
            // Uses the same 10-second wait and the same "true unless a failed response exists"
            // rule as DeleteFileOnDevice. Unlike that method, it does not request file counts
            // afterwards.
            deleteRop.Wait(10000);
            bool result = true;
            if (_curContext.CurDataMgr.DeleteFileResponse != null)
            {
                if (_curContext.CurDataMgr.DeleteFileResponse.Succeed)
                {
                    result = true;
                }
                else
                {
                    // Only the first file marked as failed is reported. If no entry is marked, the
                    // error is added with a null path.
                    string failurePath = null;
                    foreach (ixdezo.SSPFile file in _curContext.CurDataMgr.DeleteFileResponse.FileList)
                    {
                        if (!file.Succeed)
                        {
                            failurePath = file.Path;
                            break;
                        }
                    }

                    _curContext.CurRemoteClient.AddLastFileIOError(OperationType.DeleteFile, _curContext.CurDataMgr.DeleteFileResponse.ErrorCode, failurePath);
                    Log.Message("DeleteFilesOnDevice , files count: " + _curContext.CurDataMgr.DeleteFileResponse.ErrorCode.ToString());
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Renames an item while keeping it in the same folder. The new path is the old item's
        /// directory joined with newName.
        /// </summary>
        public bool RenameFileOnDevice(SFModelType type,string devPath, string newName)
        {
            if (type == SFModelType.DownloadType || type == SFModelType.FileType || type == SFModelType.SDCardType)
            {
                devPath = _curContext.CurDataMgr.GetFullPath(type == SFModelType.SDCardType, devPath);

            }

            // If GetDirectoryName yields "/a" for "/a/b.txt", then newName "c.txt" targets
            // "/a/c.txt". newName is appended as given, so a name containing slashes would point
            // into another folder.
            string newPath = FilePathHelper.GetDirectoryName(devPath) + "/" + newName;
            SSPRenameFileRequestOperation renameRop = new SSPRenameFileRequestOperation(devPath, newPath);
            renameRop.CurContext = this._curContext;
            this._curContext.CurDevice.PutSendOperation(renameRop);
            // A timeout after 3000 ms returns false and records no error.
            if (!renameRop.Wait(3000))
                return false;

            if (_curContext.CurDataMgr.RenameFileResponse.Succeed)
            {
                return true;
            }
            else
            {
                // The failure is recorded against the old path, the one that exists on the device.
                this._curContext.CurRemoteClient.AddLastFileIOError(OperationType.Rename, _curContext.CurDataMgr.RenameFileResponse.ErrorCode, devPath);
                Log.Message("Rename file " + devPath + " FAIL :" + _curContext.CurDataMgr.RenameFileResponse.ErrorCode.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fetches the device's clipboard history. It returns an empty list when no clipboard data
        /// is held.
        /// </summary>
        public List<SFClipboardShowModel> QueryClipboards()
        {
            SSPGetClipboardRequestOperation getClipboardRop = new SSPGetClipboardRequestOperation();
            getClipboardRop.CurContext = this._curContext;
            this._curContext.CurDevice.PutSendOperation(getClipboardRop);
            // Waits up to 5 seconds. Whether or not the wait succeeds, the method then reads
            // whatever clipboard data the data manager holds.
            getClipboardRop.Wait(5000);
            List<SFClipboardShowModel> cbList = new List<SFClipboardShowModel>();

            if (_curContext.CurDataMgr.ClipboardData == null)
            { return cbList; }
            foreach (ixdezo.SSPClipboard cb in _curContext.CurDataMgr.ClipboardData.ClipboardList)
            {
                SFClipboardShowModel model = new SFClipboardShowModel();
                // Entry content arrives compressed and is unzipped into text. The timestamp is in
                // milliseconds and is converted to a DateTime.
                model.Content = ZipHelper.UnzipString(cb.Content.ToArray());
                model.CreateDate=DateTimeHelper.GetDateTimeFromMilliSeconds(cb.Mstimestamp);
                cbList.Add(model);
            }
            // Updates the cached phone info so that its clipboard count matches the number of
            // entries just listed.
            _curContext.CurDataMgr.PhoneInfo.clipboard_num = cbList.Count;
            return cbList;
        }

        /// <summary>
        /// Sends one clipboard entry. The creation time is converted to UTC before being turned
        /// into absolute milliseconds.
        /// </summary>
        public bool PostClipboard(SFClipboardShowModel cb)
        {
            SSPPostClipboardRequestOperation postClipboardRop = new SSPPostClipboardRequestOperation(cb.Content, DateTimeHelper.GetAbsoluteMilliseconds(cb.CreateDate.ToUniversalTime()));
            postClipboardRop.CurContext = this._curContext;
            this._curContext.CurDevice.PutSendOperation(postClipboardRop);
            // A timeout returns false. Otherwise the result is the Succeed flag of the post
            // response.
            if (!postClipboardRop.Wait(3000))
            {
                return false;
            }
            if (_curContext.CurDataMgr.PostClipboardResponse.Succeed)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes one clipboard entry, identified by its content and its creation time in
        /// milliseconds. The time is computed the same way PostClipboard computes it, from the
        /// entry's CreateDate.
        /// </summary>
        public bool DeleteClipboard(SFClipboardShowModel cb)
        {

            long milliSeconds = DateTimeHelper.GetAbsoluteMilliseconds(cb.CreateDate.ToUniversalTime());

            SSPDeleteClipboardRequestOperation delRop = new SSPDeleteClipboardRequestOperation(cb.Content, milliSeconds);
            delRop.CurContext = this._curContext;
            this._curContext.CurDevice.PutSendOperation(delRop);
            if (!delRop.Wait(3000))
            {
                return false;
            }

            if (_curContext.CurDataMgr.DeleteClipboardResponse.Succeed)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Asks the device to clear all clipboard entries. The 3000 ms wait result is not checked;
        /// the outcome is taken straight from the held clear response.
        /// </summary>
        public bool ClearClipboards()
        {
            SSPClearClipboardRequestOperation clearClipRop = new SSPClearClipboardRequestOperation();
            clearClipRop.CurContext = this._curContext;
            this._curContext.CurDevice.PutSendOperation(clearClipRop);
            clearClipRop.Wait(3000);
            if (_curContext.CurDataMgr.ClearClipboardResponse.Succeed)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The folder most recently asked to be watched. It stays null until the first registration
        /// and is never cleared here.
        /// </summary>
        private string lastRegisterPath;

        /// <summary>
        /// Keeps at most one folder watched. The previous folder is unregistered before the new one
        /// is registered, so calling again with the same path turns the watch off and then on.
        /// </summary>
        public void RegisterWatchFolderChange(string path)
        {
            SSPMonitorFolderRequestOperation rop;
            if (lastRegisterPath != null)
            {
                rop = new SSPMonitorFolderRequestOperation(lastRegisterPath, false);
                rop.CurContext = this._curContext;
                this._curContext.CurDevice.PutSendOperation(rop);
                // Adds a 100 ms pause between queuing the unregister and the register requests.
                // The first call skips both this pause and the unregister, because nothing is
                // registered yet.
                Thread.Sleep(100);
            }
            lastRegisterPath = path;
            rop = new SSPMonitorFolderRequestOperation(path, true);
            rop.CurContext = this._curContext;
            this._curContext.CurDevice.PutSendOperation(rop);
        }

        /// <summary>
        /// Gives known device folders a localized display name and an icon, using the apps XML
        /// document. Only directories whose path matches a resource entry are changed; all other
        /// files are left as they are.
        /// </summary>
        public void GetFolderIcon(List<SFFileShowModel> files)
        {
            try
            {
                XmlDocument doc = XmlHelper.GetAppsXmlDoc();
                foreach (SFFileShowModel file in files)
                {
                    if (file.IsDirectory)
                    {
                        // The match value is the lowercased path with any leading slashes removed.
                        // For example, "/DCIM" looks for match='dcim' under any element whose name
                        // contains 'Folder'.
                        string filePath = "*[contains(name,'Folder')]/resource/*[match='" + file.Path.TrimStart('/').ToLower() + "']";
                        var node = doc.SelectSingleNode(filePath);

                        if (node != null)
                        {
                            var psnode = node.ParentNode;
                            // The parent's first child says how the sibling nodes are laid out.
                            // "Contacts" entries keep their names at positions 3 and 5 and the
                            // icon name at 1, while "Folder" entries use 1 and 3 for names and 5
                            // for the icon.
                            if (psnode.ChildNodes[0].InnerText == "Contacts")
                            {
                                // The device name is kept in OrigName and renaming is blocked,
                                // because Name is about to be replaced by a display label.
                                file.OrigName = file.Name;
                                file.IsNoRename = true;
                                // Only the exact culture "zh-CN" selects the Chinese label. Every
                                // other culture, including other Chinese ones, gets the other
                                // label.
                                if (CultureInfo.CurrentCulture.Name == "zh-CN")
                                {
                                    file.Name = psnode.ChildNodes[3].InnerText;
                                }
                                else
                                {
                                    file.Name = psnode.ChildNodes[5].InnerText;
                                }

                                file.IconPath2 = "pack://application:,,,/IxdaLia.Core;component/Resources/ContactFolderIcons/" + psnode.ChildNodes[1].InnerText + ".png";
                            }
                            else if (psnode.ChildNodes[0].InnerText == "Folder")
                            {
                                file.OrigName = file.Name;
                                file.IsNoRename = true;
                                if (CultureInfo.CurrentCulture.Name == "zh-CN")
                                {
                                    file.Name = psnode.ChildNodes[1].InnerText;
                                }
                                else
                                {
                                    file.Name = psnode.ChildNodes[3].InnerText;
                                }

                                file.IconPath2 = "pack://application:,,,/IxdaLia.Core;component/Resources/HoneycombFolderIcons/" + psnode.ChildNodes[5].InnerText + ".png";

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the loop. Files processed before the failure keep their new
                // names and icons, and the rest stay unchanged.
                Log.Message("Get Folder Icon Exception -> " + e.ToString());
            }
        }

        /// <summary>
        /// Expands a download selection into a flat list of items: one per selected file, plus the
        /// contents of each selected folder. The caller's models are copied rather than modified.
        /// </summary>
        internal List<DataSourceFileItem> GetDownloadFileItems(SFModelType type, List<BaseModel> devPath, string pcPath)
        {
            string path = "";
            List<BaseModel> filterModels = new List<BaseModel>();
            foreach (BaseModel baseModel in devPath)
            {
                // Sets Mime_type to the file extension. DestFolderWhenDownload has trailing dots
                // trimmed first and then trailing whitespace, so "Album.." becomes "Album", while
                // "Album. " becomes "Album.".
                BaseModel m = new BaseModel()
                {
                    Id = baseModel.Id,
                    IsDirectory = baseModel.IsDirectory,
                    IsSystemFile = baseModel.IsSystemFile,
                    Mime_type = FilePathHelper.GetExtension(baseModel.Path),
                    Name = baseModel.Name,
                    Path = baseModel.Path,
                    Size = baseModel.Size,
                    Orientation = baseModel.Orientation,

                    DestFolderWhenDownload = baseModel.DestFolderWhenDownload == null ? null : baseModel.DestFolderWhenDownload.TrimEnd('.').TrimEnd(),
                    ModifiedDateUtc = baseModel.ModifiedDateUtc,
                };

                filterModels.Add(m);
                path += m.Path + "|";
            }

            // The local folder is created only when pcPath ends with a backslash. A path without
            // one is assumed not to name a folder and is left alone.
            if (pcPath.EndsWith("\\") && !Directory.Exists(pcPath))
            {
                Directory.CreateDirectory(pcPath);
            }

            List<DataSourceFileItem> files = new List<DataSourceFileItem>();

            for (int i = 0; i < filterModels.Count; i++)
            {
                // Trailing slashes are removed so that a selected folder's path matches the form
                // the directory listing expects.
                filterModels[i].Path = filterModels[i].Path.TrimEnd('/');
                if (!filterModels[i].IsDirectory)
                {
                    string fileName = filterModels[i].Path;
                    if (type == SFModelType.DownloadType || type == SFModelType.FileType || type == SFModelType.SDCardType)
                    {
                        // Only download, file and SD card types store relative paths. Media types
                        // already hold device paths and are used as given.
                        fileName = _curContext.CurDataMgr.GetFullPath(type == SFModelType.SDCardType, filterModels[i].Path);
                    }
                    DataSourceFileItem item = new DataSourceFileItem()
                    {
                        fileName = fileName,
                        fileRoot = FilePathHelper.GetDirectoryName(fileName),
                        fileSize = filterModels[i].Size,
                        destFolder = filterModels[i].DestFolderWhenDownload,
                        orientation = filterModels[i].Orientation,
                        modifiedDateUtc = filterModels[i].ModifiedDateUtc,

                    };
                    files.Add(item);//file
                }
                else  //folder
                {
                    List<SFFileShowModel> filesInDirectory = null;

                    bool isSDCard = false;
                    if (type == SFModelType.DownloadType || type == SFModelType.FileType || type == SFModelType.SDCardType)
                    {
                        isSDCard = type == SFModelType.SDCardType;
                        filterModels[i].Path = _curContext.CurDataMgr.GetFullPath(isSDCard, filterModels[i].Path);
                        // File-style folders are listed to unlimited depth, so their whole subtree
                        // is downloaded. Media folders below are listed only one level deep.
                        filesInDirectory = GetDirFiles(filterModels[i].Path, uint.MaxValue);
                    }
                    else
                    {
                        // For media types, any path outside RootDir is treated as being on the SD
                        // card. This decides the base used to build each child's full path.
                        if (filterModels[i].Path.StartsWith(_curContext.CurDataMgr.RootDir) == false)
                        {
                            isSDCard = true;
                        }
                        filesInDirectory = GetDirFiles(filterModels[i].Path, 1);
                    }

                    foreach (SFFileShowModel file in filesInDirectory)
                    {

                        DataSourceFileItem item = new DataSourceFileItem()
                        {
                            fileName = _curContext.CurDataMgr.GetFullPath(isSDCard, file.Path) + (file.IsDirectory ? "/" : ""),
                            fileRoot = FilePathHelper.GetDirectoryName(filterModels[i].Path),
                            fileSize = file.Size
                        };

                        if (type == SFModelType.PictureType)
                        {
                            if (MediaHelper.IsImage(file.Path))
                            {
                                files.Add(item);
                            }
                        }
                        else if (type == SFModelType.AudioType)
                        {
                            // Audio downloads leave out .asf files, whatever their case, even when
                            // MediaHelper counts them as audio.
                            if (MediaHelper.IsAudio(file.Path)&&FilePathHelper.GetExtension(file.Path).ToLower()!=".asf")
                            {
                                files.Add(item);
                            }
                        }
                        else if (type == SFModelType.VideoType)
                        {
                            if (MediaHelper.IsVideo(file.Path))
                            {
                                files.Add(item);
                            }
                        }
                        else
                        {
                            // Non-media types take every listed entry, including subfolders.
                            files.Add(item);//file
                        }
                    }
                }
            }

            return files;
        }

        /// <summary>
        /// Requests a listing of dirPath to maxDepth levels and converts the reply. It returns an
        /// empty list if no reply is held or the held reply is for another folder.
        /// </summary>
        public List<SFFileShowModel> GetDirFiles(String dirPath, uint maxDepth)
        {
            this._curContext.CurRemoteClient.RequestDirFileDataInfo(dirPath, maxDepth);
            // The folder check compares the strings exactly. If a listing for a different path is
            // held, for example from an earlier request, it is rejected instead of being returned.
            if (_curContext.CurDataMgr.FileData != null && dirPath == _curContext.CurDataMgr.FileData.Dir.Path)
            {
                List<SFFileShowModel> fileShowModels = new List<SFFileShowModel>();
                foreach (var item in _curContext.CurDataMgr.FileData.FileList)
                {
                    // Skips everything under the folder's "thumbs" subfolder. For "/DCIM" or
                    // "/DCIM/", entries starting with "/DCIM/thumbs/" are left out.
                    if (item.Path.StartsWith(dirPath.TrimEnd('/') + "/thumbs/"))
                    {
                        continue;
                    }
                    var file = SSPFile_SFFileShowModel(item);
                    fileShowModels.Add(file);
                }
                return fileShowModels;
            }
            else
            {
                return new List<SFFileShowModel>();
            }
        }

        /// <summary>
        /// The result depends only on the exist response held after the request is made. The method
        /// takes no timeout and does no error handling of its own.
        /// </summary>
        internal bool FileExistOnDevice(string filePath)
        {
            this._curContext.CurRemoteClient.RequestFileExistInfo(filePath);
            return _curContext.CurDataMgr.FileExistResponse.Exist;
        }

        /// <summary>
        /// Lists the target's parent folder one level deep and passes the bare names found there to
        /// FilePathHelper. This lets the helper choose a name that does not collide with an
        /// existing file.
        /// </summary>
        internal string GetNewFileNameOnDevice(string strFilePath)
        {
            string directoryPath = FilePathHelper.GetDirectoryName(strFilePath);
            var fileLst = GetDirFiles(directoryPath, 1);
            List<string> fileNames = new List<string>();
            foreach (var file in fileLst)
            {
                fileNames.Add(FilePathHelper.GetFileName(file.Path));
            }
            return FilePathHelper.GetNewFileNameFromList(strFilePath, fileNames);
        }

        /// <summary>
        /// Converts a device file record into a display model. Paths are made relative to the root
        /// or SD card folder, and the model type and system flags are set from where the file
        /// lives.
        /// </summary>
        internal SFFileShowModel SSPFile_SFFileShowModel(ixdezo.SSPFile item)
        {
            // Directories get the fixed type "inode/directory". Files get their extension, which
            // also chooses the icon.
            var mimeType = item.IsDirectory ? ("inode/directory") : FilePathHelper.GetExtension(item.Path);
            SFFileShowModel file = new SFFileShowModel
            {
                Path = item.Path.Replace("/dirroot", "/"),
                Id = (int)item.Id,
                IsDirectory = item.IsDirectory,
                Name = FilePathHelper.GetFileName(item.Path),
                Size = (long)(item.IsDirectory ? 0 : item.FileSize),
                CreatedDate = DateTimeHelper.GetDateTimeFromSeconds(item.CreatedTimestamp),
                ModifiedDate = DateTimeHelper.GetDateTimeFromSeconds(item.ModifiedTimestamp),
                Mime_type = mimeType,
                IconPath = MediaHelper.GetIconPath(mimeType, item.IsDirectory),
            };
            // A zero creation time means none was given, so the modified date is shown in its
            // place.
            if (item.CreatedTimestamp == 0)
            {
                file.CreatedDate = file.ModifiedDate;
            }
            if (file.Path.StartsWith(_curContext.CurDataMgr.RootDir))
            {
                // DownloadDir is tested only inside the RootDir branch, so a path counts as a
                // download only if it also starts with RootDir.
                if (file.Path.StartsWith(_curContext.CurDataMgr.DownloadDir))
                {
                    file.ModelType = Core.Enum.SFModelType.DownloadType;
                }
                else
                {
                    file.ModelType = Core.Enum.SFModelType.FileType;
                }
                string fileName = file.Path.ToLower();
                // Marks RootDir's "data" folder and everything below it as system files that
                // cannot be renamed. The path is lowercased before the comparison.
                if (fileName == _curContext.CurDataMgr.RootDir + "/data" || fileName.StartsWith(_curContext.CurDataMgr.RootDir + "/data/"))
                {
                    file.IsSystemFile = true;
                    file.IsNoRename = true;
                }

                // Removes the root prefix. With RootDir "/root", the path "/root/Music/a.mp3"
                // becomes "/Music/a.mp3", which is the relative form GetFullPath later expands
                // again.
                file.Path = file.Path.Substring(_curContext.CurDataMgr.RootDir.Length);
            }
            else if (file.Path.StartsWith(_curContext.CurDataMgr.SDCardDir))
            {
                // SD card entries have their prefix removed in the same way. Paths under neither
                // root keep their full path and their default model type.
                file.IsFromSDCard = true;
                file.ModelType = Core.Enum.SFModelType.SDCardType;
                file.Path = file.Path.Substring(_curContext.CurDataMgr.SDCardDir.Length);
                
            }
            return file;
        }
    }
}
