/*
 * Base for transfers between the PC and a device; subclasses supply Op, Run and Stop. Progress
 * flows from handlers built by CreateNewProgress into the shared _progressArgs, and a background
 * loop started by StartFileTransferProgressReport pushes that object to ProgressCallback every 500
 * ms. Conflict prompts and the large Wi-Fi transfer prompt share one AutoResetEvent. The task
 * raises a callback and blocks on the event. The responder must write
 * CurFileTransferConflictDecesion or CanFileOverSizeResult before calling Set on
 * CurDeceisionEvent, because the waiting thread reads that value as soon as it wakes.
 * StopFileOperation and Done both cancel the token, which ends the reporting loop.
 */
using IxdaLia.Communicator.Common;
using IxdaLia.Communicator.SSPRequestOperations;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.File;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace IxdaLia.Communicator.SFFileOperation
{
    /// <summary>
    /// Holds state and helpers common to every file operation; concrete subclasses decide how the
    /// transfer itself runs through Op.
    /// </summary>
    abstract class SFFileOperationTask
    {
        /// <summary>
        /// Category set through Type; GetDownloadFileItems takes its own type argument rather than
        /// reading this field.
        /// </summary>
        protected SFModelType _type;
        protected bool isSync;
        protected String checkSum;
        protected SFClientContext _curContext;

        /// <summary>
        /// Byte and file totals copied into _progressArgs when reporting starts; a _totalSize of 0
        /// prevents the reporting loop from starting.
        /// </summary>
        protected long _totalSize;
        protected int _totalFilesCount;

        /// <summary>
        /// Single progress object shared by the reporting loop and any handler created with it, so
        /// writes from the transfer are picked up on the next 500 ms tick.
        /// </summary>
        protected ProgressArgs _progressArgs;

        /// <summary>
        /// Once cancelled it stays cancelled, which makes later StopFileOperation calls do nothing
        /// and ends FileTransferProgressReportThread.
        /// </summary>
        protected CancellationTokenSource _cts;

        /// <summary>
        /// Starts unsignalled and resets after each wait, so one Set releases exactly one blocked
        /// FileOperationDecisionRequire or CanFileOverSize call.
        /// </summary>
        protected AutoResetEvent _curDeceisionEvent;

        /// <summary>
        /// Answer to the oversize prompt; it is read right after the event is signalled, so it must
        /// be written before Set.
        /// </summary>
        private bool _canFileOverSizeResult = false;

        public Action<ProgressArgs> ProgressCallback;

        public Action<String> ConflictDecisionRequiredCallback;

        /// <summary>
        /// Raised by CanFileOverSize when a Wi-Fi transfer exceeds the size threshold and the
        /// no-tip setting is off.
        /// </summary>
        public Action CanFileOverSizeCallback;

        private bool _overWriteAll;

        private UserDecision _ud;

        /// <summary>
        /// Returned to the thread waiting in FileOperationDecisionRequire once the event is set.
        /// </summary>
        private UserDecision _curFileTransferConflictDecesion;

        internal abstract SSPRequestOperationBase Op { get; }

        public abstract bool Run(bool displayProgress = true);
        public abstract void Stop();

        public SFFileOperationTask()
        {
            // The token, event and progress object exist from construction, so the helpers below
            // can use them before Run.
            _cts = new CancellationTokenSource();
            _curDeceisionEvent = new AutoResetEvent(false);
            _progressArgs = new ProgressArgs();
        }

        /// <summary>
        /// Lets the party answering a prompt signal the waiting thread; after StopFileOperation
        /// this returns null because that method clears the field.
        /// </summary>
        public AutoResetEvent CurDeceisionEvent { get { return _curDeceisionEvent; } }

        internal bool CanFileOverSizeResult
        {
            get
            {
                return _canFileOverSizeResult;
            }

            set
            {
                _canFileOverSizeResult = value;
            }
        }

        public SFClientContext CurContext { set { _curContext = value; } }
        public SFModelType Type { set { _type = value; } }

        /// <summary>
        /// whether Sync mode the operation is in
        /// </summary>
        public bool IsSync { get { return isSync; } set { isSync = value; } }
        /// <summary>
        /// in sync mode, indicate if users choose overwrite all conflict file
        /// </summary>
        public bool OverWriteAll { get { return _overWriteAll; } set { _overWriteAll = value; } }

        public String CheckSum { set { checkSum = value; } }

        /// <summary>
        /// in sync mode, indicate the last conflict file overwrite decision users made
        /// </summary>
        public UserDecision UD { get { return _ud; } set { _ud = value; } }

        public ProgressArgs CurProgressArgs { get { return _progressArgs; } }

        public UserDecision CurFileTransferConflictDecesion
        {
            get
            {
                return _curFileTransferConflictDecesion;
            }

            set
            {
                _curFileTransferConflictDecesion = value;
            }
        }

        /// <summary>
        /// open a parallel progress report thread to make sure progress send to client
        /// </summary>
        public void StartFileTransferProgressReport()
        {
            // Without a callback there is no one to report to, and with no bytes to transfer the
            // loop would end at once, so no thread is started.
            if (ProgressCallback == null || _totalSize == 0)
            {
                return;
            }

            _progressArgs.TotalSize = _totalSize;
            _progressArgs.TotalFilesCount = _totalFilesCount;
            if (ProgressCallback != null)
            {
                // Sends an initial report right away instead of waiting for the first 500 ms tick
                // of the loop.
                ProgressCallback(_progressArgs);
            }
            // Runs the loop on the thread pool and returns at once; the loop lives until
            // cancellation or completion.
            Task.Run(() => FileTransferProgressReportThread());
        }

        protected void StopFileOperation()
        {
            // Guard that makes a second stop a no-op, because the token is already cancelled after
            // the first.
            if (!_cts.IsCancellationRequested)
            {
                _cts.Cancel();
                // Op may be null, so the conditional call skips Done in that case.
                Op?.Done();
                // Reports a zeroed total to the callback as the final progress update of a stopped
                // operation.
                _progressArgs.TotalSize = 0;
                if (ProgressCallback != null)
                {
                    ProgressCallback(_progressArgs);
                }
                if (_curDeceisionEvent != null)
                {
                    try
                    {
                        // Set wakes any thread blocked on a prompt; WaitOne then returns true and
                        // that thread reads the current decision. The field is cleared before
                        // Close, so later FileOperationDecisionRequire calls throw on null, are
                        // caught, and return UDStop. Errors here are swallowed.
                        _curDeceisionEvent.Set();
                        var temAutoResetEvent = _curDeceisionEvent;
                        _curDeceisionEvent = null;
                        temAutoResetEvent.Close();
                        temAutoResetEvent.Dispose();
                    }
                    catch
                    {
                    }
                }
                Log.Message("[SFFileOperationTask]: StopFileOperation");
            }

        }

        /// <summary>
        /// create and return a new progress object which will receive a ProgressArgs update trigger
        /// </summary>
        /// <param name="text">text info show when do operation</param>
        /// <param name="progressArgs">indicate which instance of ProgressArgs should be updated</param>
        /// <param name="pastSize">size already transferred before this progress starts</param>
        /// <param name="totalSize">indicate the whole file size</param>
        /// <param name="totalFilesCount">indicate the total file file count</param>
        /// <param name="orientation">image orientaion , need to rotate image when image transfer finish</param>
        /// <param name="dest">indicate the dest file , only used when need to rotate image</param>
        /// <param name="begin">indicate when transfer begin , used for caculate speed</param>
        /// <param name="showConflictTime">indicate the time user reading decision info , used to calculate speed</param>
        /// <returns></returns>
        public Progress<ProgressArgs> CreateNewProgress(string text, ProgressArgs progressArgs, long pastSize = 0, long totalSize = 0, int totalFilesCount = 0, uint orientation = 0, string dest = "", DateTime begin = default(DateTime), TimeSpan showConflictTime = default(TimeSpan))
        {
            // Returns null when no ProgressArgs is given, so callers must handle a null progress.
            Progress<ProgressArgs> newProgress = null;
            if (progressArgs != null)
            {
                newProgress = new Progress<ProgressArgs>();
                long curCount = 0, oldCount = 0;
                newProgress.ProgressChanged += (s, e) =>
                {
                    // When a transfer reaches 100 percent, an image with a nonzero orientation is
                    // rotated in place, but only on Windows 7 or Vista; rotation failures are
                    // ignored.
                    if (e.Percentage >= 100 && orientation > 0 && Utils.IsWin7OrVista() && MediaHelper.IsImage(dest))
                    {
                        try
                        {
                            MediaHelper.RotateAndSaveImage(dest, orientation);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The lambda captures the parameter, so a total taken from the first report
                    // replaces 0 for all later reports of this progress.
                    if (totalSize == 0)
                    {
                        totalSize = e.TotalSize;
                    }
                    // Percentage is relative to the whole transfer: with pastSize 40, CurrentSize
                    // 10 and totalSize 200 it is (40 + 10) * 100 / 200 = 25. A totalSize still 0
                    // after the fallback above has nothing to transfer and reports 100.
                    progressArgs.Percentage = totalSize == 0 ? 100 : (int)((pastSize + e.CurrentSize) * 100 / totalSize);
                    progressArgs.Text = text;
                    progressArgs.TotalSize = totalSize;
                    progressArgs.CurrentSize = pastSize + e.CurrentSize;
                    progressArgs.TotalFilesCount = totalFilesCount;

                    // Elapsed time excludes time the user spent on conflict prompts. Example:
                    // begin 10 s ago, showConflictTime 4 s, CurrentSize 600000 gives 600000 / 6 =
                    // 100000 bytes per second.
                    var timeSpan = DateTime.Now - begin - showConflictTime;
                    if (timeSpan.TotalSeconds > 0)
                    {
                        progressArgs.SpeedPerSecond = (int)(progressArgs.CurrentSize / timeSpan.TotalSeconds);
                    }
                    else if (timeSpan.TotalMilliseconds > 0)
                    {
                        progressArgs.SpeedPerSecond = (int)(progressArgs.CurrentSize * 1000 / (timeSpan.Milliseconds));
                    }

                    var totalMs = (long)timeSpan.TotalMilliseconds;
                    curCount = totalMs / 500;
                    if (curCount > oldCount)
                    {
                        oldCount = curCount;
                    }
                };
            }
            return newProgress;
        }

        /// <summary>
        /// according the selected item , get all download file items
        /// </summary>
        /// <param name="type"></param>
        /// <param name="devPath"></param>
        /// <param name="pcPath"></param>
        /// <returns></returns>
        internal List<DataSourceFileItem> GetDownloadFileItems(SFModelType type, List<BaseModel> devPath, string pcPath)
        {
            string tmpStr = "";
            // Copies each model so that trimming and rewriting Path below leaves the caller's list
            // unchanged. The destination folder loses trailing dots, then trailing whitespace, so
            // "Photos .." becomes "Photos".
            List<BaseModel> devPathModelList = new List<BaseModel>();
            foreach (BaseModel baseModel in devPath)
            {
                BaseModel tmpBaseModel = new BaseModel()
                {
                    Id = baseModel.Id,
                    IsDirectory = baseModel.IsDirectory,
                    IsSystemFile = baseModel.IsSystemFile,
                    Mime_type = FilePathHelper.GetExtension(baseModel.Path),
                    Name = baseModel.Name,
                    Path = baseModel.Path,
                    Size = baseModel.Size,
                    Orientation = baseModel.Orientation,
                    DestFolderWhenDownload = baseModel.DestFolderWhenDownload == null ? null : baseModel.DestFolderWhenDownload.TrimEnd(new char[] { '.' }).TrimEnd(),
                    ModifiedDateUtc = baseModel.ModifiedDateUtc,
                    CreatedDate = baseModel.CreatedDate
                };
                devPathModelList.Add(tmpBaseModel);
                tmpStr += tmpBaseModel.Path + ";";
            }

            // A pcPath ending in a backslash is treated as a folder and created if it is missing.
            if (pcPath.EndsWith("\\") && !Directory.Exists(pcPath))
            {
                Directory.CreateDirectory(pcPath);
            }
            List<DataSourceFileItem> downloadFileItems = new List<DataSourceFileItem>();
            for (int i = 0; i < devPathModelList.Count; i++)
            {
                // Trailing slashes are removed so GetDirectoryName yields the parent rather than
                // the item itself.
                devPathModelList[i].Path = devPathModelList[i].Path.TrimEnd('/');
                if (!devPathModelList[i].IsDirectory)
                {
                    var tem = devPathModelList[i].Path;
                    // For file, phone and SD card types the stored path is resolved to a full
                    // device path; other types use the path as stored.
                    if (type == SFModelType.FileType || type == SFModelType.Phone || type == SFModelType.SDCardType)
                    {
                        tem = _curContext.CurDataMgr.GetFullPath(type ==
                                                                                            SFModelType.SDCardType, devPathModelList[i]
                                                                                                               .Path);
                    }
                    DataSourceFileItem item = new DataSourceFileItem()
                    {
                        fileName = tem,
                        fileRoot = FilePathHelper.GetDirectoryName(tem),
                        fileSize = devPathModelList[i].Size,
                        destFolder = devPathModelList[i].DestFolderWhenDownload,
                        orientation = devPathModelList[i].Orientation,
                        modifiedDateUtc = devPathModelList[i].ModifiedDateUtc,
                        createDate = devPathModelList[i].CreatedDate
                    };
                    downloadFileItems.Add(item);
                }
                else
                {
                    List<SFFileShowModel> files = null;
                    bool isSdCardFile = false;
                    if (type == SFModelType.FileType || type == SFModelType.Phone || type == SFModelType.SDCardType)
                    {
                        isSdCardFile = type == SFModelType.SDCardType;
                        // The folder path is replaced with its full form before listing, so
                        // fileRoot below is taken from the resolved path.
                        devPathModelList[i].Path = _curContext.CurDataMgr.GetFullPath(isSdCardFile, devPathModelList[i].Path);
                        files = _curContext.CurOperater.GetDirFiles(devPathModelList[i].Path, uint.MaxValue);
                    }
                    else
                    {
                        // For media types, a folder outside the data manager's RootDir is treated
                        // as SD card content when resolving its files' paths.
                        if (!devPathModelList[i].Path.StartsWith(_curContext.CurDataMgr.RootDir))
                        {
                            isSdCardFile = true;
                        }
                        // File-like types list with uint.MaxValue as the second argument and media
                        // types with 1.
                        files = _curContext.CurOperater.GetDirFiles(devPathModelList[i].Path, 1u);
                    }

                    foreach (SFFileShowModel file in files)
                    {
                        // Entries that are directories get a trailing backslash. fileRoot is the
                        // parent of the selected folder for every entry found under it.
                        DataSourceFileItem item = new DataSourceFileItem()
                        {
                            fileName = _curContext.CurDataMgr.GetFullPath(isSdCardFile, file.Path) + (file.IsDirectory ? "\\" : ""),
                            fileRoot = FilePathHelper.GetDirectoryName(devPathModelList[i].Path),
                            fileSize = file.Size,
                            createDate = file.CreatedDate
                        };
                        // Media types keep only matching files, and audio also drops .m3u
                        // playlists; every other type keeps all entries, directories included.
                        if (type == SFModelType.PictureType)
                        {
                            if (MediaHelper.IsImage(file.Path))
                            {
                                downloadFileItems.Add(item);
                            }
                        }
                        else if (type == SFModelType.AudioType)
                        {
                            if (MediaHelper.IsAudio(file.Path) && FilePathHelper.GetExtension(file.Path).ToLower() != ".m3u")
                            {
                                downloadFileItems.Add(item);
                            }
                        }
                        else if (type == SFModelType.VideoType)
                        {
                            if (MediaHelper.IsVideo(file.Path))
                            {
                                downloadFileItems.Add(item);
                            }
                        }
                        else
                        {
                            downloadFileItems.Add(item);
                        }
                    }
                }
            }
            return downloadFileItems;
        }

        /// <summary>
        /// calculate the decision current file operation should take
        /// </summary>
        /// <param name="isSync">indicate whether this option is a syn option , if yes and no one is asked, overwrite all directly</param>
        /// <param name="src">sorucce file</param>
        /// <param name="dest">dest file</param>
        /// <param name="lastUserDecision">the last cause user decision</param>
        /// <param name="isDownload"> indicate us whether we need to determine wether file exist of pc file system or on the device file system</param>
        /// <returns></returns>
        internal UserDecision HandleConflictFile(bool isSync, string src, string dest, UserDecision lastUserDecision, bool isDownload)
        {
            // A sync run with no one to ask overwrites everything without even checking whether
            // the target exists.
            if (isSync && ConflictDecisionRequiredCallback == null)
            {
                return UserDecision.UDOverriteApplyAll;
            }

            // A download checks the PC file system for dest; an upload asks the device whether
            // dest exists.
            if (isDownload ? File.Exists(dest) : _curContext.CurOperater.FileExistOnDevice(dest))
            {
                // An earlier apply-all choice answers every later conflict without prompting
                // again.
                if (lastUserDecision == UserDecision.UDKeepBothApplyAll || lastUserDecision == UserDecision.UDOverriteApplyAll || lastUserDecision == UserDecision.UDSkipApplyAll)
                {
                    return lastUserDecision;
                }

                // The prompt names the PC-side file: dest when downloading, src when uploading.
                string checkFullPath = isDownload ? dest : src;
                return FileOperationDecisionRequire(checkFullPath);
            }
            // No existing target means no conflict, so a plain overwrite is returned.
            return UserDecision.UDOverrite;
        }

        /// <summary>
        /// raise a callback to screen , let ui take care of file conflict
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        internal UserDecision FileOperationDecisionRequire(string fileName)
        {
            try
            {
                // The callback is optional, but the wait below still happens, so without it the
                // call blocks until something else sets the event, such as StopFileOperation.
                if (ConflictDecisionRequiredCallback != null)
                {
                    ConflictDecisionRequiredCallback(fileName);
                }
                Log.Message("[File Conflict Decision Require]");

                // WaitOne has no timeout and returns true once signalled; any exception, including
                // a null or disposed event after stopping, falls through to UDStop.
                if (_curDeceisionEvent.WaitOne())
                {
                    return CurFileTransferConflictDecesion;
                }
            }
            catch (Exception exc)
            {
                Log.Message(string.Format("[File Conflict Decesion Require],occur Exception:{0}", exc.ToString()));
            }
            
            return UserDecision.UDStop;
        }

        public bool CanFileOverSize(long totalSize)
        {
            // Only Wi-Fi connections are limited; every other connection type is allowed without
            // asking.
            if(_curContext.CurDataMgr.PhoneInfo.ConnectionType != ConnectionTypeEnum.WIFI)
            {
                return true;
            }

            // The threshold is 300,000,000 bytes, so a total of exactly that size passes without a
            // prompt.
            if (totalSize > 300 * 1000 * 1000)
            {
                try
                {
                    // A stored setting of TRUE for the no-tip key skips the prompt and allows the
                    // transfer.
                    if(SFAppSettings.GetGeneralSettingByKey(SFAppSettingKeys.WIFI_FILESIZE_NOTIP.ToString()).Equals(SFAppSettingValues.TRUE.ToString()))
                    {
                        return true;
                    }

                    try
                    {
                        // Raises the prompt, blocks until the event is set, then returns the
                        // stored answer. With no callback, or on any exception, the method falls
                        // through and allows the transfer.
                        if (CanFileOverSizeCallback != null)
                        {
                            CanFileOverSizeCallback();
                            _curDeceisionEvent.WaitOne();
                            return CanFileOverSizeResult;
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.Message(string.Format("[File ConSize Try Exc] :{0}", exc.ToString()));
                    }
                }
                catch (Exception exc)
                {
                    Log.Message("[File Conflict Decesion Require]:" + exc.ToString());
                }
            }
            return true;
        }

        public void Done()
        {
            
            // Cancelling ends the reporting loop; CurrentSize is set to TotalSize so the final
            // callback shows the operation as complete.
            _cts.Cancel();
            _progressArgs.CurrentSize = _progressArgs.TotalSize;
            if (ProgressCallback != null)
            {
                ProgressCallback(_progressArgs);
            }
            if (_curDeceisionEvent != null)
            {
                // The event is closed here, so any later prompt wait on it throws and is caught by
                // the prompt methods.
                _curDeceisionEvent.Close();
                _curDeceisionEvent.Dispose();
            }
            Log.Message("[SFFileOperationTask ] operation Done");
        }

        void FileTransferProgressReportThread()
        {
            // Reports every 500 ms until the token is cancelled, CurrentSize reaches _totalSize,
            // or the callback throws.
            while (!this._cts.Token.IsCancellationRequested)
            {
                try
                {
                    if (ProgressCallback != null)
                    {
                        ProgressCallback(_progressArgs);
                    }
                    if (_progressArgs.CurrentSize >= _totalSize)
                    {
                        break;
                    }
                }
                catch
                {
                    break;
                }
                Thread.Sleep(500);
            }
        }

    }
}
