using FileSyncActions;
using FileSyncPlanning;
using FileSyncQueuing;
using IxdaLia.Communicator.Sync;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;
using IxdaLia.FileSync.Common;
using IxdaLia.FileSync.DB;
using IxdaLia.Infrastructure;
using Newtonsoft.Json;
using StarredFileSync;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace IxdaLia.FileSync.Sync
{
    /// <summary>
    /// Holds all sync state for the single device whose UUID is passed to the constructor. Its
    /// fields are touched from the auto-sync task, the planning task, the queue-draining loop and
    /// proxy callbacks.
    /// </summary>
    public class FileSyncContext : IDisposable
    {
        public event System.Action<string> FirstPhoneConnected;

        /// <summary>
        /// Last status passed through ReportProgress, except that AutoSyncWithDelay sets Delay
        /// directly. StartSync, IsSummaryStatus and UpdateFileProperty all read it.
        /// </summary>
        FileSyncStatus mStatus;
        PhoneOperator mOperator;
        /// <summary>
        /// Filled by PushActions and drained by HandleSyncAction. Its empty handler calls
        /// SyncTaskQueue_AllCompleted.
        /// </summary>
        FileSyncActionQueue mSyncTaskQueue;
        /// <summary>
        /// Per-device record read at the start of every pass and handed to the phone list request.
        /// It is emptied when the stored AppVersion is 0.
        /// </summary>
        FileSnapshot mSnapshot;
        LocalSyncSetting mSetting;
        SFSyncDbContext mLocalDB;

        ActionExecutor mExecutor;
        List<FileSyncResult> mResultBuffer = new List<FileSyncResult>();
        SyncController mController;

        FileSyncProxy mFileSyncProxy;
        string mDeivceUUID;
        string mPhoneId;
        string mDeviceName;

        /// <summary>
        /// Stays true until the first queue-empty completion turns realtime monitoring on. It is
        /// set back to true after every successful phone list fetch and to false by CancelSync.
        /// </summary>
        bool mFirstConnected = true;
        /// <summary>
        /// Once true, ReportProgress drops every report until InternalFileSyncTask resets the flag
        /// at the start of a new pass.
        /// </summary>
        bool mIsSyncTaskExit = false;
        /// <summary>
        /// Recreated by every StartSync call and cancelled by StopWatching. The planning pass polls
        /// it between its steps.
        /// </summary>
        CancellationTokenSource mCancelToken = null;
        /// <summary>
        /// Fixed id sent with every progress report and passed to the proxy's CancelTask. It is
        /// separate from the per-pass id that InternalFileSyncTask gets from NativeAPI.
        /// </summary>
        string mSyncTaskId = "FileSyncTask";

        /// <summary>
        /// Count, completed count and byte size accumulate over every PushActions call in a batch.
        /// SyncTaskQueue_AllCompleted resets them to zero.
        /// </summary>
        int mFileSyncCount = 0;
        int mCompleted = 0;
        long mFileSyncSize = 0;
        /// <summary>
        /// DateTime.MinValue marks that no batch has been pushed since the last completion.
        /// </summary>
        DateTime mSyncStartTime;

        /// <summary>
        /// Ensures MonitInitWithDelay starts the draining loop only once per instance. Nothing
        /// resets it.
        /// </summary>
        bool mIsStarted = false;

        /// <summary>
        /// Task sync item
        /// </summary>
        FileSyncAction mTaskItem = null;

        /// <summary>
        /// Changes collected while suspended. RecoverySync pushes them as one batch under
        /// mSuspendLock.
        /// </summary>
        List<FileSyncAction> mSuspendActions = new List<FileSyncAction>();
        bool mIsSuspend = false;
        object mSuspendLock = new object();

        /// <summary>
        /// Star and rotation updates deferred while a pass is Preparing or Transferring. They are
        /// sent when the queue next empties.
        /// </summary>
        Queue<FileItem> mExtItemBuffer = new Queue<FileItem>();
        object mExtItemLock = new object();

        public string DeivceUUID
        {
            get
            {
                return mDeivceUUID;
            }
        }

        public string DeviceName
        {
            get
            {
                return mDeviceName;
            }
        }

        public FileSyncStatus Status
        {
            get { return mStatus; }
        }

        public LocalSyncSetting LocalSetting { get { return mSetting; } }

        public FileSnapshot SnapShot { get { return mSnapshot; } }

        public string PhoneId { get { return mPhoneId; } }

        /// <summary>
        /// The order matters: the device name and the operator come from the proxy, the operator
        /// supplies the phone id that names the database, and both the snapshot and the settings
        /// read that database.
        /// </summary>
        public FileSyncContext(string deviceUUID, SyncController controller, string dbName)
        {
            mDeivceUUID = deviceUUID;
            mController = controller;
            mFileSyncProxy = new FileSyncProxy(deviceUUID);
            mDeviceName = mFileSyncProxy.DeviceName;

            mOperator = new PhoneOperator(mFileSyncProxy);

            mPhoneId = mOperator.GetDeviceId;
            mLocalDB = new SFSyncDbContext(mPhoneId, dbName);
            mSnapshot = new FileSnapshot(mLocalDB);

            mSetting = new LocalSyncSetting(mLocalDB);

            // A stored AppVersion of 0 clears every snapshot entry, so the next pass is planned
            // without any remembered file state. After the write below, the stored value is no
            // longer 0.
            if (mSetting.AppVersion == 0)
            {
                //will clean file snapshot database
                mSnapshot.CleanAll();
            }

            //14  应用版本更新时，需要加+1
            mSetting.AppVersion = 14;

            mExecutor = new ActionExecutor(mOperator, mSnapshot);
            // Phone change notifications reach FileSyncProxy_FileSyncUpdate from now on. They are
            // dropped until the status reaches Preparing, Transferring or Completed.
            mFileSyncProxy.FileSyncUpdate += FileSyncProxy_FileSyncUpdate;
            Log.Message("[FileSync] IsSupportStarAndRatation = " + mFileSyncProxy.IsSupportStarAndRatation.ToString());
            // Runs on a pool thread so the constructor returns at once. When auto sync is on, that
            // method waits ten seconds before calling StartSync.
            Task.Run(new Action(AutoSyncWithDelay));

            mSyncTaskQueue = new FileSyncActionQueue();
            // Completion bookkeeping runs every time the queue drains, both after a full pass and
            // after realtime batches.
            mSyncTaskQueue.AddQueueEmptyHandler(new EventHandler(SyncTaskQueue_AllCompleted));
        }

        /// <summary>
        /// Push file sync actions.
        /// </summary>
        /// <param name="actions"></param>
        public void PushActions(List<FileSyncAction> actions)
        {

            // Estimates bytes per action. Non-upload actions use the phone file's size, falling
            // back to the local size when the phone reports zero or less. Uploads use the local
            // size. For example, a download with remote size 0 and local size 2048 counts as 2048.
            // The float sum is truncated to long below.
            float totaltSize = actions.Sum((s) => 
            {
                if (s.Type != FileSyncActionType.Upload)
                {
                   return  s.RemoteFile.file.Size<=0 ? (float)s.LocalFile.file.Size : (float)s.RemoteFile.file.Size;
                }
                else
                {
                   return (float)s.LocalFile.file.Size;
                }
            });


            Log.Message("[FileSyncContext] Push file sync actions count = " + actions.Count + " size: " + (long)totaltSize);

            // The draining loop may start executing these actions before the counters below are
            // updated.
            mSyncTaskQueue.EnqueueActions(actions);

            mFileSyncSize += (long)totaltSize;
            mFileSyncCount += actions.Count;

            // Reports Transferring, with Total set to this batch's count, only when not already
            // transferring. Later per-action reports use the accumulated mFileSyncCount. For
            // example, pushing 5 reports Total 5; pushing 3 more while transferring reports
            // nothing here, and the next executed action reports Total 8.
            if (mStatus != FileSyncStatus.Transferring)
            {
                ReportProgress(new FileSyncProgress()
                {
                    Status = FileSyncStatus.Transferring,
                    Total = actions.Count,
                    Completed = 0,
                });
            }

            // Set only by the first push after a completion, so the speed computed in
            // SyncTaskQueue_AllCompleted covers the whole batch.
            if (mSyncStartTime == DateTime.MinValue)
            {
                mSyncStartTime = DateTime.Now;
            }
        }


        /// <summary>
        /// Report progress to controller.
        /// </summary>
        /// <param name="progress"></param>
        protected void ReportProgress(FileSyncProgress progress)
        {
            // After a pass has exited through cancellation, a failed list fetch or a lack of disk
            // space, reports and status changes are dropped. mStatus therefore keeps its last
            // reported value.
            if (mIsSyncTaskExit)
            {
                return;
            }

            // TotalSize is always overwritten with the accumulated batch size, so callers never
            // set it.
            progress.TotalSize = mFileSyncSize;

            // Progress objects built with only an ErrorCode carry the default FileSyncStatus
            // value, and that value is stored here too.
            mStatus = progress.Status;

            Log.Message("[FileSync] mController Report progress. completed = {0} , total = {1}  status = {2}", progress.Completed, progress.Total, mStatus);
            mController.ReportProgress(progress, mDeivceUUID, mSyncTaskId);
        }


        /// <summary>
        /// Cancel sync.
        /// </summary>
        public void CancelSync()
        {
            Log.Message("[FileSync] (cancel 1) mCancelToken.Cancel();");
            // Keeps the next queue-empty event from turning realtime monitoring back on.
            mFirstConnected = false;

            // Steps in order: monitoring off, token cancelled, queue cleared, proxy task
            // cancelled, pause, report None, then mark exited. The None report has to come before
            // mIsSyncTaskExit is set, because ReportProgress drops everything afterwards.
            SetIsRealtimeSync(false);
            Log.Message("[FileSync] (cancel 2) StopWatching Phone Folder();");

            StopWatching();
            Log.Message("[FileSync] (cancel 3) mBuffer.Dispose()");

            mSyncTaskQueue.Clear();
            Log.Message("[FileSync] (cancel 4) mFileSyncProxy.CancelTask");
            
            mFileSyncProxy.CancelTask(mSyncTaskId);

            //waite for exit
            Thread.Sleep(1100);

            Log.Message("[FileSync] (cancel 5) ReportProgress(new FileSyncProgress() { Status = FileSyncStatus.None, });");
            ReportProgress(new FileSyncProgress()
            {
                Status = FileSyncStatus.None,
            });
            // From here on every report is ignored until InternalFileSyncTask starts another pass.
            mIsSyncTaskExit = true;
        }




        /// <summary>
        /// Dispose 
        /// </summary>
        public void Dispose()
        {
            // Pending work is stopped and the queue cleared before the database and the queue are
            // disposed.
            StopWatching();

            mSyncTaskQueue.Clear();
            mFileSyncProxy.CancelTask(mSyncTaskId);

            Log.Message("[FileSyncContext] Dispose");

            if (mLocalDB != null)
            {
                mLocalDB.Dispose();
            }


            if (mSyncTaskQueue != null)
            {
                mSyncTaskQueue.Dispose();
            }

        }


        /// <summary>
        /// Start file sync task.
        /// </summary>
        public void StartSync()
        {
            // The token is created before the status check. StopWatching cancels whichever token
            // was created last.
            mCancelToken = new CancellationTokenSource();
            // Completed counts as running because the draining loop keeps serving realtime changes
            // after the first pass. Statuses such as None, Delay or Abort let a new pass start.
            if (mStatus == FileSyncStatus.Transferring
                || mStatus == FileSyncStatus.Preparing
                || mStatus == FileSyncStatus.Completed)
            {
                Log.Message("[FileSyncContext] Task is running so it will not start again .");
                return;
            }

            // The token passed to StartNew only prevents the task from starting if it is already
            // cancelled. Once running, the pass polls IsCancellationRequested itself.
            Task.Factory.StartNew(new Action(InternalFileSyncTask), mCancelToken.Token);
        }

        /// <summary>
        /// Set is realtime sync or not.
        /// </summary>
        public bool SetIsRealtimeSync(bool isRealtime)
        {
            Log.Message("[FileSyncContext] Set isrealtime sync. flag = " + isRealtime.ToString());
            // The result of ChangeFileSyncMonitorSetting is not checked, so the method returns
            // true in both branches.
            if (isRealtime)
            {
                mOperator.ChangeFileSyncMonitorSetting(true);
            }
            else
            {
                mOperator.ChangeFileSyncMonitorSetting(false);
            }

            return true;
        }

        /// <summary>
        /// Starts the queue-draining loop on the first call, with no wait. Later calls, including
        /// those from later passes, only log.
        /// </summary>
        void MonitInitWithDelay()
        {

            if (!mIsStarted)
            {
                mIsStarted = true;

            }
            else
            {
                Log.Message("[FileSync] Monit is already initialized with no delay ,skip this operation.");
                return;
            }

            Task.Factory.StartNew(new Action(RealtimeSync));
        }

        /// <summary>
        /// Handle File Sync status
        /// </summary>
        void HandleSyncAction()
        {
            // Dequeue sits outside the try, so an exception from it reaches RealtimeSync and ends
            // the loop there. A null result skips execution and reporting.
            mTaskItem = mSyncTaskQueue.Dequeue();
            try
            {
                if (mTaskItem != null)
                {
                    // mCompleted counts every handled action whether or not it succeeded, so
                    // Completed is a count of processed actions, not successful ones.
                    var fileResult = mExecutor.Execute(mTaskItem);
                    // Logging has its own try so that a result with no Action or file cannot skip
                    // the progress report.
                    try
                    {
                        Log.Message("[HandleSyncAction]  result.issuccess  {0}   Action.type = {1}   remotefile = {2} ", fileResult.IsSuccessful, fileResult.Action.Type.ToString(), fileResult.Action.RemoteFile?.file?.RelativePathName);
                    }
                    catch { }
                    mCompleted++;
                    ReportProgress(new FileSyncProgress()
                    {
                        Completed = mCompleted,
                        Total = mFileSyncCount,
                        CurrnetResult = fileResult,
                        Status = FileSyncStatus.Transferring,
                    });
                }

                mTaskItem = null;
            }
            catch (Exception ex)
            {
                Log.Message("[HandleSyncAction] Exception firstly sync done:" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// The task will monit file change.
        /// </summary>
        void RealtimeSync()
        {
            Log.Message("[FileSyncContext] Realtime task start.");

            //syncTask: loop sync action
            while (true)
            {
                // The loop ends only when the Dequeue call in HandleSyncAction throws, because
                // everything after that call is caught inside the method.
                try
                {
                    HandleSyncAction();
                }
                catch (Exception ex)
                {
                    Log.Message("[FileSyncContext] Realtime Task :  " + ex.ToString());
                    break;
                }
            }
        }

        /// <summary>
        /// Stopwatch Phone Folder.
        /// </summary>
        void StopWatching()
        {
            // Null until StartSync has run once.
            if (mCancelToken != null)
            {
                mCancelToken.Cancel();
            }
        }

        void FileSyncProxy_FileSyncUpdate(List<FileChangeStatusItem> list)
        {
            // Changes are accepted only while the status is Preparing, Transferring or Completed.
            // In any other status they are dropped, not buffered.
            if (!IsSummaryStatus())
            {
                return;
            }

            if (list != null)
            {
                var syncActions = new List<FileSyncAction>();
                // Each change is converted on its own. An exception for one file is logged and the
                // remaining files are still processed.
                list.ForEach((file) =>
                {
                    try
                    {
                        var action = HandleFileChange(file);
                        if (action != null)
                        {
                            syncActions.Add(action);

                        }

                    }
                    catch (Exception ex)
                    {
                        Log.Message("[HandleFileChange] . ex = " + ex.Message + ex.StackTrace);
                    }
                   
                });

                if (syncActions.Count > 0)
                {
                    // While suspended, the whole batch goes to the suspend list. Counters and
                    // progress stay untouched until RecoverySync pushes it.
                    if (mIsSuspend)
                    {
                        AddToSuspendActions(syncActions);
                        return;
                    }

                    PushActions(syncActions);
                }
            }
        }

        /// <summary>
        /// Suspend file sync.
        /// </summary>
        public void SuspendSync()
        {
            // Only sets the flag. Actions already queued keep running; only new phone changes are
            // held back.
            mIsSuspend = true;
        }

        /// <summary>
        /// Add actions to suspend list.
        /// </summary>
        /// <param name="a"></param>
        void AddToSuspendActions(List<FileSyncAction> a)
        {
            lock (mSuspendLock)
            {
                mSuspendActions.AddRange(a);
            }

        }

        /// <summary>
        /// Recovery sync .
        /// </summary>
        public void RecoverySync()
        {
            // The flag is cleared and the list pushed under the lock that AddToSuspendActions
            // takes, so an add cannot land between the push and the Clear.
            lock (mSuspendLock)
            {
                mIsSuspend = false;
                if (mSuspendActions != null && mSuspendActions.Count > 0)
                {
                    PushActions(mSuspendActions);
                    mSuspendActions.Clear();
                }
            }


        }

        /// <summary>
        /// Handle File change on connected device.
        /// </summary>
        /// <param name="change"></param>
        /// <returns></returns>
        FileSyncAction HandleFileChange(FileChangeStatusItem change)
        {
            // The phone's relative path is joined to the root and checked. If the combined path
            // resolves outside the root, no action is produced.
            string localPath = FilePathHelper.Combine(DevicePaths.RootDir, change.file.RelativePathName);
            if (!IsUnderRootDir(localPath))
            {
                Log.Message("[HandleFileChange] Path is outside root dir, skip: " + change.file.RelativePathName);
                return null;
            }

            FileSyncAction action = new FileSyncAction();
            //save file status change
            switch (change.status)
            {
                case FileChangeStatus.Added:
                case FileChangeStatus.Modified:
                case FileChangeStatus.InfoModified:
                case FileChangeStatus.FileAndInfoModified:
                    {
                        action.Type = FileSyncActionType.Download;
                        break;
                    }
                case FileChangeStatus.Deleted:
                    {
                        action.Type = FileSyncActionType.Delete;
                        break;
                    }
                default:
                    break;
            }


            // The star is looked up once and used both for the skip decision and for the local
            // copy's extended data.
            FileStar star = StarredFileRepository.Instance().FindStar(change.file.RelativePathName);

            //If remote file exist and alse remote file checksum exist too
            if (action.Type == FileSyncActionType.Download)
            {
                // When the local file already matches the phone's checksum, nothing is transferred
                // and only the star and rotation may be updated.
                if (FileHelper.CheckFile(localPath, 0, change.file.Checksum))
                {
                    //If change extend data
                    if (change.file.ExtDataObj != null && mFileSyncProxy.IsSupportStarAndRatation)
                    {
                        // The phone's extended data wins only when there is no local star or the
                        // local star is older. For example, a local StarModifyTime earlier than
                        // the phone's UpdateTime is saved over; an equal or later one is kept.
                        if (star == null || (star != null && star.StarModifyTime < change.file.ExtDataObj.UpdateTime))
                        {
                            Log.Message("[UpdateFileExtData] Update: star:{0} ratation:{1}   updatetime:{2} ", change.file.ExtDataObj.star, change.file.ExtDataObj.orientation, change.file.ExtDataObj.updateTime);
                            StarredFileRepository.Instance().SaveStar(change.file.RelativePathName, change.file.ExtDataObj.star, change.file.ExtDataObj.orientation, change.file.ExtDataObj.UpdateTime);
                            //Config database
                            mController.NotifyFilePropertyChange(change.file.RelativePathName, change.file.ExtDataObj);
                        }
                    }

                    //return empty
                    return null;

                }
                else
                {
                    //pull but remote file's checksum really or extend data
                    FileHelper.Remove(localPath, false);
                }
            }




            // LocalFile is built from a Clone of the phone entry with status None and carries
            // local star data. RemoteFile keeps the change as received.
            action.LocalFile = new FileChangeStatusItem()
            {
                file = change.file.Clone(),
                status = FileChangeStatus.None
            };

            if (star != null)
            {
                // updateTime holds absolute milliseconds of the UTC star time. Only the lowercase
                // field is set here, unlike in InternalFileSyncTask.
                action.LocalFile.file.ExtDataObj = new FileExtData() {star = star.IsStar, orientation = (int)star.Orientation, updateTime = DateTimeHelper.GetAbsoluteMilliseconds(star.StarModifyTime.ToUniversalTime())};
            }
            else
            {
                action.LocalFile.file.ExtDataObj =null;
            }

            action.RemoteFile = change;
            return action;
        }

        /// <summary>
        /// An empty root counts as the current directory. The root is normalised to a full path
        /// with exactly one trailing separator, so "C:\Sync" does not match "C:\Sync2\a.jpg" but
        /// does match "C:\Sync\a.jpg". The prefix test ignores case.
        /// </summary>
        static bool IsUnderRootDir(string path)
        {
            string rootDir = string.IsNullOrEmpty(DevicePaths.RootDir) ? "." : DevicePaths.RootDir;
            string root = Path.GetFullPath(rootDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Accepts the same three statuses that StartSync treats as already running.
        /// </summary>
        bool IsSummaryStatus()
        {
            Log.Message("[FileSyncContext] Is this status can add new action . Status = " + mStatus.ToString());
            if (mStatus == FileSyncStatus.Completed || mStatus == FileSyncStatus.Transferring || mStatus == FileSyncStatus.Preparing)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Check disk space of phone and PC.
        /// </summary>
        /// <param name="syncActions"></param>
        /// <returns></returns>
        bool CheckDiskSpace(List<FileSyncAction> syncActions)
        {
            // The phone needs the sum of upload sizes. The PC needs the sum of download sizes from
            // the phone entries.
            long phoneFreeSpace = (long)mOperator.CalculateFreeSpace();
 
            long phoneNeedSpace = syncActions.Sum((s) =>
            {
                if (s.Type == FileSyncActionType.Upload)
                {
                    return (long)s.LocalFile.file.Size;
                }

                return 0;
            });

            Log.Message(string.Format("[DiskSpace] Phone: FreeSpace={0} NeedSpace={1}", phoneFreeSpace, phoneNeedSpace));

            var pcFreeSpace = NativeAPI.GetLocalFreeSpace();
            var pcNeedSpace = syncActions.Sum((a) =>
            {
                if (a.Type == FileSyncActionType.Download)
                    return (long)a.RemoteFile.file.Size;

                return 0;
            });

            Log.Message(string.Format("[DiskSpace] PC: FreeSpace={0} NeedSpace={1}", pcFreeSpace, pcNeedSpace));

            if (pcNeedSpace > 0)
            {
                // Adds a reserve of 500 × 1024 × 1024 = 524,288,000 bytes only when something is
                // downloaded. For example, 100 MiB of downloads needs 600 MiB free, while a plan
                // with no downloads needs nothing.
                pcNeedSpace = pcNeedSpace + 500 * 1024 * 1024;  //最少保留500M磁盘空间
            }

            // The phone is checked first, so when both are short only the phone shortfall is
            // reported. Notifications run on another task so this method returns false without
            // waiting for the controller. The shortfall is passed in bytes.
            if (phoneFreeSpace < phoneNeedSpace)
            {
                //如果手机空间不足 则提示
                Task.Factory.StartNew(() =>
                {
                    mController.NotifyNoEnoughSpace(true, phoneNeedSpace - phoneFreeSpace);
                });
                return false;
            }
            if ( pcFreeSpace < pcNeedSpace)
            {
                //如果电脑空间不足 则提示
                Task.Factory.StartNew(() =>
                {
                    mController.NotifyNoEnoughSpace(false, pcNeedSpace - pcFreeSpace);
                });
                return false;
            }
            return true;
        }



        #region Update file exdata extend(Rating and star)

        /// <summary>
        /// Buffer to update
        /// </summary>
        /// <param name="a"></param>
        void AddToFileExtendDataBufferToUpdate(FileItem a)
        {
            // Enqueued under mExtItemLock, the same lock UpdateAllStarAndRatationInBuffer holds
            // while draining.
            lock (mExtItemLock)
            {
                mExtItemBuffer.Enqueue(a);
            }

        }

        /// <summary>
        /// Will update star and ratation
        /// </summary>
        void UpdateAllStarAndRatationInBuffer()
        {

            Log.Message("[UpdateFileProperty] Start to update file extend data .");
            // Items added during the drain wait on the lock and are sent on the next completion.
            lock (mExtItemLock)
            {
                while (mExtItemBuffer.Count > 0)
                {
                    var f = mExtItemBuffer.Dequeue();
                    if (f != null)
                    {
                        mFileSyncProxy.UpdateFileExtData(f);
                    }
                }
            }
        }

        /// <summary>
        /// Update a file description info to remote.
        /// </summary>
        /// <param name="item"></param>
        public void UpdateFileProperty(FileItem item)
        {
            // Updates are buffered while a pass is Preparing or Transferring and sent at once
            // otherwise, including when the status is Completed.
            if (mFileSyncProxy.IsSupportStarAndRatation)
            {
                if (Status == FileSyncStatus.Preparing || Status == FileSyncStatus.Transferring)
                {
                    AddToFileExtendDataBufferToUpdate(item);
                }
                else
                {
                    mFileSyncProxy.UpdateFileExtData(item);
                }
            }
            else
            {
                Log.Message("[UpdateFileProperty] current device is not support .");
            }
        }

        /// <summary>
        /// Is device support star and ratation.
        /// </summary>
        public bool IsSupportStarAndRatation
        {
            get
            {
                return mFileSyncProxy.IsSupportStarAndRatation;
            }

        }
        #endregion

        #region Print log

        void PrintNewLocalFileList(List<FileItem> a, string f)
        {
            StringBuilder sb = new StringBuilder();
            // Writes one line per file, each holding the path and checksum.
            sb.AppendLine("[PrintNewLocalFileList] file from " + f);
            if (a != null)
            {
                a.ForEach((file) =>
                {
                    sb.AppendLine(file.RelativePathName + " ," + file.Checksum);
                });
            }

            Log.Message(sb.ToString());
        }

        void PrintAction(FileSyncAction a)
        {
            Log.Message("[PrintAction] type = " + a.Type.ToString() + "  localFile = " + a.LocalFile.file.RelativePathName + " remotefile = " + a.RemoteFile.file.RelativePathName);

        }

        void PrintActions(List<FileSyncAction> a)
        {
            Log.Message("[FileSyncContext] Print action  count = " + a.Count);
            Log.Message(JsonConvert.SerializeObject(a));
            Log.Message("[FileSyncContext] End Print action ");
        }


        void PrintResult(FileSyncResult a)
        {
            Log.Message("[PrintResult] result after sync  = " + a.IsSuccessful.ToString());
        }

        /// <summary>
        /// Builds a single line of path, checksum and status for each change, separated by
        /// semicolons.
        /// </summary>
        void PrintChangeItem(List<FileChangeStatusItem> a)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[FileUpdate]");
            a.ForEach((x) =>
            {
                sb.Append(x.file.RelativePathName + "," + x.file.Checksum +"," + x.status.ToString()+";");
            });

            Log.Message(sb.ToString());
        }
        #endregion

        /// <summary>
        /// Start sync automatically after a delay when auto sync is enabled.
        /// </summary>
        void AutoSyncWithDelay()
        {
            // mStatus is set to Delay directly, not through ReportProgress, so the controller is
            // not told. Delay is not a running status, so the StartSync call below is not
            // rejected.
            if (LocalSetting.IsAutoSync)
            {
                Log.Message("[FileSyncContext] Auto sync is enabled. Wait before starting.");
                mStatus = FileSyncStatus.Delay;
                Thread.Sleep(10000);
                // Re-read after the ten-second wait, so turning auto sync off during the wait
                // prevents the start.
                if (LocalSetting.IsAutoSync)
                {
                    Log.Message("[FileSyncContext] Auto sync starts now.");
                    StartSync();
                    return;
                }

                Log.Message("[FileSyncContext] Auto sync was turned off while waiting.");
                return;
            }

            Log.Message("[FileSyncContext] Auto sync is disabled.");
        }

        /// <summary>
        /// Called when all queued actions have been handled.
        /// </summary>
        void SyncTaskQueue_AllCompleted(object sender, EventArgs e)
        {
            Log.Message("[FileSyncContext] All sync actions completed.");
            // Runs on every drain, not only after full passes, so LastSyncTime also advances after
            // realtime batches.
            LocalSetting.LastSyncTime = DateTime.Now;
            Thread.Sleep(100);

            Log.Message("[FileSyncContext] Report realtime status.");
            ReportProgress(new FileSyncProgress()
            {
                Status = FileSyncStatus.Completed,
                Total = mFileSyncCount,
                Completed = mCompleted,
                CurrnetResult = new FileSyncResult()
                {
                    Action = null,
                    ErrorCode = FileSyncErrorCode.None,
                },
            });

            // Realtime monitoring is turned on and success reported once per pass.
            // InternalFileSyncTask sets the flag again after each successful list fetch, and
            // CancelSync clears it.
            if (mFirstConnected)
            {
                mFirstConnected = false;
                Log.Message("[FileSyncContext] First sync done. Turn on realtime sync.");
                SetIsRealtimeSync(true);
                Report.Message(ReportAlbumEvent.APP_EVENT__SYNC_SUCCESS, "");
            }

            // Bytes per second over the batch. For example, 10,000,000 bytes in 5 seconds gives
            // 2,000,000.
            double speed = mFileSyncSize / (DateTime.Now - mSyncStartTime).TotalSeconds;
            Log.Message("[FileSyncContext] Sync speed (bytes/s) = " + speed);

            // Resetting lets the next PushActions start a new batch with a fresh start time and
            // counts.
            mSyncStartTime = DateTime.MinValue;
            mFileSyncCount = 0;
            mFileSyncSize = 0;
            mCompleted = 0;

            // Buffered extended-data updates are sent only after the completion report.
            UpdateAllStarAndRatationInBuffer();
        }

        /// <summary>
        /// Compare local, snapshot and phone file lists and queue the sync actions.
        /// </summary>
        void InternalFileSyncTask()
        {
            try
            {
                Log.Message("[FileSyncContext] Sync task start.");
                // Cleared first so the reports of this pass reach the controller again.
                mIsSyncTaskExit = false;
                ReportProgress(new FileSyncProgress()
                {
                    Status = FileSyncStatus.Preparing,
                    CurrnetResult = new FileSyncResult()
                    {
                        Action = null,
                        ErrorCode = FileSyncErrorCode.None,
                    },
                });

                // The root directory is created before the local files are listed.
                FileHelper.CreateDirectory(DevicePaths.RootDir);
                Log.Message(string.Format("[FileSyncContext] Root dir = {0}", DevicePaths.RootDir));

                // Cancellation is checked between the expensive steps. Each check reports
                // USER_CANCEL and marks the pass as exited.
                if (mCancelToken.IsCancellationRequested)
                {
                    Log.Message("[FileSyncContext] Sync task is cancelled.");
                    ReportProgress(new FileSyncProgress() { ErrorCode = FileSyncErrorCode.USER_CANCEL });
                    mIsSyncTaskExit = true;
                    return;
                }

                List<FileItem> localFiles = FileHelper.GetCurrentFileList();
                Log.Message("[FileSyncContext] Local file count = " + localFiles.Count);

                // Local files get their extended data from the star repository. Files without a
                // star get zeroed data, with a time at second 0, so any dated star from the phone
                // compares as newer.
                if (IsSupportStarAndRatation)
                {
                    List<FileStar> listExtData = StarredFileRepository.Instance().GetAllStars();
                    Log.Message("[FileSyncContext] Star data count = " + (listExtData == null ? 0 : listExtData.Count));
                    // The repository may return no list, so the loop below runs only when one was
                    // returned.
                    if (listExtData != null)
                    {
                        localFiles.ForEach((file) =>
                        {
                            FileStar star = listExtData.Where((s) => FilePathHelper.PathCompare(s.RelativePathName, file.RelativePathName)).FirstOrDefault();
                            if (star != null)
                            {
                                file.ExtDataObj = new FileExtData()
                                {
                                    orientation = (int)star.Orientation,
                                    star = star.IsStar,
                                    UpdateTime = star.StarModifyTime,
                                    updateTime = DateTimeHelper.GetAbsoluteMilliseconds(star.StarModifyTime.ToUniversalTime()),
                                };
                            }
                            else
                            {
                                file.ExtDataObj = new FileExtData()
                                {
                                    orientation = 0,
                                    star = false,
                                    updateTime = 0L,
                                    UpdateTime = DateTimeHelper.GetDateTimeBySeconds(0L),
                                };
                            }
                        });
                    }
                }

                if (mCancelToken.IsCancellationRequested)
                {
                    Log.Message("[FileSyncContext] Sync task is cancelled.");
                    ReportProgress(new FileSyncProgress() { ErrorCode = FileSyncErrorCode.USER_CANCEL });
                    mIsSyncTaskExit = true;
                    return;
                }

                // The snapshot from earlier syncs is sent with the phone list request.
                List<FileItem> snapshotFiles = mSnapshot.GetAll();
                Log.Message("[FileSyncContext] Snapshot file count = " + snapshotFiles.Count);

                List<FileItem> remoteFiles = null;
                List<FileItem> baseFiles = new List<FileItem>();
                string syncTaskId = NativeAPI.GetUniqId();
                Log.Message("[FileSyncContext] Sync task id = " + syncTaskId);

                if (mCancelToken.IsCancellationRequested)
                {
                    Log.Message("[FileSyncContext] Sync task is cancelled.");
                    ReportProgress(new FileSyncProgress() { ErrorCode = FileSyncErrorCode.USER_CANCEL });
                    mIsSyncTaskExit = true;
                    return;
                }

                bool isDelta;
                // One retry follows after three seconds. A cancellation during the wait returns
                // without a report and without setting mIsSyncTaskExit.
                bool result = mOperator.GetFileList(out remoteFiles, out isDelta, snapshotFiles, syncTaskId);
                if (!result)
                {
                    Log.Message("[FileSyncContext] Get file list from phone failed. Retry later.");
                    Thread.Sleep(3000);
                    if (mCancelToken.IsCancellationRequested)
                    {
                        Log.Message("[FileSyncContext] Sync task is cancelled.");
                        return;
                    }

                    result = mOperator.GetFileList(out remoteFiles, out isDelta, snapshotFiles, syncTaskId);
                }

                if (!result)
                {
                    Log.Message("[FileSyncContext] Get file list from phone failed.");
                    ReportProgress(new FileSyncProgress() { ErrorCode = FileSyncErrorCode.OTHER });
                    mIsSyncTaskExit = true;
                    Report.Message(ReportAlbumEvent.APP_EVENT__SYNC_FAIL, "");
                    return;
                }

                Log.Message("[FileSyncContext] Phone file count = " + remoteFiles.Count);
                // Reset after every successful fetch so the end of this pass turns realtime
                // monitoring on again.
                mFirstConnected = true;

                // When isDelta is true, the snapshot becomes the base list. Otherwise the base
                // stays empty and the snapshot list is replaced by an empty one, so the planner
                // sees no prior state.
                if (isDelta)
                {
                    baseFiles.AddRange(snapshotFiles.ToArray());
                }
                else
                {
                    snapshotFiles = new List<FileItem>();
                }

                Log.Message("[FileSyncContext] Delta sync = " + isDelta.ToString());

                // The planner receives this context along with the base, phone, snapshot and local
                // lists.
                List<FileSyncAction> actions = new FileSyncPlanner(this).BuildSyncActions(baseFiles, remoteFiles, snapshotFiles, localFiles);
                // InfoModified actions are removed when the device lacks star and rotation
                // support.
                if (!IsSupportStarAndRatation)
                {
                    actions = actions.Where((s) => s.Type != FileSyncActionType.InfoModified).ToList();
                }

                if (!CheckDiskSpace(actions))
                {
                    Report.Message(ReportAlbumEvent.APP_EVENT__SYNC_FAIL, "");
                    Log.Message("[FileSyncContext] Disk space is not enough. Stop sync.");
                    // Abort is reported before mIsSyncTaskExit is set. The None report inside
                    // CancelSync is then dropped, so the status stays Abort, and auto sync stays
                    // off for later connections.
                    ReportProgress(new FileSyncProgress()
                    {
                        Status = FileSyncStatus.Abort,
                        Total = actions.Count,
                        CurrnetResult = new FileSyncResult()
                        {
                            Action = null,
                            ErrorCode = FileSyncErrorCode.NO_ENOUGH_SPACE,
                        },
                    });
                    mIsSyncTaskExit = true;
                    LocalSetting.IsAutoSync = false;
                    CancelSync();
                }
                else
                {
                    // A last cancellation check before anything is queued.
                    if (mCancelToken.IsCancellationRequested)
                    {
                        Log.Message("[FileSyncContext] Sync task is cancelled.");
                        mIsSyncTaskExit = true;
                        return;
                    }

                    // Reporting Transferring first means PushActions skips its own report, because
                    // the status is already Transferring.
                    ReportProgress(new FileSyncProgress()
                    {
                        Status = FileSyncStatus.Transferring,
                        Total = actions.Count,
                        CurrnetResult = new FileSyncResult()
                        {
                            Action = null,
                            ErrorCode = FileSyncErrorCode.None,
                        },
                    });
                    PushActions(actions);
                    // The draining loop starts only after the first actions are queued.
                    MonitInitWithDelay();
                }
            }
            catch (Exception ex)
            {
                // The exit flag is not set here, so later reports still reach the controller.
                Log.Message("[FileSyncContext] Sync task exception: " + ex.Message);
                ReportProgress(new FileSyncProgress() { ErrorCode = FileSyncErrorCode.OTHER });
                Report.Message(ReportAlbumEvent.APP_EVENT__SYNC_FAIL, "");
            }
        }
    }
}
