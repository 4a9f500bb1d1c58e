/*
 * Hosts several settings panels in one window and shows exactly one at a time: each radio button's
 * Checked handler calls CloseAll and then makes its own panel visible, and ShowSettingView and
 * ShowSyncSetting pick a panel by checking its button and then show the window. Between Loaded and
 * Unloaded the window listens to two IdeaPillsPushHub events and to the Messenger tokens
 * "LoginValvodexSuccess", "LogoutValvodex" and "ToValvodexView". Login and logout swap the content
 * of MainFrame and report the new login state to IdeaPillSyncController's callback. The Backup1
 * flag on ideaPillsSharedButton is set when an invite arrives while the shared panel is hidden,
 * and cleared when that panel opens or the hub raises its close event.
 */
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.DataContract.CommonUtils;
using IxdaLia.DataContract.Common;
using IxdaLia.Detector.SettingView.IdeaPillsShared;
using IxdaLia.FileSync.Sync;
using IxdaLia.Framework.Network;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.Infrastructure.PushHub;
using IxdaLia.SettingView;
using IxdaLia.SettingView.ValvodexView;
using IxdaLia.UICommon;
using IxdaLia.SettingView.IdeaPills;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxdaLia
{
    /// <summary>
    /// SettingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SettingWindow : Window
    {
        /// <summary>
        /// 点击手机按钮，弹出手机配对框时，需要设置设置窗口隐藏
        /// </summary>
        public event Action PhoneConnectButtonClicked;

        /// <summary>
        /// Settings window that switches between panels; ValvodexView content is rebuilt in
        /// MainFrame on each visit, while the other panels are fixed and only toggled by
        /// visibility.
        /// </summary>
        public SettingWindow()
        {
            InitializeComponent();
            this.Loaded += SettingWindow_Loaded;
            this.Unloaded += SettingWindow_Unloaded;
        }

        /// <summary>
        /// Runs the change through Dispatcher.Invoke so the button is updated on the UI thread,
        /// whatever thread raises the hub event.
        /// </summary>
        void IdeaPillsPushHub_IdeaPillsSharedViewRedCloseEvent(object args)
        {
            this.Dispatcher.Invoke(
                new Action(() =>
                    {
                        this.ideaPillsSharedButton.Backup1 = false;
                    })
                );
        }

        /// <summary>
        /// Visibility is read through the dispatcher. If the shared panel is hidden, the button is
        /// flagged. If the panel is already visible, the controller's red point is closed at once
        /// instead.
        /// </summary>
        void IdeaPillsPushHub_Push_Invite_Event(object args)
        {
            if (this.Dispatcher.Invoke(() => this.ideaPillsSharedSetting.Visibility) != System.Windows.Visibility.Visible)
            {
                this.Dispatcher.Invoke(
                new Action(() =>
                    {
                        this.ideaPillsSharedButton.Backup1 = true;
                    })
                );
            }
            else
            {
                IdeaPillsNotifiactionController.Ins.IdeaPillsSharedConfigRedPointClose();
            }
        }

        /// <summary>
        /// Hub and Messenger subscriptions are made here and removed in SettingWindow_Unloaded with
        /// the same handlers and tokens, so they only live while the window is loaded.
        /// </summary>
        private void SettingWindow_Loaded(object sender, RoutedEventArgs e)
        {
            IdeaPillsPushHub.Push_Invite_Event += IdeaPillsPushHub_Push_Invite_Event;
            IdeaPillsPushHub.IdeaPillsSharedViewRedCloseEvent += IdeaPillsPushHub_IdeaPillsSharedViewRedCloseEvent;

            Messenger.Default.Register<object>(this, "LoginValvodexSuccess", LoginValvodexSuccess);
            Messenger.Default.Register<object>(this, "LogoutValvodex", LogoutValvodex);
            Messenger.Default.Register<object>(this, "ToValvodexView", ToValvodexView);
            // Starts the button flag from the controller's stored state, so a red point raised
            // before the window loaded still shows.
            if (IdeaPillsNotifiactionController.Ins.IsSettingShowRedPoint)
            {
                this.ideaPillsSharedButton.Backup1 = true;
            }
            else
            {
                this.ideaPillsSharedButton.Backup1 = false;
            }

            // Passes the sync panel's connect click on to this window's PhoneConnectButtonClicked.
            // If nothing is subscribed, the null check makes the click do nothing.
            this.syncSetting.ConnectButtonClicked += () =>
            {
                if (PhoneConnectButtonClicked != null)
                {
                    PhoneConnectButtonClicked();
                }
            };
        }

        private void SettingWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            IdeaPillsPushHub.Push_Invite_Event -= IdeaPillsPushHub_Push_Invite_Event;
            IdeaPillsPushHub.IdeaPillsSharedViewRedCloseEvent -= IdeaPillsPushHub_IdeaPillsSharedViewRedCloseEvent;

            Messenger.Default.Unregister<object>(this, "LoginValvodexSuccess", LoginValvodexSuccess);
            Messenger.Default.Unregister<object>(this, "LogoutValvodex", LogoutValvodex);
            Messenger.Default.Unregister<object>(this, "ToValvodexView", ToValvodexView);
        }

        /// <summary>
        /// Empties Token and Uid on the shared SFNetworkAgent and deletes the stored token setting.
        /// Because valvodexViewButton_Checked chooses a view by whether Token is empty, the next
        /// visit to that panel shows ValvodexStartView.
        /// </summary>
        void ClearupGarviriaInfo()
        {
            SFNetworkAgent.Ins.Token = string.Empty;
            SFNetworkAgent.Ins.Uid = string.Empty;
            ValvodexTokenHelper tokenHelp = new ValvodexTokenHelper();
            tokenHelp.DeleteValvodexTokenSetting();
        }

        /// <summary>
        /// Checking the radio button runs valvodexViewButton_Checked, which refills MainFrame, so
        /// Children[0] is the freshly created view.
        /// </summary>
        private void ToValvodexView(object obj)
        {
            this.valvodexViewButton.IsChecked = true;
            UserControl uc = this.MainFrame.Children[0] as UserControl;
            if (uc != null && obj != null)
            {
                IxdaLia.UICommon.Message.SFMessageMinBox.Show(this, uc, obj.ToString(), 70, 210);
            }
        }

        /// <summary>
        /// Replaces MainFrame content with the sync settings view first, then tells the sync
        /// controller the user is logged in. An exception from that call is caught and ignored, so
        /// the view swap stands.
        /// </summary>
        private void LoginValvodexSuccess(object obj)
        {
            this.MainFrame.Children.Clear();
            this.MainFrame.Children.Add(new ValvodexSyncSettingView());
            try
            {
                IxdaLia.IdeaPills.Cloud.IdeaPillSyncController.Ins.WCFCallback.OnZaldavikCloudLoginChanged(true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Credentials are cleared before the view is swapped and the logout is reported. All three
        /// steps share one try block, so if an earlier step throws, the later ones are skipped
        /// without notice.
        /// </summary>
        private void LogoutValvodex(object obj)
        {
            try
            {
                ClearupGarviriaInfo();
                this.MainFrame.Children.Clear();
                this.MainFrame.Children.Add(new ValvodexStartView());
                IxdaLia.IdeaPills.Cloud.IdeaPillSyncController.Ins.WCFCallback.OnZaldavikCloudLoginChanged(false);
            }
            catch (Exception)
            {
            }
        }

        private void Window_MouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void MinBtn_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        /// <summary>
        /// Closes commonView before closing the window itself.
        /// </summary>
        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.commonView.Close();
            this.Close();
        }

        private void CommonViewButton_Checked(object sender, RoutedEventArgs e)
        {
            CloseAll();
            this.commonView.Visibility = System.Windows.Visibility.Visible;
        }

        private void DeviceViewButton_Checked(object sender, RoutedEventArgs e)
        {
            CloseAll();
            this.deviceManager.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Collapses all five panels. Every Checked handler calls this before showing its own
        /// panel, so at most one panel is visible.
        /// </summary>
        private void CloseAll()
        {
            this.commonView.Visibility = System.Windows.Visibility.Collapsed;
            this.deviceManager.Visibility = System.Windows.Visibility.Collapsed;
            this.syncSetting.Visibility = System.Windows.Visibility.Collapsed;
            this.MainFrame.Visibility = System.Windows.Visibility.Collapsed;
            this.ideaPillsSharedSetting.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// MainFrame is cleared and rebuilt on each visit. A null or empty Token gives
        /// ValvodexStartView; any other token gives ValvodexSyncSettingView.
        /// </summary>
        private void valvodexViewButton_Checked(object sender, RoutedEventArgs e)
        {
            CloseAll();
            this.MainFrame.Visibility = System.Windows.Visibility.Visible;
            this.MainFrame.Children.Clear();
            if (String.IsNullOrEmpty(SFNetworkAgent.Ins.Token))
            {
                this.MainFrame.Children.Add(new ValvodexStartView());
            }
            else
            {
                this.MainFrame.Children.Add(new ValvodexSyncSettingView());
            }
        }

        private void syncSettingButton_Checked(object sender, RoutedEventArgs e)
        {
            CloseAll();
            this.syncSetting.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Setting IsChecked raises the button's Checked handler, which does the actual panel
        /// switch. In WPF, Checked is not raised again if the button is already checked, so
        /// choosing the panel that is already shown does not rerun its handler or rebuild
        /// MainFrame.
        /// </summary>
        public void ShowSettingView(SettingViewIndexEnums viewIndex, object args)
        {
            switch (viewIndex)
            {
                case SettingViewIndexEnums.CommonView:
                    this.commonViewButton.IsChecked = true;
                    break;
                case SettingViewIndexEnums.DeviceView:
                    this.deviceViewButton.IsChecked = true;
                    break;
                case SettingViewIndexEnums.ValvodexView:
                    this.valvodexViewButton.IsChecked = true;
                    break;
                case SettingViewIndexEnums.SyncSettingView:
                    this.syncSettingButton.IsChecked = true;
                    break;
                case SettingViewIndexEnums.IdeaPillsShared:
                    // With no token the shared panel is not opened; the login panel is shown
                    // instead.
                    if (String.IsNullOrEmpty(SFNetworkAgent.Ins.Token))
                    {
                        this.valvodexViewButton.IsChecked = true;
                    }
                    else
                    {  
                        this.ideaPillsSharedButton.IsChecked = true;
                        // Any boxed bool, true or false alike, opens the add-invite view. Null or
                        // any other type only shows the panel.
                        if (args != null && args is bool)
                        {
                            this.ideaPillsSharedSetting.ShowAddInvited();
                        }
                    }
                    break;
                default:
                    this.commonViewButton.IsChecked = true;
                    break;
            }

            this.Show();
        }

        public void ShowSyncSetting()
        {
            this.syncSettingButton.IsChecked = true;
            this.Show();
        }

        /// <summary>
        /// InitializeData reloads the panel on each visit. The controller's red point is closed
        /// only when the button was flagged. OnIdeaPillsSharedViewRedClose is raised every time;
        /// while this window is loaded, that reaches
        /// IdeaPillsPushHub_IdeaPillsSharedViewRedCloseEvent above.
        /// </summary>
        private void ideaPillsSharedButton_Checked(object sender, RoutedEventArgs e)
        {
            CloseAll();
            this.ideaPillsSharedSetting.Visibility = System.Windows.Visibility.Visible;
            this.ideaPillsSharedSetting.InitializeData();

            if (this.ideaPillsSharedButton.Backup1)
            {
                this.ideaPillsSharedButton.Backup1 = false;
                IdeaPillsNotifiactionController.Ins.IdeaPillsSharedConfigRedPointClose();
            }
            IdeaPillsPushHub.OnIdeaPillsSharedViewRedClose();
        }
    }
}
