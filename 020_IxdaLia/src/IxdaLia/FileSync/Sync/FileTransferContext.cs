/*
 * Runs one device's batches of file transfers, publishes their progress and relays the transfer
 * service's prompts to the controller. PushActions resets the shared ProgressArgs, restarts a task
 * that reports it every 500 ms, queues the items and starts the single consumer loop. That loop
 * takes queued items one by one and passes each to FileTransferService together with the current
 * conflict decision. Service callbacks forward oversize and conflict prompts to the controller,
 * and SetConflictDecision and SetOversizeResult send the user's answers back under this context's
 * task id. When the queue empties, the percentage is set to 100 and reporting stops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FileTransfer;
using FileTransferQueue;
using IxdaLia.Communicator.Sync;
using IxdaLia.Core.Model;
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;

namespace IxdaLia.FileSync.Sync
{
    public class FileTransferContext : IDisposable
    {
        private readonly FileTransferQueue2 _transferQueue;
        private readonly List<FileSyncResult> _errorResults;
        private readonly SyncController _controller;
        private readonly FileSyncProxy _proxy;

        private readonly string _deviceUUID;
        /// <summary>
        /// A single id is created per context and used for every cancel and decision call to the
        /// proxy, so these calls always target this context's transfers.
        /// </summary>
        private readonly string _taskId;

        private readonly FileTransferService _transferService;

        private  ProgressArgs _progressArgs;

        private CancellationTokenSource _cancellationTokenSource;
        private string _clientID;

        private FileTransferItem _currentFileTransferItem;
        /// <summary>
        /// Bytes of items already finished; the progress callback adds the current file's partial
        /// bytes on top of this.
        /// </summary>
        private long _currentTotalSize;

        private UserDecision _decision;

        /// <summary>
        /// Transfer seconds banked before each conflict prompt. Because SetConflictDecision
        /// restarts _startTime, the time spent waiting for the user's answer is left out of
        /// TotalSeconds.
        /// </summary>
        private double _elapsedTimeSpentOnUserDecision;
        private bool _dispatchStarted;
        private DateTime _startTime;
        private FileSyncStatus _status;

        public string DeivceUUID
        {
            get { return _deviceUUID; }
            
        }

        public FileTransferContext(string deviceUUID, SyncController controller)
        {
            _errorResults = new List<FileSyncResult>();

            _taskId = Guid.NewGuid().ToString();

            _progressArgs = new ProgressArgs();

            _deviceUUID = deviceUUID;
            _controller = controller;
            _proxy = new FileSyncProxy(deviceUUID);

            _transferService = new FileTransferService(_proxy, _taskId);

            _transferService.completedCallback = () =>
            {
                CanFileOverSize(_deviceUUID,_clientID);
            };

            _transferService.messageCallback = (local) =>
            {
                // The time elapsed since _startTime is banked before the prompt goes out.
                _elapsedTimeSpentOnUserDecision += (DateTime.Now - _startTime).TotalSeconds;
                ConflictRequired(local,_deviceUUID, _clientID);
            };

            _transferService.progressCallback += (p) =>
            {
                // For example, with 3000 bytes of earlier items done and 200 bytes of the current
                // file sent, CurrentSize reports 3200.
                _progressArgs.CurrentSize = _currentTotalSize + p.CurrentSize;
            };

            _transferQueue = new FileTransferQueue2();

            _transferQueue.AddQueueEmptyHandler((s, f) =>
            {
                Log.Message("Raised Download complete");
                _progressArgs.Percentage = 100;
                //Wait for FE get query and stop
                Thread.Sleep(500);
                StopReportProgress();
            });
        }

        public void StartReportProgress()
        {
            // Each start creates a new token source; PushActions calls StopReportProgress first so
            // the previous one is cancelled.
            _cancellationTokenSource = new CancellationTokenSource();
            Task.Factory.StartNew(ReportProgress, _cancellationTokenSource.Token);
        }

        public void StopReportProgress()
        {
            if (_cancellationTokenSource != null)
            {
                _cancellationTokenSource.Cancel();
            }
        }

        public void PushActions(List<FileTransferItem> actions, FileTransferTypeEnum type, string clientID)
        {
            _clientID = clientID;
            Log.Message("Start download task， total size="+ actions.Count);
            // Items left over from an earlier batch are cleared and their task is cancelled before
            // the new batch is queued.
            if (_transferQueue.GetCount() > 0)
            {
                CancelTransfer();
            }

            _progressArgs.FileTransferType = type;
            _progressArgs.TotalFilesCount = actions.Count;
            // An empty list gives 0 files and 0 bytes in total.
            _progressArgs.TotalSize = actions.Sum(s => s.Size);
            _progressArgs.CurrentSize = 0;

            _currentTotalSize = 0;

            // Each batch starts with keep-both, which also lifts an earlier UDStop.
            _decision = UserDecision.UDKeepBoth;
            _startTime = DateTime.Now;

            StopReportProgress();
            StartReportProgress();

            Thread.Sleep(500);

            _transferQueue.EnqueueItems(actions);

            // Only the first call starts the consumer; on later calls the loop that is already
            // running picks up the newly queued items.
            DispatchAction();
        }

        //Write the progress to progress file for query
        protected void ReportProgress(ProgressArgs arg, string clientID)
        {
            _controller.ReportFieTransferProgress(arg, _deviceUUID, clientID);
        }

        public void CancelTransfer()
        {
            Log.Message("FileTransferContext-CancelTransfer");
            StopReportProgress();
            //Cancel current queue.
            _transferQueue.Clear();
            _proxy.CancelTask(_taskId);

            Thread.Sleep(1000);
        }

        public void Dispose()
        {
            _transferQueue.Clear();
            _proxy.CancelTask(_taskId);
            Log.Message("Dispose.CancelTransfer");
            if (_transferQueue != null)
            {
                _transferQueue.Dispose();
            }
        }

        /// <summary>
        /// Guards against starting a second consumer, since RunDispatchLoop never returns and two
        /// loops would both pull from the queue.
        /// </summary>
        private void DispatchAction()
        {
            if (!_dispatchStarted)
            {
                _dispatchStarted = true;
            }
            else
            {
                Log.Message("DispatchAction has been called before.");
                return;
            }

            Task.Factory.StartNew(RunDispatchLoop);
        }
        private double TotalSeconds
        {
            get
            {
                // For example, 4 banked seconds plus 2 seconds since the last restart give 6
                // seconds.
                var total_seconds = _elapsedTimeSpentOnUserDecision + (DateTime.Now - _startTime).TotalSeconds;
                if (total_seconds > 1.0)
                {
                    return total_seconds;
                }
                // The floor of one second avoids dividing by zero and stops early speeds from
                // being inflated. For example, 5000 bytes after 0.2 s reports 5000 B/s, not 25000
                // B/s.
                return 1.0;
            }
        }

        private void ReportProgress()
        {
            // Sends the shared progress object every 500 ms until the token is cancelled.
            while (_cancellationTokenSource.Token.IsCancellationRequested == false)
            {
                ReportProgress(_progressArgs, _clientID);
                Thread.Sleep(500);
            }
        }
        private void RunDispatchLoop()
        {
            Log.Message("Start to DispatchAction.");
            while (true)
            {
                DispatchNextItem();
            }
        }


        private void DispatchNextItem()
        {
            _currentFileTransferItem = _transferQueue.BlockGetMission();
            try
            {

                // A null item changes no progress values.
                if (_currentFileTransferItem != null)
                {
                    _progressArgs.Text = Path.GetFileName(_currentFileTransferItem.LocalRelativePath);

                    // After UDStop every remaining item is dequeued and dropped without
                    // transfer, until a new batch resets the decision.
                    if (_decision == UserDecision.UDStop)
                    {
                        return;
                    }
                    _transferService.Transfer(_currentFileTransferItem, _decision);
                    // Once Transfer returns, the item's full size is counted, replacing the
                    // partial figure set by the progress callback.
                    _currentTotalSize += _currentFileTransferItem.Size;
                    _progressArgs.CurrentSize = _currentTotalSize;

                    //send directory changed message
                    if (_progressArgs.FileTransferType == FileTransferTypeEnum.FileDownload)
                    {
                        // Each downloaded file's local path is reported to the controller as a
                        // change for this device and client.
                        _controller.NotifyPhotoChange(_currentFileTransferItem.LocalRelativePath, 1, _clientID, DeivceUUID);
                    }
                    // Speed is in bytes per second: 10,000,000 bytes over 4 seconds gives
                    // 2,500,000.
                    _progressArgs.SpeedPerSecond = Convert.ToInt32(_currentTotalSize / TotalSeconds);
                }
                _currentFileTransferItem = null;
            }
            catch (Exception ex)
            {
                // A failure on one item is logged, and the loop goes on to the next item.
                Log.Message("FileTransferContext-QueueTransferCompletedCallback," + ex.Message + ex.StackTrace);
            }

        }

        internal void SetConflictDecision(UserDecision decision)
        {
            // Restarting the clock here keeps the user's thinking time out of the speed
            // calculation.
            _startTime = DateTime.Now;
            _decision = decision;
            _proxy.SetFileConflictDecision(decision, _taskId);
        }

        internal void SetOversizeResult(bool decision)
        {
            // Speed timing starts over from the moment of the oversize answer, and earlier banked
            // time is discarded.
            _elapsedTimeSpentOnUserDecision = 0;
            _startTime = DateTime.Now;
            _proxy.SetCanFileOverSizeResult(decision, _taskId);
        }

        private void CanFileOverSize(string deviceUUID, string clientID)
        {
           
             // This passes the fields rather than its own parameters, so it always uses this
             // context's device id and latest client id.
             _controller.CanFileOverSize(_deviceUUID, _clientID);
        }

        private void ConflictRequired(string path, string deviceUUID, string clientID)
        {
            
            // As with CanFileOverSize, the device and client ids come from the fields; only the
            // path is taken from the arguments.
            _controller.ConflictRequired(path, _deviceUUID, _clientID);
        }
    }
}
