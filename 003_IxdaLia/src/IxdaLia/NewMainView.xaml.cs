/*
 * Drives the main view's right-hand panel, which holds one child view at a time. The child is
 * chosen by the left tree selection and by a RightNavEnum state that connection events set.
 * Messenger messages keyed by string tokens update the loading flags and counts of second-level
 * tree items, toggle the two device views, and open a tip popup that a timer closes.
 * RightNavChanged stores the requested state in _rightNav before deciding anything, so selecting a
 * tree item later can replay it. Disconnect paths call UIPushOutPhone to tear down phone data,
 * then return to the device search view.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using CachedImage;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.CollectionSpace.DuplicateFilesService;
using IxdaLia.CollectionSpace.SpaceView;
using IxdaLia.Communicator.Data;
using IxdaLia.Communicator.Provider;
using IxdaLia.Context;
using IxdaLia.ContextMenus;
using IxdaLia.Core;
using IxdaLia.Core.Common;
using IxdaLia.Core.TaskPools;
using IxdaLia.Core.TSDispatcher;
using IxdaLia.DataContract.Common;
using IxdaLia.DataContract.ControlTransferPacket;
using IxdaLia.FileSync;
using IxdaLia.FileSync.IntroGuide;
using IxdaLia.FileSync.Intros;
using IxdaLia.FileSync.Services;
using IxdaLia.Infrastructure;
using IxdaLia.InterfaceContract;
using IxdaLia.Main.Present.DeviceManager;
using IxdaLia.Main.Present.MainServices;
using IxdaLia.Main.Present.TransferModules;
using IxdaLia.Main.Present.Windows;
using IxdaLia.Model;
using IxdaLia.Modules.Intro;
using IxdaLia.Modules.Settings;
using IxdaLia.Plugin;
using IxdaLia.PluginContract;
using IxdaLia.PhoneSuiteResources.Resources;
using IxdaLia.Modules.UpdateModule;
using IxdaLia.SFCommunicator;
using IxdaLia.UICommon.Controls;

using IxdaLia.UIDetector;
using IxdaLia.ViewModel;
using IxdaLia.WorkspaceTab.FileSpace.SpaceView;
using System.Windows.Threading;
using IxdaLia.Loader;
using IxdaLia.PhoneSuiteResources.Utils;
using IxdaLia.Settings.SettingInfo.FileTransSetting;

namespace IxdaLia
{
    /// <summary>
    /// NewMainView.xaml 的交互逻辑
    /// </summary>
    public partial class NewMainView : UserControl
    {
        #region Property

        /// <summary>
        /// Only ever placed into rightView from RightNavChanged for the RightNavIxdaLia and
        /// RightNavModule cases. A null value leaves the current right view in place.
        /// </summary>
        public UserControl CurIxdaLiaView { get; set; } = null;
        /// <summary>
        /// Created on first use by ShowLoadingView and reused after that.
        /// </summary>
        private IxdaLia.Loader.LoadingView loadingView;
        /// <summary>
        /// Created by CreateIntroWifiView on every load of this control, and on demand when still
        /// null. While it is in the visual tree, its Loaded and Unloaded handlers start and stop
        /// device scanning.
        /// </summary>
        IntroWifiView _introWifiView;
        /// <summary>
        /// Last non-root tree item chosen. While it is a local menu, RightNavChanged records the
        /// new state but changes nothing on screen.
        /// </summary>
        private LeftNavItemInfo _selectedLeftNavItemInfo;
        /// <summary>
        /// Last state passed to RightNavChanged. RightRouteNav replays it when a tree item that is
        /// neither local nor phone-info is selected.
        /// </summary>
        private RightNavEnum _rightNav;
        #endregion

        #region ctor
        public NewMainView()
        {
            InitializeComponent();
            CachedImage.FileCache.AppCacheMode = FileCache.CacheMode.Dedicated;
            // NewMainView_Loaded registers the same tokens again after unregistering everything
            // for this instance, so each handler ends up registered once.
            Messenger.Default.Register<Tuple<string, bool>>(this, "LeftNavRefreshLoading", Leftchange);
            Messenger.Default.Register<Tuple<string, long?>>(this, "LeftNavRefreshCount", LeftChangeCount);
            Messenger.Default.Register<bool?>(this, "LeftNavSelectedNull", NavSelect);
            //重置ScView按钮的状态
            Messenger.Default.Register<bool>(this, "ConnectSuccess", ShowScView);
            Messenger.Default.Register<string>(this, "ShowDupTipWhenFileDeleted", ShowTip);

            // The handler wraps its work in Dispatcher.Invoke, so the UI teardown always runs on
            // this control's thread.
            RemoteInterface.Ins.RemoteClientNull += this.RemoteClientNull;
            //清除路由传递到pluginview上的事件
            this.leftMenuTreeView.PreviewMouseDoubleClick += (sender, e) => { e.Handled = true; };

            // Of the plugin notifications, only IdeaPillsSavedNotify is acted on.
            PluginsManager.Ins.NotifyPluginInfoFromPluginManager += Ins_NotifyPluginInfoFromPluginManager;
            // Positions the tip popup centered horizontally with its bottom edge on the target's
            // bottom.
            NoRecordTip.CustomPopupPlacementCallback = CustomPopupPlacementCallback;
        }

        #endregion

        #region Callback
        private void RemoteClientNull()
        {
            this.Dispatcher.Invoke(() => 
            {
                // The teardown runs only with a view model present and the phone not already
                // flagged as disconnected, so a repeated null-client event does nothing.
                if (((DataContext as NewMainViewModel) is NewMainViewModel vm) && !vm.IsPhoneDisConnected())
                {
                    // UIPushOutPhone calls Dispatcher.Invoke again; from the UI thread that nested
                    // call runs inline.
                    UIPushOutPhone();
                    //设备断开，发消息给UploadFillView，关闭所有上传线程（共享工作空间可能正在向手机上传中）
                    Log.Message($"UploadFillView Stop! {333}");
                    // Goes back to the device intro view once the phone is gone. RightNavChanged
                    // also handles the case where no tree item has been selected yet.
                    RightNavChanged(RightNavEnum.RightNavDevices);
                }
            });
        }

        private void NavSelect(bool? state)
        {
            // A null state carries no SD card information, so nothing is forwarded.
            if (!state.HasValue)
            {
                return;
            }
            PhoneManager.Ins.SDCardStateChanged(state);
        }

        private void LeftChangeCount(Tuple<string, long?> guidAndCount)
        {
            // BeginInvoke queues the update and returns at once, so the sender never waits on the
            // UI thread; the null check runs later inside the queued action.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (guidAndCount != null)
                {
                    // Only the children of top-level items are searched, not the top-level items
                    // themselves. Every child whose GUID matches is updated, so for ("a", 12) each
                    // child with GUID "a" gets Count 12; a null count is also stored.
                    foreach (LeftNavItemInfo item in leftMenuTreeView.Items)
                    {
                        if (item.Children != null && item.Children.Count > 0)
                        {
                            foreach (LeftNavItemInfo child in item.Children)
                            {
                                if (child.GUID == guidAndCount.Item1)
                                {
                                    child.Count = guidAndCount.Item2;
                                }
                            }
                        }
                    }
                }
            }));
        }

        private void Leftchange(Tuple<string, bool> guidAndLoading)
        {
            // Same queued walk as LeftChangeCount, setting IsLoading instead of Count.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (guidAndLoading != null)
                {
                    foreach (LeftNavItemInfo item in leftMenuTreeView.Items)
                    {
                        if (item.Children != null && item.Children.Count > 0)
                        {
                            foreach (LeftNavItemInfo child in item.Children)
                            {
                                if (child.GUID == guidAndLoading.Item1)
                                {
                                    child.IsLoading = guidAndLoading.Item2;
                                }
                            }
                        }
                    }
                }
            }));
        }

        private void RightRouteNav(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Root menus return before anything is cleared, so the previous right view and the
            // stored selection both stay.
            if (e.NewValue is LeftNavItemInfo)
            {
                if (((LeftNavItemInfo)e.NewValue).IsRootMenu)
                {
                    return;
                }
                // Clearing first means each branch below starts from an empty panel; the intro
                // view's popups are cleared before it is removed.
                ClearRightView();
                _selectedLeftNavItemInfo = (LeftNavItemInfo)e.NewValue;
                (DataContext as NewMainViewModel).SelectedMenuInfo = _selectedLeftNavItemInfo;
                if (_selectedLeftNavItemInfo.IsLocalMenu)
                {
                    // A local menu shows its plugin view directly; RightNavChanged would return
                    // early for it anyway.
                    rightView.Children.Add((UIElement)PluginsManager.Ins.GetPluginContentViewByMenu(_selectedLeftNavItemInfo));
                    return;
                }
                if (_selectedLeftNavItemInfo.IsPhoneInfoMenu)
                {
                    rightView.Children.Add((UIElement)PhoneManager.Ins.GetPhoneConvtentViewByMenu(_selectedLeftNavItemInfo));
                    return;
                }
                // Replays the last state onto the now-empty panel. If that state is
                // RightNavIxdaLia or RightNavModule and CurIxdaLiaView is null, the panel stays
                // empty.
                RightNavChanged(_rightNav);
            }
        }

        private void RestoreNavSelection(object sender, RoutedEventArgs e)
        {
            if (_selectedLeftNavItemInfo != null)
            {
                // Reapplies the stored selection so the tree highlight matches the panel again.
                _selectedLeftNavItemInfo.IsSelected = true;
            }
        }

        private void PhoneConnectClosedEx(object sender, RoutedEventArgs e)
        {
            // Content is cleared first; UIPushOutPhone then runs only if the view model still
            // reports a connection, and the device view is shown either way.
            DataSource.Current.ClearContent();
            UIPushOutPhone();
            RightNavChanged(RightNavEnum.RightNavDevices);
        }

        private void _introWifiView_Loaded(object sender, RoutedEventArgs e)
        {
            SFUIDetector.Ins.StartScanService();
            // These handlers come from SFUIDetector for the current _introWifiView. Unloaded
            // removes handlers fetched the same way, so removal works only if the getter returns
            // equal delegates for the same view.
            SFUIDetector.Ins.WifiStateChanged += SFUIDetector.Ins.GetRaiseWifiStateChangeHandler(_introWifiView);
            SFUIDetector.Ins.PhoneDeviceChanged += SFUIDetector.Ins.GetUIPhoneDeviceChangedHandler(_introWifiView);
        }

        private void _introWifiView_Unloaded(object sender, RoutedEventArgs e)
        {
            SFUIDetector.Ins.StopScanService();
            // Besides the scan service, the QR scan manager is also stopped when the device view
            // leaves the tree.
            QRScanManager.GetInstance().Stop();
            SFUIDetector.Ins.WifiStateChanged -= SFUIDetector.Ins.GetRaiseWifiStateChangeHandler(_introWifiView);
            SFUIDetector.Ins.PhoneDeviceChanged -= SFUIDetector.Ins.GetUIPhoneDeviceChangedHandler(_introWifiView);
        }

        #endregion

        #region Method
        /// <summary>
        /// 重置ScView按钮的状态
        /// </summary>
        private void ShowScView(bool isConnect)
        {
            // Starts from the connected layout (valvodexDeviceView visible) and swaps it only when
            // isConnect is false.
            otherPhoneDeviceView.Visibility = Visibility.Hidden;
            valvodexDeviceView.Visibility = Visibility.Visible;

            if (!isConnect)
            {
                otherPhoneDeviceView.Visibility=Visibility.Visible;
                valvodexDeviceView.Visibility= Visibility.Hidden;
            }

        }

        internal void RightNavChanged(RightNavEnum rightNav)
        {
            // Stored before the local-menu check, so a state that arrives while a plugin view is
            // shown is not lost. If Connecting arrives while a local item is selected, nothing
            // changes; picking a non-local item later replays RightNavLoading and shows the
            // loading view.
            _rightNav = rightNav;
            // With no tree item selected yet, the switch below still runs.
            if (_selectedLeftNavItemInfo != null && _selectedLeftNavItemInfo.IsLocalMenu)
            {
                return;
            }
            switch (rightNav)
            {
                case RightNavEnum.RightNavLoading:
                    ShowLoadingView();
                    break;
                case RightNavEnum.RightNavDevices:
                    ShowIntroWifiView();
                    break;
                case RightNavEnum.RightNavIxdaLia:
                    ShowIxdaLiaView(CurIxdaLiaView);
                    break;
                case RightNavEnum.RightNavModule:
                    ShowModuleView(CurIxdaLiaView);
                    break;
            }
        }

        /// <summary>
        /// Shows one screen on the right: the device search for the intro, home and disconnected
        /// screens, the loading view while connecting, and CurIxdaLiaView for the others.
        /// </summary>
        public void SwitchView(MainViewType viewType)
        {
            switch (viewType)
            {
                // Connecting shows the loading view; Trust and SFException show whatever
                // CurIxdaLiaView holds; every other type falls back to the device search.
                case MainViewType.Connecting:
                    RightNavChanged(RightNavEnum.RightNavLoading);
                    break;
                case MainViewType.Trust:
                case MainViewType.SFException:
                    RightNavChanged(RightNavEnum.RightNavIxdaLia);
                    break;
                default:
                    RightNavChanged(RightNavEnum.RightNavDevices);
                    break;
            }
        }

        public void OpenReconnectView(ConnectHintView.ReConnectInfoType infoType)
        {
            // Runs synchronously on the UI thread. A new ConnectHintView replaces CurIxdaLiaView,
            // so later replays of RightNavIxdaLia show this hint too.
            Dispatcher.Invoke(() =>
            {
                CurIxdaLiaView = new ConnectHintView(infoType);
                RightNavChanged(RightNavEnum.RightNavIxdaLia);
            });
        }

        private void ShowIntroWifiView()
        {
            if (_introWifiView == null)
            {
                CreateIntroWifiView();
            }
            // When the view is already a child, nothing changes, so it is not unloaded and
            // reloaded and scanning is not restarted.
            if (!rightView.Children.Contains(_introWifiView))
            {
                rightView.Children.Clear();
                rightView.Children.Add(_introWifiView);
            }
        }

        private void CreateIntroWifiView()
        {
            _introWifiView = new IntroWifiView();
            _introWifiView.Loaded += _introWifiView_Loaded;
            _introWifiView.Unloaded += _introWifiView_Unloaded;
        }

        private void ShowLoadingView()
        {
            if (loadingView == null)
            {
                loadingView = new IxdaLia.Loader.LoadingView();
            }
            // Same guard as the intro view: an already shown loading view is left untouched.
            if (!rightView.Children.Contains(loadingView))
            {
                AddToRightView(loadingView);
            }
        }

        private void ShowIxdaLiaView(UserControl view)
        {
            AddToRightView(view);
        }

        private void ShowModuleView(UserControl view)
        {
            AddToRightView(view);
        }

        private void AddToRightView(UserControl view)
        {
            // A null view is ignored, which keeps whatever the panel currently shows.
            if (view != null)
            {
                ClearRightView();
                rightView.Children.Add(view);
            }
        }

        private void ClearRightView()
        {
            // The intro view's popups are cleared before removal; removing it then fires its
            // Unloaded handler, which stops scanning.
            if (rightView.Children.Contains(_introWifiView))
            {
                _introWifiView.ClearPopupInfo();
            }
            rightView.Children.Clear();
        }

        public void UIPushOutPhone()
        {
            this.Dispatcher.Invoke(() =>
            {
                // Runs only while the view model reports a connection, so calling it twice tears
                // down once.
                if (((DataContext as NewMainViewModel) is NewMainViewModel vm) && vm.IsConnected())
                {
                    PhoneManager.Ins.ClearAllPhoneViewData();
                    // Static references to the phone views are dropped along with the cleared
                    // phone data.
                    FileOperationHelper.mainView = null;
                    WPFVisualTreeHelper.RightView = null;

                    //伪离线
                    HideDeviceViews();
                    //消除UploadFileView. NewFileView. NewImageView.
                    Messenger.Default.Send(true, "UploadFilePageProcess");

                    (DataContext as NewMainViewModel).CloseConnection();
                    // The phone image and detector message follow CloseConnection, after the
                    // connection is already closed.
                    DeviceInfoHelper.ClearPhoneImage();
                    Microsoft32.PostMsgToDetector(1802, 0, 0);
                }
            });
        }

        public void ClearPopupInfo()
        {
            // Only IntroWifiView children are touched; any other child is skipped.
            foreach (var item in rightView?.Children)
            {
                if (item is IntroWifiView)
                {
                    ((IntroWifiView)item).ClearPopupInfo();
                }
            }
        }

        private System.Windows.Controls.Primitives.CustomPopupPlacement[] CustomPopupPlacementCallback(Size popupSize, Size targetSize, Point offset)
        {
            // The x offset centers the popup and the y offset aligns the bottom edges. A 400x100
            // target with a 200x40 popup gives the point (100, 60).
            var placement = new System.Windows.Controls.Primitives.CustomPopupPlacement(
                new Point((targetSize.Width - popupSize.Width) / 2, targetSize.Height - popupSize.Height),
                System.Windows.Controls.Primitives.PopupPrimaryAxis.Vertical);
            return new[] { placement };
        }
        #endregion

        private void NewMainView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes every Messenger registration of this instance. The RemoteInterface and
            // PluginsManager event subscriptions from the constructor stay attached.
            Messenger.Default.Unregister(this);
        }

        private void NewMainView_Loaded(object sender, RoutedEventArgs e)
        {
            // Unregistering first keeps the constructor's registrations, or those of an earlier
            // load, from being added a second time.
            Messenger.Default.Unregister(this);
            Messenger.Default.Register<Tuple<string, bool>>(this, "LeftNavRefreshLoading", Leftchange);
            Messenger.Default.Register<Tuple<string, long?>>(this, "LeftNavRefreshCount", LeftChangeCount);
            Messenger.Default.Register<bool?>(this, "LeftNavSelectedNull", NavSelect);
            Messenger.Default.Register<bool>(this, "ConnectSuccess", ShowScView);
            Messenger.Default.Register<string>(this, "ShowDupTipWhenFileDeleted", ShowTip);
            // A fresh intro view replaces the field on every load; the next ShowIntroWifiView adds
            // this new instance.
            CreateIntroWifiView();
        }

        #region QRPhoneStateChanged

        //伪离线：隐藏设备视图
        private void HideDeviceViews()
        {
            // Both device views are hidden, unlike ShowScView, which always leaves one of them
            // visible.
            otherPhoneDeviceView.Visibility = Visibility.Hidden;
            valvodexDeviceView.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// 供外部调用，令IdeaPills模块的二级菜单选中
        /// </summary>
        public void IdeaPillsNavSeleted()
        {
            // This assumes the first menu has at least one child. Any exception, such as a missing
            // view model or empty lists, is swallowed, so the call then does nothing.
            try
            {
                (DataContext as NewMainViewModel).MenuInfos[0].Children[0].IsSelected = true;
            }
            catch (Exception ex)
            {

            }
        }

        #endregion
        #region IdeaPillsUI


        private void ShowTip(string tip)
        {
            // The text is set before the popup opens, so the popup shows this tip rather than the
            // previous text.
            txtTip.Text = tip;
            NoRecordTip.IsOpen = true;
            ShowPopupTip();
        }


        private void Ins_NotifyPluginInfoFromPluginManager(PluginInfoTypeEnum pluginInfoType, object obj)
        {
            //功能上发生变化
            switch (pluginInfoType)
            {
                case PluginInfoTypeEnum.IdeaPillsSavedNotify:
                    IdeaPillsSavedNotify();
                    break;

            }
        }


        public void IdeaPillsSavedNotify()
        {
            // Opens the popup with whatever text it already holds.
            NoRecordTip.IsOpen = true;
            ShowPopupTip();
        }

        private void ShowPopupTip()
        {
            // Each call starts its own 3-second timer, and the first to fire closes the popup.
            // Tips at 0 s and 2 s both close at 3 s.
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(3);
            timer.Tick += timer_Tick;
            timer.Start();
        }

        void timer_Tick(object sender, EventArgs e)
{
    DispatcherTimer timer = (DispatcherTimer)sender;
    // Stopping the timer and detaching the handler makes each timer fire exactly once.
    timer.Stop();
    timer.Tick -= timer_Tick;
            NoRecordTip.IsOpen = false;
}

        #endregion
    }
}
