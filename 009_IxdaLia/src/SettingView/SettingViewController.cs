/*
 * Serves as the single process-wide entry point for opening the settings, preferences and feedback
 * windows and for launching the external updater. The settings window is rebuilt on every open
 * request, briefly pinned topmost, and its connect-button event is relayed to this controller's
 * ConnectButtonClicked. The preferences and feedback windows are instead reused while open and
 * forgotten once they close. OpenSettingEvent is raised only on request through
 * TriggerOpenValvodexEvent, so other code can react to a requested view switch.
 */
using IxdaLia.DataContract.CommonUtils;
using IxdaLia.FileSync.Sync;
using IxdaLia.Infrastructure;
using IxdaLia.Modules.Preference;
using IxdaLia.SettingView.ValvodexView;
using IxdaLia.UICommon;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace IxdaLia.SettingView
{
    /// <summary>
    /// 设置界面控制器
    /// </summary>
    public class SettingViewController
    {
        /// <summary>
        /// Lazily created singleton, guarded by double-checked locking on _instanceLock; the constructor is
        /// private so Ins is the only way to get one.
        /// </summary>
        private static SettingViewController _controller;
        private static readonly object _instanceLock = new object();

        /// <summary>
        /// 设置界面
        /// </summary>
        public SettingWindow Sw;

        private PreferenceView preferenceView;

        /// <summary>
        /// 反馈窗口界面
        /// </summary>
        private IxdaLia.Feedback.FeedbackWindow feedback;

        private SettingViewController() { }

        /// <summary>
        /// 获取实例
        /// </summary>
        public static SettingViewController Ins
        {
            get
            {
                if (_controller == null)
                {
                    lock (_instanceLock)
                    {
                        if (_controller == null)
                        {
                            _controller = new SettingViewController();
                        }
                    }
                }
                return _controller;
            }
        }

        /// <summary>
        /// 打开设置界面事件(用于同步菜单栏和常规菜单栏选项的切换)
        /// </summary>
        public event Action<SettingViewIndexEnums, object> OpenSettingEvent;

        /// <summary>
        /// 打开设置界面
        /// </summary>
        public void Open()
        {
            // GetSettingWindowObject always replaces Sw, so Show here displays a newly built
            // window, never one left over from an earlier call.
            GetSettingWindowObject();
            Sw.Show();
        }

        /// <summary>
        /// 促发打开设置界面
        /// </summary>
        /// <param name="viewIndex">要打开控件</param>
        /// <param name="args">参数</param>
        public void TriggerOpenValvodexEvent(SettingViewIndexEnums viewIndex, object args)
        {
            // Only notifies subscribers; unlike OpenWithSetting, it neither creates nor shows a
            // window.
            OpenSettingEvent?.Invoke(viewIndex, args);
        }

        /// <summary>
        /// 打开设置界面
        /// </summary>
        /// <param name="viewIndex">要打开控件</param>
        /// <param name="args">参数</param>
        public void OpenWithSetting(SettingViewIndexEnums viewIndex, object args)
        {
            GetSettingWindowObject();
            Sw.ShowSettingView(viewIndex, args);
        }

        /// <summary>
        /// 打开并显示同步设置菜单
        /// </summary>
        public void OpenWithSyncSetting()
        {
            GetSettingWindowObject();
            Sw.ShowSyncSetting();
        }

        /// <summary>
        /// 获取设置界面对象
        /// </summary>
        private void GetSettingWindowObject()
        {
            // A window that is still open is closed first; its Closed event runs Dm_Closed, which
            // detaches the handler, and the new window then takes the field.
            if (Sw != null)
            {
                Sw.Close();
                Sw = null;
            }

            Sw = new SettingWindow();
            Sw.Closed += Dm_Closed;

            Sw.Activate();

            Sw.Topmost = true;
            // 务必异步调用， 因为Window未完成显示前，这个方法会过早地在UI线程上执行，回头有可能会失效
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                // Runs on the dispatcher at Background priority, after the window has been shown;
                // the 500 ms wait keeps it on top for about half a second before Topmost is
                // cleared.
                Thread.Sleep(500);
                // Sw may be null if the window closed during the wait, or may already hold a newer
                // window if another open call replaced it.
                if (Sw != null) Sw.Topmost = false;
            }));

            Sw.ShowActivated = true;
            // The lambda reads ConnectButtonClicked when the window fires, so subscribers added
            // after the window was built still receive the click.
            Sw.PhoneConnectButtonClicked += () => { ConnectButtonClicked?.Invoke(); };
        }

        /// <summary>
        /// 连接手机按钮点击事件。
        /// </summary>
        public event Action ConnectButtonClicked;

        /// <summary>
        /// Clearing Sw lets later open calls and the delayed Topmost reset see that no window
        /// exists.
        /// </summary>
        private void Dm_Closed(object sender, EventArgs e)
        {
            Sw.Closed -= Dm_Closed;
            Sw = null;
        }

        /// <summary>
        /// 打开关于窗口和偏好设置窗口
        /// </summary>
        public void OpenSettingAndAbout()
        {
            // One PreferenceView is kept while it is open, so repeat calls just activate and show
            // it again; the Closed handler clears the field so the next call builds a new one.
            if (preferenceView == null)
            {
                preferenceView = new PreferenceView();
                preferenceView.Closed += (object s, EventArgs e) => { preferenceView = null; };
            }
            preferenceView.Activate();
            preferenceView.ShowActivated = true;
            preferenceView.Show();
        }

        /// <summary>
        /// 打开反馈窗口
        /// </summary>
        public void FeedbackApplication()
        {
            // Uses the same reuse rule as OpenSettingAndAbout: one window while open, a new one
            // after it closes.
            if (feedback == null)
            {
                feedback = new Feedback.FeedbackWindow();
                feedback.Closed += (object s, EventArgs e) => { feedback = null; };
            }
            feedback.Activate();
            feedback.ShowActivated = true;
            feedback.Show();
        }

        /// <summary>
        /// 检查更新
        /// </summary>
        /// <param name="keepSilent">是否保持安静(不用弹出没有更新的提示),可选</param>
        public void RunIxdaLiaUpdate(bool keepSilent = false)
        {
            Log.Message("RunIxdaLiaUpdate: Start, keepSilent = " + keepSilent);
            // GetAppDir's result is concatenated directly, so it must already end with a directory
            // separator for the file name to join correctly.
            string appPath = Utils.GetAppDir() + "HSUpdater.exe";
            if (File.Exists(appPath))
            {
                Process[] processes = Process.GetProcessesByName("HSUpdater");
                // If an HSUpdater process is already running, nothing is launched and only the
                // start and end messages are logged.
                if (processes == null || processes.Length == 0)
                {
                    // 启动进程
                    var hsUpdaterProc = new Process()
                    {
                        StartInfo = { FileName = appPath }
                    };
                    string currentBuild = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    // Arguments are the executing assembly's four-part version, a semicolon, then
                    // the bool as Boolean.ToString writes it, e.g. version A.B.C.D with keepSilent
                    // true gives "A.B.C.D;True".
                    hsUpdaterProc.StartInfo.Arguments = currentBuild + ";" + keepSilent;
                    hsUpdaterProc.Start();
                }
            }
            else
            {
                Log.Message("RunIxdaLiaUpdate: " + appPath + " does not exist!");
            }
            Log.Message("RunIxdaLiaUpdate: End");
        }
    }
}
