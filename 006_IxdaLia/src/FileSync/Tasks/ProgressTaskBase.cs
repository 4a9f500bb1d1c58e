/*
 * Runs a background job on a BackgroundWorker and shows a progress window while it runs. Start
 * builds a new worker, cancellation source and Progress<ProgressArgs>, then runs DoWork off the
 * calling thread. The job reports through RaiseProgressChanged. Rx samples those reports every 500
 * ms and forwards the latest one to Progress, whose handler creates and updates the window and
 * adds a near-transparent overlay on the main view's grid. Cancel, a worker error, or a sample
 * whose CurrentSize is at or above TotalSize closes the window. When the worker completes,
 * OnFinished runs the registered finished handlers.
 */
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.PhoneSuiteResources.Controls;
using IxdaLia.PhoneSuiteResources.SFException;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.Core.Enum;
using System.Windows.Media;
using IxdaLia.UICommon.Controls;
using IxdaLia.Infrastructure;
using ExecutionFlow;

namespace FileSync.Tasks
{
    abstract class ProgressTaskBase : BackgroundJob
    {
        /// <summary>
        /// Multicast delegate of finished handlers; it is written only through the compare-and-swap
        /// loops below and invoked by OnFinished.
        /// </summary>
        private Action m_Action;

        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// Recreated by each InitializeWorker; once cancelled, Progress_ProgressChanged ignores
        /// every later sample.
        /// </summary>
        protected CancellationTokenSource cancellationSource;

        private string m_Title;

        /// <summary>
        /// 窗体
        /// </summary>
        protected SFProgressMsg progressMessage;

        protected bool showProgressWindow = true;

        protected bool isStarted;

        /// <summary>
        /// Set by a task's OnFinished the first time it runs, so its finishing work runs once.
        /// </summary>
        protected bool isFinished;

        #region IProgress
        /// <summary>
        /// 进度报告接口
        /// </summary>
        public IProgress<ProgressArgs> Progress;

        /// <summary>
        /// Reports from ProgressChangedInternal, thinned to at most one every 500 ms; set up by
        /// OperatorObservable.
        /// </summary>
        public IObservable<EventPattern<object>> sampledProgress;

        public void AddFinishedHandler(Action handler)
        {
            Action current;
            Action updated;
            // Lock-free add: read the current delegate, build the combined one, and publish it
            // only if no other thread replaced m_Action meanwhile; otherwise retry with the newer
            // value.
            do
            {
                current = m_Action;
                updated = (Action)Delegate.Combine(current, handler);
            } while (Interlocked.CompareExchange(ref m_Action, updated, current) != current);
        }

        public void RemoveFinishedHandler(Action handler)
        {
            Action current;
            Action updated;
            // Same retry loop as AddFinishedHandler; Delegate.Remove drops the last occurrence of
            // handler and leaves the list unchanged if it is absent.
            do
            {
                current = m_Action;
                updated = (Action)Delegate.Remove(current, handler);
            } while (Interlocked.CompareExchange(ref m_Action, updated, current) != current);
        }

        /// <summary>
        /// 文字
        /// </summary>
        public virtual string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }

        private string m_Text;

        /// <summary>
        /// 进度条前面的文字
        /// </summary>
        public virtual string GetSubtitle()
        {
            return m_Text;
        }

        public virtual void SetSubtitle(string value)
        {
            m_Text = value;
        }

        private bool m_IsVisibleSpeedView = true;
        /// <summary>
        /// 是否显示速度
        /// </summary>
        public virtual bool GetSpeedViewVisible()
        {
            return m_IsVisibleSpeedView;
        }

        public virtual void SetSpeedViewVisible(bool value)
        {
            m_IsVisibleSpeedView = value;
        }

        public event Action<object, ProgressArgs> ProgressChangedInternal;

        private Grid grid;
        /// <summary>
        /// 进度条到个容器grid
        /// </summary>
        private Grid Grid
        {
            get
            {
                // Looked up lazily and cached once found: the first Grid named mainPhotoView under
                // the main window. While the window or grid is missing this stays null, and the
                // search repeats on the next access.
                if (grid == null)
                {
                    var win = Application.Current.MainWindow;
                    if (win != null)
                    {
                        grid = WPFVisualTreeHelper.GetChildObjects<Grid>(win, "mainPhotoView").FirstOrDefault();
                    }
                }

                return grid;
            }
        }

        private Grid coverGrid;

        private Grid CoverGrid
        {
            get
            {
                if (coverGrid == null)
                {
                    // Created once and reused, so the Contains and Remove calls in
                    // CloseProgressWindow find the same instance that was added. A white
                    // background at 0.01 opacity is almost invisible but still takes hit tests, so
                    // it covers the grid against mouse input.
                    coverGrid = new Grid() { Background = Brushes.White, Opacity = 0.01, Tag = "coverView" };
                }

                return coverGrid;
            }
        }
        #endregion

        protected ProgressTaskBase()
        {
            showProgressWindow = true;
            m_IsVisibleSpeedView = true;
        }

        protected void CloseProgressWindow()
        {
            // Invoke blocks until the UI thread has run this, so a caller on the worker thread
            // returns only after the window and overlay are gone. Nulling progressMessage lets a
            // later sample build a new window unless cancellation was requested.
            Application.Current.Dispatcher.Invoke(() =>
              {
                  if (progressMessage != null)
                  {
                      progressMessage.Close();
                  }
                  progressMessage = null;
                  if (Grid != null && Grid.Children.Contains(CoverGrid))
                  {
                      Grid.Children.Remove(CoverGrid);
                  }
              });
        }

        protected override void OnFinished()
        {
            // Undoes the false set in OperatorObservable, on success and on error alike, before
            // the finished handlers run.
            AppCore.ShutdownGuard.Instance.IsInitialized = true;

            m_Action?.Invoke();
        }

        protected override void OnStarted()
        {
        }

        protected override bool CanRun()
        {
            return true;
        }

        protected virtual void Run()
        {
        }

        protected virtual void InitializeWorker()
        {
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.DoWork += backgroundWorker_DoWork;
            backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;

            CreateProgress();
            OperatorObservable();
        }

        private void CreateProgress()
        {
            // Progress<T> captures the current SynchronizationContext here, so when Start is
            // called on the UI thread, Progress_ProgressChanged runs on the UI thread, where it
            // can touch the window.
            Progress<ProgressArgs> progress = new Progress<ProgressArgs>();
            cancellationSource = new CancellationTokenSource();
            progress.ProgressChanged += Progress_ProgressChanged;
            Progress = progress;
        }

        /// <summary>
        /// 一秒刷新两次
        /// </summary>
        private void OperatorObservable()
        {
            AppCore.ShutdownGuard.Instance.IsInitialized = false;
            // The event is bound by its name string, so renaming ProgressChangedInternal fails
            // only at run time. Sample forwards the newest report in each 500 ms period and drops
            // the rest: reports of 10, 20 and 30 in one period forward only 30. A period with no
            // new report emits nothing.
            var obserable = Observable.FromEventPattern(this, "ProgressChangedInternal");
            sampledProgress = obserable.Sample(TimeSpan.FromMilliseconds(500));
            sampledProgress.Subscribe(e =>
            {
                var progressArgs = e.EventArgs as ProgressArgs;
                Log.Message("Report progress {0}/{1}", progressArgs.CurrentSize, progressArgs.TotalSize);
                Progress?.Report(e.EventArgs as ProgressArgs);
            });
        }

        public void RaiseProgressChanged(ProgressArgs e)
        {
            ProgressChangedInternal?.Invoke(this, e);
        }

        protected void ShowProgressWindow()
        {
            if (progressMessage != null)
                progressMessage.Show();
        }

        public virtual void Cancel()
        {
            // CancelAsync only sets CancellationPending, so DoWork stops early only if it checks
            // that flag or the token. RunWorkerCompleted and OnFinished still follow once DoWork
            // returns.
            backgroundWorker?.CancelAsync();
            cancellationSource?.Cancel();
            AppCore.ShutdownGuard.Instance.SetSession(null);
            CloseProgressWindow();
        }

        public virtual void Start()
        {
            if (CanRun())
            {
                // progressMessage is normally still null here, so the window first appears when
                // the first sample arrives.
                ShowProgressWindow();
                InitializeWorker();
                backgroundWorker.RunWorkerAsync();
            }
        }

        protected override void DoWork()
        {
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DoWork();
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds any exception thrown by DoWork. On error the token is cancelled so
            // late samples are ignored, and the window is closed. On success the window is left to
            // the final sample. OnFinished runs in both cases.
            if (e.Error != null)
            {
                Log.Message("Background worker failed: {0}", e.Error);
                cancellationSource?.Cancel();
                CloseProgressWindow();
            }
            else
            {
                Log.Message("Background worker completed.");
            }
            OnFinished();
        }

        private void Progress_ProgressChanged(object sender, ProgressArgs e)
        {
            // Samples that arrive after Cancel are ignored, so a cancelled job cannot reopen the
            // window.
            if (cancellationSource.IsCancellationRequested)
            {
                return;
            }

            // A window is created only for a sample below the total. Example with TotalSize 100: a
            // first sample of 40 builds the window at 40, and a later sample of 100 updates it and
            // closes it. If the first sample is already 100, no window appears.
            if (progressMessage == null)
            {
                if (e.CurrentSize < e.TotalSize) //防止生成进度条过后当前大小就大于总大小
                {
                    string title = Title;
                    string text = GetSubtitle();

                    progressMessage = new SFProgressMsg(title, text, e.CurrentSize, e.TotalSize, SFModelType.None, Application.Current.MainWindow);
                    progressMessage.IsVisibleSpeedView = GetSpeedViewVisible();
                    progressMessage.FileName = e.Text;
                    progressMessage.CurrentValue = 1;
                    progressMessage.Visibility = showProgressWindow ? Visibility.Visible : Visibility.Collapsed;
                    // The window's cancel button goes straight to Cancel.
                    progressMessage.Cancel += Cancel;
                    if (showProgressWindow)
                        progressMessage.Show();

                    // The overlay goes onto the main grid whenever a window is created, even a
                    // collapsed one.
                    if (Grid != null)
                    {
                        Grid.Children.Add(CoverGrid);
                    }
                }
            }

            if (progressMessage != null)
            {
                progressMessage.CurrentValue = e.CurrentSize;
                progressMessage.FileName = e.Text;
                progressMessage.Speed = e.SpeedPerSecond;
                // Reaching or passing the total closes the window and removes the overlay.
                if (e.CurrentSize >= e.TotalSize)
                {
                    CloseProgressWindow();
                }
            }
        }
    }
}
