/*
 * Shows and edits sync settings for a connected phone: its name, auto-sync state and sync status,
 * plus the local drive that holds the synced data. On load it fills its bindable properties from
 * the first known sync context, subscribes to client connect and disconnect notifications and to
 * sync progress, and fills the drive list; those subscriptions are dropped when the host window
 * closes. Notifications are queued onto the control's dispatcher before they touch properties or
 * controls. Ticking auto-sync starts or cancels a sync through the stored context. Choosing a
 * different drive records a migration, launches IxdaLiaStart.exe and ends this process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using IxdaLia.UICommon;
using IxdaLia.Infrastructure;
using IxdaLia.FileSync.Sync;
using IxdaLia.DataContract.FileSync;
using IxdaLia.Communicator.Sync;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;

namespace IxdaLia.SettingView
{
    /// <summary>
    /// SyncSettingView.xaml 的交互逻辑
    /// </summary>
    public partial class SyncSettingView : UserControl, INotifyPropertyChanged
    {
        public event Action ConnectButtonClicked;

        /// <summary>
        /// Context of the device currently shown; it is null while no phone is connected or no
        /// context was found, and auto-sync clicks and status updates check it before use.
        /// </summary>
        private FileSyncContext SyncContext;

        private List<StorageInfo> storageInfos;

        private string _connectedPhoneName;
        public bool _isAutoSync;
        public bool _isInSyncing;
        private bool _isPhoneConnected;
        private DateTime _lastSyncTime;
        private string _syncStatusText;
        public bool _isSyncBefore;

        /// <summary>
        /// These localized texts are read once, when the control is constructed; a missing resource
        /// key leaves the field null.
        /// </summary>
        private string SyncStatusNeverSyncBefore = Application.Current.Resources["SyncStatusNeverSyncBefore"] as string;
        private string SyncStatusInProgress = Application.Current.Resources["SyncStatusInProgress"] as string;
        private string LastSynTimeFormat = Application.Current.Resources["LastSynTimeFormat"] as string;
        /// <summary>
        /// Holds the content of the drive item selected at load; cancelling a drive change
        /// reselects the item with exactly this text.
        /// </summary>
        private string selectedPathValue = string.Empty;


        private List<StorageInfo> StorageInfos
        {
            get
            {
                // The list is fetched at most once while the result is non-null; a null result is
                // fetched again on the next read.
                if (storageInfos == null)
                {
                    storageInfos = Infrastructure.LocalStorageInfo.GetAvaialbeStorage();
                }
                return storageInfos;
            }
        }

        public SyncSettingView()
        {
            InitializeComponent();
            Loaded += SyncSettingView_Loaded;
            Log.Message("SyncSettingView - created.");
        }

        public string ConnectedPhoneName
        {
            get
            {
                return _connectedPhoneName;
            }
            // Like every setter below, this raises PropertyChanged on each assignment, even when
            // the value has not changed.
            set
            {
                _connectedPhoneName = value;
                RaiseChange("ConnectedPhoneName");
            }
        }

        public string ConnectedDeviceUUID { get; set; }

        public bool IsAutoSync
        {
            get
            {
                return _isAutoSync;
            }
            set
            {
                _isAutoSync = value;
                RaiseChange("IsAutoSync");
            }
        }


        public bool IsInSyncing
        {
            get
            {
                return _isInSyncing;
            }
            set
            {
                _isInSyncing = value;
                RaiseChange("IsInSyncing");
            }
        }

        public bool IsPhoneConnected
        {
            get
            {
                return _isPhoneConnected;
            }
            set
            {
                _isPhoneConnected = value;
                RaiseChange("IsPhoneConnected");
            }
        }

        public DateTime LastSyncTime
        {
            get
            {
                return _lastSyncTime;
            }
            set
            {
                _lastSyncTime = value;
                RaiseChange("LastSyncTime");
            }
        }

        public string SyncStatusText
        {
            get
            {
                return _syncStatusText;
            }
            set
            {
                _syncStatusText = value;
                RaiseChange("SyncStatusText");
            }
        }

        public bool IsSyncBefore
        {
            get
            {
                return _isSyncBefore;
            }
            set
            {
                _isSyncBefore = value;
                RaiseChange("IsSyncBefore");
            }
        }



        /// <summary>
        /// Fills the bound properties from a device's sync context; only None, Abort and Completed
        /// count as idle, every other status counts as in progress.
        /// </summary>
        private void LoadBySynContext(FileSyncContext context)
        {
            SyncContext = context;

            switch (context.Status)
            {
                case FileSyncStatus.None:
                case FileSyncStatus.Abort:
                case FileSyncStatus.Completed:
                    IsInSyncing = false;
                    break;
                default:
					IsInSyncing = true;
					break;
            }
            
            ConnectedDeviceUUID = context.DeivceUUID;
            IsPhoneConnected = true;
            ConnectedPhoneName = context.DeviceName;
            IsAutoSync = context.LocalSetting.IsAutoSync;
            LastSyncTime = context.LocalSetting.LastSyncTime;
            IsSyncBefore = context.LocalSetting.IsSyncBefore;

            // Never-synced takes precedence over in-progress, so a first sync that is running
            // still shows the never-synced text.
            if (!IsSyncBefore)
            {
                SyncStatusText = SyncStatusNeverSyncBefore;
            }
            else if (IsInSyncing)
            {
                SyncStatusText = SyncStatusInProgress;
            }
            else
            {
                // LastSynTimeFormat receives the time as one string argument in the current
                // culture's DateTime.ToString form.
                SyncStatusText = string.Format(LastSynTimeFormat, LastSyncTime.ToString());
            }

            // The checkbox is also set directly here, not only through the IsAutoSync property.
            chkIsAutoSync.IsChecked = context.LocalSetting.IsAutoSync;
        }

        private void PhoneDisconnected()
        {
            // Clears the device fields; LastSyncTime and IsSyncBefore keep their previous values.
            SyncContext = null;
            this.ConnectedDeviceUUID = string.Empty;
            ConnectedPhoneName = string.Empty;
            IsPhoneConnected = false;
            IsInSyncing = false;
            IsAutoSync = false;
            SyncStatusText = "";
        }

        private void PhoneConnected(string id)
        {
            ConnectedDeviceUUID = id;
            // The phone is marked connected before its context is fetched, so if no context is
            // found the view shows a connected phone with an empty name.
            ConnectedPhoneName = string.Empty;
            IsPhoneConnected = true;
            // PhoneConnected is reached through Dispatcher.BeginInvoke, so this 500 ms pause
            // happens on the UI thread before the context lookup.
            Thread.Sleep(500);
            var context = SyncController.Instance.GetSyncContextByDeviceUUID(id);
            if (context != null)
            {
                Log.Message("Load context setting.");
                this.SyncContext = context;
                LoadBySynContext(context);
            }
        }

        private void SyncSettingView_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Log.Message("Sync setting view load.");

                // Only the first context in the list is shown; with none, the properties keep
                // their defaults until a connect notification arrives.
                var context = SyncController.Instance.GetSyncContext();
                if (context != null && context.Count > 0)
                {
                    LoadBySynContext(context[0]);
                }

                // NewClientNotify is routed to MonitorRemoveClientEvent, which ends in
                // PhoneConnected, and RemoveClientNotifiy is routed to MonitorNewClientEvent,
                // which ends in PhoneDisconnected.
                FileSyncProxy.NewClientNotify += MonitorRemoveClientEvent;
                FileSyncProxy.RemoveClientNotifiy += MonitorNewClientEvent;
                SyncController.Instance.SyncResultUpdated += MonitorFileSyncResultUpdateEvent;

                //加载同步盘
                if (StorageInfos != null)
                {
                    //系统盘符
                    var systemDriveLetter = Environment.SystemDirectory.Substring(0, 2).ToLower();
                    //当前在用的同步盘的同步文件总大小
                    var totalSize = FileHelper.FileSize(DevicePaths.RootDir);

                    // Each available drive becomes one item, e.g. drive D: with RootDir C:\Root
                    // gives D:\Root; the item on RootDir's drive is preselected and remembered in
                    // selectedPathValue.
                    StorageInfos.ForEach(s =>
                    {
                        var item = new ComboBoxItem();
                        item.Content = string.Format("{0}{1}", s.DriverLetter, DevicePaths.RootDir.Substring(2));
                        if (s.DriverLetter.ToLower() == DevicePaths.RootDir.Substring(0, 2).ToLower())
                        {
                            item.IsSelected = true;
                            selectedPathValue = item.Content as string;
                        }
                        //排除不可选的盘符
                        //1)系统盘符 2)剩余空间小于现有同步文件总大小
                        if (systemDriveLetter == s.DriverLetter.ToLower() || s.AvaiableSpace < 1024 * 1024 * 500 + totalSize)
                        {
                            // A drive is greyed out if it is the system drive or its free space is
                            // below 1024*1024*500 plus the current sync total, e.g. a total of
                            // 209,715,200 requires at least 734,003,200. The current drive can be
                            // both selected and disabled.
                            item.IsEnabled = false;
                        }

                        // Items are added before SelectionChanged is subscribed below, so
                        // preselecting during filling never opens the change-path prompt.
                        cmbAvaiablePath.Items.Add(item);

                    });
                }

                //监听选择项改变事件
                cmbAvaiablePath.SelectionChanged += cmbAvaiablePath_SelectionChanged;

                //显示磁盘
                ShowStorageInfo();
            }
            catch (Exception ex)
            {
                // Any failure while loading is only logged; the window-close hook below sits
                // outside the try, so it is still attached.
                Log.Message("SyncSettingView_Loaded error: " + ex.Message);
            }
            // Unsubscribing when the window closes stops the static FileSyncProxy events and the
            // SyncController singleton from holding this control and updating it after closing.
            Window.GetWindow(this).Closed += WindowClose;
        }

        private void WindowClose(object sender, EventArgs e)
        {
            FileSyncProxy.NewClientNotify -= MonitorRemoveClientEvent;
            FileSyncProxy.RemoveClientNotifiy -= MonitorNewClientEvent;
            SyncController.Instance.SyncResultUpdated -= MonitorFileSyncResultUpdateEvent;
        }

        private void MonitorRemoveClientEvent(object sender, string id)
        {
            // Runs PhoneConnected on the control's dispatcher and passes the client id through as
            // the delegate argument.
            Dispatcher.BeginInvoke(new Action<string>((string i) =>
            {
                PhoneConnected(i);
            }), id);
        }

        private void MonitorNewClientEvent(object sender, string id)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                PhoneDisconnected();
            }), null);
        }

        private void MonitorFileSyncResultUpdateEvent(FileSyncProgress p, string deviceId, string clientId)
        {
            // The work is queued on the control's dispatcher, and any exception inside it is
            // logged, not rethrown.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    Log.Message("Sync setting view - update sync status: " + p.Status);
                    // Idle statuses re-enable the controls; None and Abort also untick auto-sync.
                    // Any other status locks the checkbox and the drive list while a sync runs.
                    if (p.Status == FileSyncStatus.Completed || p.Status == FileSyncStatus.Abort || p.Status == FileSyncStatus.None)
                    {
                        // Without a stored context, the status text and checkbox are left alone,
                        // but the drive list is still re-enabled.
                        if (SyncContext != null && SyncContext.LocalSetting != null)
                        {
                            // The time shown comes from the stored context's local setting, not
                            // from the progress object p.
                            SyncStatusText = string.Format(LastSynTimeFormat, SyncContext.LocalSetting.LastSyncTime.ToString());
                            if (p.Status == FileSyncStatus.None || p.Status == FileSyncStatus.Abort)
                            {
                                chkIsAutoSync.IsChecked = false;
                            }
                            chkIsAutoSync.IsEnabled = true;
                        }
                        cmbAvaiablePath.IsEnabled = true;
                    }
                    else
                    {
                        chkIsAutoSync.IsEnabled = false;
                        SyncStatusText = SyncStatusInProgress;
                        cmbAvaiablePath.IsEnabled = false;
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("Update sync result error: " + ex.Message);
                }
            }), null);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaiseChange(string PropertyName)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot make the call fail.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        private void chkIsAutoSync_Click(object sender, RoutedEventArgs e)
        {
            // With no connected context, the tick is undone at once and nothing else happens.
            if (SyncContext == null)
            {
                chkIsAutoSync.IsChecked = false;
                return;
            }
            if (chkIsAutoSync.IsChecked.Value)
            {
                var result = SFMessageBoxEx.Show(Window.GetWindow(this), Application.Current.Resources["SyncSettingConfirmContent"] as string,
                    Application.Current.Resources["SyncSetting"] as string, MessageBoxButton.YesNo, new List<string>() { Application.Current.Resources["OK"] as string, Application.Current.Resources["Cancel"] as string },
                    MessageBoxImage.None, WindowStartupLocation.CenterOwner);
                // On confirmation, the checkbox stays disabled until a Completed, Abort or None
                // status update re-enables it.
                if (result == MessageBoxResult.Yes)
                {
                    SyncContext.LocalSetting.IsAutoSync = true;
                    SyncContext.StartSync();
                    chkIsAutoSync.IsEnabled = false;
                }
                else
                {
                    chkIsAutoSync.IsChecked = false;
                }
            }
            else
            {
                // Unticking takes effect without a confirmation prompt.
                SyncContext.LocalSetting.IsAutoSync = false;
                SyncContext.CancelSync();
            }

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ConnectButtonClicked?.Invoke();
            // The host window is closed right after the event is raised; if the control has no
            // window, only the event fires.
            Window.GetWindow(this)?.Close();
        }


        private void ChangeStoragePath()
        {
            // 选择路径的盘符
            var pathDriveLetter = (cmbAvaiablePath.SelectedValue as ComboBoxItem).Content as string;
            // Keeps only the first two characters of the chosen item's path, the drive letter and
            // colon.
            pathDriveLetter = pathDriveLetter.Substring(0, 2);
            // Choosing the drive RootDir already uses does nothing. Any other drive records the
            // move, stops IxdaLia.Detector, starts IxdaLiaStart.exe hidden and ends this process
            // with exit code 0.
            if (pathDriveLetter.ToLower() != DevicePaths.RootDir.Substring(0, 2).ToLower())
            {
                // 当前盘符
                var currentDriveLetter = DevicePaths.RootDir.Substring(0, 2);
                //记录转移配置
                DataMigrationHelper.SaveMigrationSetting(currentDriveLetter, pathDriveLetter);

                //关闭IxdaLia.Detector进程
                var procIxdaLiaDetector = Process.GetProcessesByName("IxdaLia.Detector").FirstOrDefault();
                // Only the first process with that name is killed; if none is running, this step
                // is skipped.
                procIxdaLiaDetector?.Kill();

                //启动IxdaLiaStart
                var procIxdaLiaStart = new Process()
                {
                    StartInfo = { FileName = "IxdaLiaStart.exe", WindowStyle = ProcessWindowStyle.Hidden, CreateNoWindow = true, UseShellExecute = false }
                };
                procIxdaLiaStart.Start();

                // Exit runs after Start returns, so the new process is launched before this one
                // ends.
                Environment.Exit(0);
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                // The chosen item's full path is created if needed so explorer has a folder to
                // open; any failure is only logged.
                var path = (cmbAvaiablePath.SelectedValue as ComboBoxItem).Content as string;
                FileHelper.CreateDirectory(path);
                Process.Start("explorer.exe", path);
            }
            catch (Exception ex)
            {
                Log.Message("SettingView - OpenPath error: " + ex.Message);
            }
        }

        private void ShowStorageInfo()
        {
            // Matches the selected item's drive against the storage list, then shows the current
            // sync total and that drive's free space; this runs only during load. If no drive
            // matches, the null result throws, and Loaded's catch logs it.
            var storageInfo = StorageInfos.Where(w => w.DriverLetter.ToLower() == (cmbAvaiablePath.SelectedItem as ComboBoxItem).Content.ToString().Substring(0, 2).ToLower()).FirstOrDefault();
            txtAvaiableStoragePath.Text = string.Format(Application.Current.Resources["AvailableFreeSpace"] as string, DataTypeExtension.SizeSuffix(FileHelper.FileSize(DevicePaths.RootDir)), DataTypeExtension.SizeSuffix(storageInfo.AvaiableSpace));
        }

        private void cmbAvaiablePath_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var result = SFMessageBoxEx.Show(Window.GetWindow(this), Application.Current.Resources["ConfirmChangeLocalStoragePath"] as string,
                Application.Current.Resources["ConfirmChangeLocalStoragePathTitle"] as string, MessageBoxButton.YesNo, new List<string>() { Application.Current.Resources["Restart"] as string, Application.Current.Resources["Cancel"] as string },
                    MessageBoxImage.None, WindowStartupLocation.CenterOwner);
            // Yes leads to ChangeStoragePath, which ends the process when the chosen drive differs
            // from the current one.
            if (result == MessageBoxResult.Yes)
            {
                ChangeStoragePath();
            }
            else
            {
                // The handler is detached while the old item is reselected, so reverting does not
                // raise this prompt again; e.g. declining a move to E:\Root reselects the item
                // whose text equals selectedPathValue.
                cmbAvaiablePath.SelectionChanged -= cmbAvaiablePath_SelectionChanged;
                foreach (ComboBoxItem item in cmbAvaiablePath.Items)
                {
                    if (item.Content as string == selectedPathValue)
                    {
                        item.IsSelected = true;
                    }
                }
                cmbAvaiablePath.SelectionChanged += cmbAvaiablePath_SelectionChanged;
            }
        }
    }
}
