/*
 * Builds the application's main window, which wires window events, a Win32 message hook and
 * messenger subscriptions to a phone detector, a remote-connection service and the settings
 * controller. The constructor subscribes the handlers, OnSourceInitialized hooks the window
 * procedure, and Loaded and ContentRendered register detector callbacks and post start-up
 * messages. Pressing close only minimizes the window and hides it from the taskbar, and activation
 * shows it there again. When the phone connection drops, the current view is cleared and a
 * reconnect prompt opens. Only a real close runs the exit steps, which release views and broadcast
 * an "Exit" message.
 */
#pragma warning disable 1591

namespace IxdaLia
{
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Messaging;
    using IxdaLia.Communicator.Data;
    using IxdaLia.ContextMenus;
    using IxdaLia.DataContract.WcfIxdaLiaDataContract;
    using IxdaLia.Infrastructure;
    using IxdaLia.Modules.Audio.AudioPlayer;
    using IxdaLia.Plugin;
    using IxdaLia.SettingView;
    using IxdaLia.SFCommunicator;
    using IxdaLia.UI.Main;
    using IxdaLia.UIDetector;
    using IxdaLia.UICommon.Controls;
    using Microsoft.Win32;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Shell;
    using System.Windows.Threading;

    /// <summary>
    /// NewMainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class NewMainWindow : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NewMainWindow"/> class.
        /// </summary>
        public NewMainWindow()
        {
            InitializeComponent();

            // Three window message ids are added to the message filter through the wrapper, so
            // those messages can reach this window from other processes; this runs right after
            // InitializeComponent, before any handler is subscribed.
            DataContract.Common.Microsoft32.ChangeWindowMessageFilter(0x0233, 0x01);
            DataContract.Common.Microsoft32.ChangeWindowMessageFilter(0x004A, 0x01);
            DataContract.Common.Microsoft32.ChangeWindowMessageFilter(0x0049, 0x01);
            this.Loaded += Window_Loaded;
            StateChanged += IxdaLiaPCMainWindow_StateChanged;
            ContentRendered += IxdaLiaPCMainWindow_ContentRendered;
            Closing += NewMainWindow_Closing;
            LocationChanged += NewMainWindow_LocationChanged;
            Activated += IxdaLiaPCMainWindow_Activated;
            // Any sender can grow or shrink the window by sending a bool with the
            // "ShowMusicMenuBar" token; the handler below does the work.
            Messenger.Default.Register<bool>(this, "ShowMusicMenuBar", this.ShowMusicMenuBar);
            DataSource.Current.StartRequestData += this.OnStartRequestSFPhoneInfo;
        }

        /// <summary>
        /// Shows the window in the taskbar again when it is activated.
        /// </summary>
        /// <param name="c">Sender argument</param>
        /// <param name="e">Event argument</param>
        private void IxdaLiaPCMainWindow_Activated(object c, EventArgs e)
        {
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// Toggles the music bar and moves both Height and MinHeight by the bar's 68 pixels, so the
        /// content area keeps its size. For example, Height 600 and MinHeight 500 become 668 and
        /// 568 on show, and go back to 600 and 500 on hide. Repeated calls with the same value
        /// change nothing, because each branch first checks the current visibility.
        /// </summary>
        private void ShowMusicMenuBar(bool show)
        {
            if (show)
            {
                if (musicPlayer.Visibility != Visibility.Visible)
                {
                    musicPlayer.Visibility = Visibility.Visible;
                    // A window already at its minimum height grows only through the raised
                    // MinHeight below, not through this explicit increase.
                    if (this.Height > this.MinHeight)
                    {
                        this.Height = this.Height + 68;
                    }

                    this.MinHeight += 68;
                }
            }
            else
            {
                if (musicPlayer.Visibility == Visibility.Visible)
                {
                    musicPlayer.Visibility = Visibility.Collapsed;
                    this.MinHeight -= 68;
                    this.Height -= 68;
                }
            }
        }

        /// <inheritdoc/>
        protected override void OnDragEnter(DragEventArgs e)
        {
            // Effects is forced to None before the check, so data without a file list is refused;
            // file drops are reported to the helper with the same None effect.
            e.Effects = DragDropEffects.None;
            if (e.Data.GetData(DataFormats.FileDrop) == null)
            {
                return;
            }

            try
            {
                // Errors from the drop helper are logged and not rethrown, so a failed drag-image
                // update never breaks dragging itself.
                DropTargetHelper.DragEnter(
                    this,
                    e.Data,
                    e.GetPosition(this),
                    e.Effects);
            }
            catch (Exception ex)
            {
                Log.Message("OnDragEnter Exception: " + ex.ToString());
            }

            base.OnDragEnter(e);
        }

        /// <inheritdoc/>
        protected override void OnDragOver(DragEventArgs e)
        {
            e.Effects = DragDropEffects.None;
            if (e.Data.GetData(DataFormats.FileDrop) == null)
            {
                return;
            }

            try
            {
                DropTargetHelper.DragOver(
                    e.GetPosition(this),
                    e.Effects);
            }
            catch (Exception ex)
            {
                Log.Message("OnDragOver Exception: " + ex.ToString());
            }

            base.OnDragOver(e);
        }

        /// <inheritdoc/>
        protected override void OnDragLeave(DragEventArgs e)
        {
            if (e.Data.GetData(DataFormats.FileDrop) == null)
            {
                return;
            }

            try
            {
                DropTargetHelper.DragLeave(e.Data);
            }
            catch (Exception ex)
            {
                Log.Message("OnDragLeave Exception: " + ex.ToString());
            }

            // Marking the leave as handled stops it from bubbling further once the helper has been
            // told the drag has ended.
            e.Handled = true;
            base.OnDragLeave(e);
        }

        /// <inheritdoc/>
        protected override void OnDrop(DragEventArgs e)
        {
            // Unlike the other drag overrides, this does not check for a file list or catch helper
            // errors; any exception from Drop propagates to the caller.
            e.Effects = DragDropEffects.None;
            DropTargetHelper.Drop(
                e.Data,
                e.GetPosition(this),
                DragDropEffects.None);
            e.Handled = true;
            base.OnDrop(e);
        }

        private void FreeBtn_Click(object c, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        /// <summary>
        /// AppButton Click Event
        /// </summary>
        /// <param name="c">Sender Argument</param>
        /// <param name="e">Event Argument</param>
        private void AppButton_Click(object c, RoutedEventArgs e)
        {
            // Only Normal switches to Maximized; both Maximized and Minimized go back to Normal.
            if (this.WindowState == System.Windows.WindowState.Normal)
            {
                this.WindowState = System.Windows.WindowState.Maximized;
            }
            else
            {
                this.WindowState = System.Windows.WindowState.Normal;
            }
        }

        private void CloseBtn_Click(object c, RoutedEventArgs e)
        {
            Close();
        }

        private void IxdaLiaPCMainWindow_StateChanged(object c, EventArgs e)
        {
            // The 8-pixel border is used only while maximized. Setting maxSizeBtn.Tag keeps the
            // button's tag in step with the window state, so styles bound to it can react.
            if (this.WindowState == WindowState.Maximized)
            {
                this.BorderThickness = new Thickness(8);
                maxSizeBtn.Tag = "Maximised";
            }
            else
            {
                this.BorderThickness = new Thickness(0);
                maxSizeBtn.Tag = string.Empty;
            }
        }

        private void Window_Loaded(object c, RoutedEventArgs e)
        {
            // The detector's reconnect-done and connect-state callbacks are routed to the handlers
            // below. DetectorEvent restores and activates this window.
            SFUIDetector.Ins.SetReconnectRequestDoneHandler(PhoneReconnectRequestDone);
            SFUIDetector.Ins.SetConnectStateChangedHandler(PhoneConnectStateChanged);

            SFUIDetector.Ins.DetectorEvent += new Action(HandleSFUIDetectorAction);
        }

        private void NewMainWindow_LocationChanged(object c, EventArgs e)
        {
            // Moving the window clears any popup the current view is showing, so a popup is never
            // left at its old position.
            CurMainView.ClearPopupInfo();
        }

        /// <inheritdoc/>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The window handle exists only once the source is initialized, which is why the hook
            // is installed here and not in the constructor.
            base.OnSourceInitialized(e);
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            if (source == null)
            {
                throw new Exception("[System Fault] Get WND Error !");
            }

            // Every message reaching the window goes through MsgProc from now on.
            source.AddHook(MsgProc);
        }

        private void IxdaLiaPCMainWindow_ContentRendered(object c, EventArgs e)
        {
            // The detector is loaded only after the first render. It is then sent this process's
            // id and one of two messages chosen by the user-experience setting.
            SFUIDetector.Ins.Load(this);
            DataContract.Common.Microsoft32.PostMsgToDetector(1800, Process.GetCurrentProcess().Id, 0);
            if (Infrastructure.ConfigSettings.SFConfigAccessor.IsUserExperience())
            {
                DataContract.Common.Microsoft32.PostMsgToDetector(1900, 0, 0);
            }
            else
            {
                DataContract.Common.Microsoft32.PostMsgToDetector(1901, 0, 0);
            }
            // A move of the data folder planned in the settings (or an interrupted one) runs now
            // that the window can own its progress view.
            new Migration.DataMigrator().Start();
        }

        private void NewMainWindow_Closing(object c, CancelEventArgs e)
        {
            // The close is cancelled every time this handler runs, so the close button hides the
            // window to the minimized, taskbar-less state. The Activated handler puts it back in
            // the taskbar.
            e.Cancel = true;
            this.WindowState = WindowState.Minimized;
            this.ShowInTaskbar = false;
        }

        private IntPtr MsgProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Each message is forwarded to the detector. The zero return and the untouched handled
            // flag let WPF process the message as usual.
            SFUIDetector.Ins.MessageFilter(hwnd, msg, wParam, lParam);
            return IntPtr.Zero;
        }

        private void OpenSetting_Click(object c, RoutedEventArgs e)
        {
            SettingViewController.Ins.Open();
        }

        private void FeedBackClick(object c, RoutedEventArgs e)
        {
            SettingViewController.Ins.FeedbackApplication();
        }

        private void UpdateClick(object c, RoutedEventArgs e)
        {
            SettingViewController.Ins.RunIxdaLiaUpdate(false);
        }

        private void AboutUsClick(object c, RoutedEventArgs e)
        {
            SettingViewController.Ins.OpenSettingAndAbout();
        }

        private void OpenOnlineHelpClick(object c, RoutedEventArgs e)
        {
            App.OpenHelpUrl();
        }

        /// <summary>
        /// Tears down every phone connection and shows the "need connect" prompt. It skips all of
        /// this only when a default client exists, phoneSN is not empty, and the client's serial
        /// differs from the upper-cased phoneSN. For example, client "AB12" and event "ab12" match,
        /// so the teardown runs; an empty phoneSN or no client always leads to teardown.
        /// </summary>
        private void PhoneConnectStateChanged(string phoneSN)
        {
            SFRemoteClientBaseInfo remoteClient = RemoteInterface.Ins.GetRemoteDefaultClient();
            if (remoteClient != null)
            {
                if (phoneSN != string.Empty)
                {
                    if (remoteClient.DeviceSN != phoneSN.ToUpper())
                    {
                        return;
                    }
                }
            }

            RemoteInterface.Ins.CloseAllPhoneConnections();

            CurMainView.UIPushOutPhone();
            CurMainView.OpenReconnectView(ConnectHintView.ReConnectInfoType.NeedConnect);
        }

        private void PhoneReconnectRequestDone(string phoneSN)
        {
            // phoneSN is not used here; any completed reconnect request clears the view and shows
            // the "get info failed" prompt.
            CurMainView.UIPushOutPhone();
            CurMainView.OpenReconnectView(ConnectHintView.ReConnectInfoType.GetInfoFailed);
        }

        private void OnStartRequestSFPhoneInfo(object c, EventArgs e)
        {
            // Each StartRequestData event from the data source makes it load the phone info again.
            DataSource.Current.InitSFPhoneInfo();
        }

        private void HandleSFUIDetectorAction()
        {
            try
            {
                // The window is restored to Normal before Activate, so a minimized window comes
                // back into view. Failures are only logged.
                this.WindowState = WindowState.Normal;
                this.Activate();
            }
            catch (Exception ex)
            {
                Log.Message("HandleSFUIDetectorAction Exception: " + ex.ToString());
            }
        }

        private void HandleMainWindowExited()
        {
            // Invoke runs the cleanup synchronously on the UI thread, so the plugin view and the
            // static view references are cleared before "Exit" is sent.
            this.Dispatcher.Invoke(() =>
            {
                PluginsManager.Ins.RemoveAndDisposePluginView();
                FileOperationHelper.mainView = null;
                WPFVisualTreeHelper.RightView = null;
                Messenger.Default.Send<bool>(true, "Exit");
            });
        }

        /// <inheritdoc/>
        protected override void OnClosed(EventArgs e)
        {
            // The exit cleanup runs before the base OnClosed, so the views are released before the
            // Closed event is raised.
            HandleMainWindowExited();
            base.OnClosed(e);
        }
    }
}
#pragma warning restore 1591
