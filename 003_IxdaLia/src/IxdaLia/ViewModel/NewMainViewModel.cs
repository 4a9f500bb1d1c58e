/*
 * Builds and maintains the left navigation tree of the main window, with a local-machine menu
 * filled from loaded plugins, a connection root shown while no phone is attached, and a phone menu
 * added when device data arrives. The constructor builds the tree first, then subscribes to
 * device-data events, plugin notifications, photo sync progress and the settings connect button.
 * DeviceInfoDataLoaded swaps the connection root for the phone menu on the UI thread, and
 * CloseConnection swaps it back. IsConnected and IsPhoneDisConnected read that state only from
 * which roots MenuInfos currently holds. Item counts come from plugin messages, device count
 * updates and a background scan of image files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Communicator.Data;
using IxdaLia.Context;
using IxdaLia.Core.Common;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.DataContract;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.Model;
using IxdaLia.Plugin;
using IxdaLia.PluginContract;
using IxdaLia.SettingView;
using IxdaLia.UI.Main;
using IxdaLia.UICommon;
using IxdaLia.SyncClient;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using IxdaLia.Framework.Network;
using IxdaLia.PhoneSuiteResources.Utils;
using Microsoft.HockeyApp;
using PhoneNavItemEnum = IxdaLia.DataContract.WcfIxdaLiaDataContract.PhoneNavItemEnum;
using ConnectionTypeEnum = IxdaLia.DataContract.WcfIxdaLiaDataContract.ConnectionTypeEnum;

namespace IxdaLia.ViewModel
{
    public class NewMainViewModel : ViewModelBase
    {
        /// <summary>
        /// Root for the local machine, named after the machine name; its children are the plugin
        /// items, and the picture and music count updates look up children with GUID "pictures" and
        /// "musics" here.
        /// </summary>
        private LeftNavItemInfo localMenu;

        /// <summary>
        /// Non-local root whose single child is the "connect new device" entry.
        /// DeviceInfoDataLoaded removes it from MenuInfos and CloseConnection adds it back, so its
        /// presence marks the disconnected state.
        /// </summary>
        private LeftNavItemInfo rootLocalMenu;

        private ObservableCollection<LeftNavItemInfo> menuInfos;
        /// <summary>
        /// Assigning the same collection again raises no change notification; InitMenuInfos writes
        /// the field directly, so building the initial tree raises none either.
        /// </summary>
        public ObservableCollection<LeftNavItemInfo> MenuInfos
        {
            get { return menuInfos; }
            set
            {
                if (menuInfos != value)
                {
                    menuInfos = value;
                    this.RaisePropertyChanged("MenuInfos");
                }
            }
        }

        private LeftNavItemInfo selectedMenuInfo;

        /// <summary>
        /// Only a different item is passed on to SelectedMenuInfoChanged. CloseConnection and
        /// DeviceInfoDataLoaded read this property without a null check, so they expect a selection
        /// to exist.
        /// </summary>
        public LeftNavItemInfo SelectedMenuInfo
        {
            get { return selectedMenuInfo; }
            set
            {
                if (selectedMenuInfo != value)
                {
                    selectedMenuInfo = value;
                    SelectedMenuInfoChanged(value);
                }
            }
        }

        public NewMainViewModel()
        {
            // Must run first: the checks below index MenuInfos[0], which is the local menu only
            // after InitMenuInfos has added it.
            InitMenuInfos();

            // The first plugin item is preselected only when the local menu has more than one
            // plugin child.
            if (MenuInfos[0].Children.Count > 1)
            {
                MenuInfos[0].Children[0].IsSelected = true;//选中picture
            }
            // Forces the same preselection once and clears the flag, so later instances fall back
            // to the child-count rule.
            if (App.RunIdeaPillsDefault)
            {
                MenuInfos[0].Children[0].IsSelected = true;//选中picture
                App.RunIdeaPillsDefault = false;
            }

            
            // These events are handled with Dispatcher.Invoke, so they can be raised off the UI
            // thread.
            DataSource.Current.DeviceInfoDataLoaded += new EventHandler(DeviceInfoDataLoaded);
            DataSource.Current.DeviceInfoDataUpdate += new EventHandler(DeviceInfoDataUpdate);
            
            PluginsManager.Ins.NotifyPluginInfoFromPluginManager += new NotifyPluginInfo(NotifyPluginInfoFromPluginManager);
            // The subscription runs on a background task, so progress reported before that task
            // runs is not received.
            Task.Factory.StartNew(() => //照片视频同步到本地文件夹
                {
                    PhotoSyncClient.Instance.SyncProgressUpdated += new Action<FileSync.SyncProgress>(PhotoSyncClient_SyncProgressUpdated);
                });
            // The settings connect button selects the "connect new device" entry.
            SettingViewController.Ins.ConnectButtonClicked += () => SelectRootLocalMenu();
        }

        /// <summary>
        /// MenuInfos[1] is the phone menu only while connected, because InitMenuInfos and the
        /// connect/disconnect swaps keep the local menu at index 0 and either the connection root
        /// or the phone menu at index 1. When disconnected, no child there has GUID "-1" and the
        /// method returns.
        /// </summary>
        void PhotoSyncClient_SyncProgressUpdated(FileSync.SyncProgress c)
        {
            if (MenuInfos == null || MenuInfos.Count < 2) return;
            var photos = MenuInfos[1].Children.Where(item=>item.GUID == "-1").ToList();
            //只到同步"照片"
            if (photos.Count == 0) return;
            var photo = photos[0];

            // A zero total or current hides the bar and makes the item focusable, which also keeps
            // the percentage below from dividing by zero.
            if (c.Total == 0 || c.Current == 0) 
            {
                photo.ProgressBarVisibility = Visibility.Collapsed; 
                photo.IsFocusable = true;
                return;
            }

            if (c.Status == IxdaLia.DataContract.FileSync.FileSyncStatus.Preparing || c.Status == IxdaLia.DataContract.FileSync.FileSyncStatus.Transferring)
            {
                photo.ProgressBarVisibility = Visibility.Visible; 
                // For example, Current 3 of Total 12 gives 100 * 3 / 12 = 25.
                photo.Percentage = 100 * c.Current / c.Total; 
            }
            else
            {
                // Any status other than Preparing or Transferring ends the progress display.
                photo.ProgressBarVisibility = Visibility.Collapsed;
                photo.IsFocusable = true;
            }
        }

        /// <summary>
        /// The order here fixes the indices used elsewhere: localMenu at 0 and rootLocalMenu at 1.
        /// Plugin items are loaded into localMenu before it is added.
        /// </summary>
        private void InitMenuInfos()
        {
            menuInfos = new ObservableCollection<LeftNavItemInfo>();
            localMenu = new LeftNavItemInfo
            {
                IsRootMenu = true,
                IsLocalMenu = true,
                Name = System.Environment.MachineName
            };
            LoadPluginMenu();

            MenuInfos.Add(localMenu);

            rootLocalMenu = new LeftNavItemInfo
            {
                IsRootMenu = true,
                IsLocalMenu = false,
                Name = Application.Current.Resources["StrConnection"] as string,
                Children = new ObservableCollection<LeftNavItemInfo>
                {
                    new LeftNavItemInfo
                    {
                        IsRootMenu = false,
                        IsLocalMenu = false,
                        Name = Application.Current.Resources["StrConnectNewDevice"] as string,
                        IconPath = "/Image/Thumb/newdevice_128.png"
                    },
                }
            };

            MenuInfos.Add(rootLocalMenu);

            // The image scan runs off the UI thread; ReadSdcardInfo sends its result back through
            // the Dispatcher.
            Task.Factory.StartNew(() =>     //获取左侧数据
                {
                    ReadSdcardInfo();
                });
        }

        /// <summary>
        /// phoneMenu is null until the first device load, so this returns false before any phone
        /// has connected.
        /// </summary>
        public bool IsConnected()
        {
            return MenuInfos.Contains(phoneMenu);
        }


        /// <summary>
        /// Re-adds the connection root before removing the phone menu, so MenuInfos never holds
        /// neither root.
        /// </summary>
        public void CloseConnection()
        {
            PhoneInfo = null;

            if (!MenuInfos.Contains(rootLocalMenu))
            {
                MenuInfos.Add(rootLocalMenu);
            }

            // Selection moves to the "connect new device" entry only when the current item is a
            // non-local root or a phone item. A selected local root or plugin item keeps its
            // selection.
            if (SelectedMenuInfo.IsRootMenu || SelectedMenuInfo.IsPhoneInfoMenu)
            {
                if (!SelectedMenuInfo.IsLocalMenu) //如果当前选择的非本地菜单
                {
                    rootLocalMenu.Children[0].IsSelected = true;
                }
            }

            if (MenuInfos.Contains(phoneMenu))
            {
                MenuInfos.Remove(phoneMenu);
            }
        }


        /// <summary>
        /// True while the connection root is shown, which is the opposite state to IsConnected
        /// after either swap completes.
        /// </summary>
        public bool IsPhoneDisConnected()
        {
            return MenuInfos.Contains(rootLocalMenu);
        }

        private void LoadPluginMenu()
        {
            // Clearing first keeps repeated loads from duplicating plugin items.
            localMenu.Children.Clear();
            PluginsManager.Ins.LoadAllPlugins();
            var pluginBaseInfos = PluginsManager.Ins.GetPluginBaseInfo();
            foreach (var pluginBaseInfo in pluginBaseInfos)
            {
                localMenu.Children.Add(pluginBaseInfo);
            }
        }

        private void DeviceInfoDataLoaded(object sender, EventArgs e)
        {
            // The warning needs both timestamps to be positive and differ by more than 1000. It is
            // shown modelessly after a 5-second delay, marshalled back to the UI thread.
            if (DataSource.Current.ClientTimestamp > 0 && DataSource.Current.HostTimestamp > 0)
            {
                if (Math.Abs((long)(DataSource.Current.ClientTimestamp - DataSource.Current.HostTimestamp)) > 1000)
                {
                    Task.Delay(5000).ContinueWith((Task t) =>
                    {
                        string title = System.Windows.Application.Current.Resources["NotMatchTimeSettingTitle"] as string;
                        string contentTitle = System.Windows.Application.Current.Resources["NotMatchTimeSettingContentTitle"] as string;
                        System.Windows.Application.Current.Dispatcher.Invoke(() => SFMessageBox.ShowModeless(Application.Current.MainWindow, title, contentTitle));
                    });
                }
            }

            // Menu changes run on the UI thread because MenuInfos and its items are UI-bound.
            // PhoneInfo is assigned before AddPhoneInfoMenu reads it.
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (SFConfigAccessor.IsAutoStartMainApp())
                {
                    Application.Current.MainWindow.WindowState = WindowState.Normal;
                    Application.Current.MainWindow.Activate();
                }
                DataSource.Current.UpdateCountInfo += NotifyPhoneInfoCountChanged;
                PhoneInfo = DataSource.Current.PhoneInfo;
                ((App)Application.Current).CurrSFPhoneContext = SFPhoneContextFactory.CreateContext(DataSource.Current.PhoneInfo);
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(PhoneInfo.IsValvodexDevice, Constants.IsValvodexDevice);

                // The phone menu is added before the connection root is removed below, which
                // leaves it at index 1.
                if (!MenuInfos.Contains(phoneMenu))
                {
                    AddPhoneInfoMenu(PhoneInfo);
                    Log.Message("Phone info menu added");
                }

                // A selection that is neither a root nor a local item, such as the connect entry,
                // moves to the first phone child (pictures), if there is one.
                if (!SelectedMenuInfo.IsRootMenu && !SelectedMenuInfo.IsLocalMenu && phoneMenu.Children.Count > 0)
                {
                    phoneMenu.Children[0].IsSelected = true;
                }

                // WIFI connections get the "disconnect" label; every other connection type is
                // treated as USB and gets the "eject" label.
                if (DataSource.ConnectionType == ConnectionTypeEnum.WIFI)
                {
                    IsUSBConnection = false;
                    EjectStr = Application.Current.Resources["StrDisconnect"] as string;
                }
                else
                {
                    IsUSBConnection = true;
                    EjectStr = Application.Current.Resources["StrEject"] as string;
                }

                // Both are deselected before removal so that no item outside the tree stays
                // selected.
                rootLocalMenu.IsSelected = false;
                rootLocalMenu.Children[0].IsSelected = false;
                MenuInfos.Remove(rootLocalMenu);
            });

            // Only DeviceInfoEventArgs carry the SD card flag; it is forwarded as a nullable bool
            // message.
            if (e != null && e is DeviceInfoEventArgs)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<Nullable<bool>>(((DeviceInfoEventArgs)e).SDCardTakeOut, Constants.ChangeSDCard);
                });
            }
        }
        /// <summary>
        /// Refreshes only PhoneInfo and the SD card message; the menu tree is left unchanged.
        /// </summary>
        private void DeviceInfoDataUpdate(object sender, EventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                PhoneInfo = DataSource.Current.PhoneInfo;
            });

            if (e != null && e is DeviceInfoEventArgs)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<Nullable<bool>>(((DeviceInfoEventArgs)e).SDCardTakeOut, Constants.ChangeSDCard);
                });
            }
        }
        private bool isUSBConnection;
        public bool IsUSBConnection
        {
            get
            {
                return isUSBConnection;
            }

            set
            {
                isUSBConnection = value;
                RaisePropertyChanged("IsUSBConnection");
            }
        }


        private string ejectStr;

        public string EjectStr
        {
            get
            {
                return ejectStr;
            }

            set
            {
                ejectStr = value;
                RaisePropertyChanged("EjectStr");
            }
        }

        #region PhoneInfo
        #region 当前手机的Device Information

        private SFPhoneInfo phoneInfo;
        public SFPhoneInfo PhoneInfo
        {
            get
            {
                return phoneInfo;
            }

            set
            {
                phoneInfo = value;
                RaisePropertyChanged("PhoneInfo");
            }
        }

        /// <summary>
        /// Children are matched by Id against the enum value and only the first match is updated.
        /// Clipboard counts are stored but not reported, and a null count is reported as 0.
        /// </summary>
        private void NotifyPhoneInfoCountChanged(PhoneNavItemEnum phoneInfoFenLei, ReportEvent reportEvent, int? count)
        {
            if(phoneMenu!=null && phoneMenu.Children!=null && phoneMenu.Children.Count>0)
            {
                foreach (var child in phoneMenu.Children)
                {
                    if(child.Id==(int)phoneInfoFenLei)
                    {
                        child.Count = count;
                        if (child.Id == (int)PhoneNavItemEnum.CLIPBORAD)
                            break;

                        Report.Message(reportEvent, "", count ?? 0);
                        break;
                    }
                }
            }
        }
        #endregion

        private LeftNavItemInfo phoneMenu;

        #region 添加左侧导航面板，显示手机的基本信息
        /// <summary>
        /// Creates a new phone menu on each call. It has five fixed children with GUIDs "-1" to
        /// "-5", plus a clipboard child "-6" only when the device supports it. Sync progress finds
        /// pictures by GUID "-1", and count updates match children by Id.
        /// </summary>
        private void AddPhoneInfoMenu(SFPhoneInfo sfPhone)
        {
            phoneMenu = new LeftNavItemInfo
            {
                IsPhoneInfoMenu = true,
                IsRootMenu = true,
                IsValvodexMenu = sfPhone.IsValvodexDevice,
                Name = DeviceInfoHelper.GetDeviceNameWithDevicename(sfPhone)
            };

            phoneMenu.Children.Add(new LeftNavItemInfo
            {
                Id = (int)PhoneNavItemEnum.PIC,
                IsPhoneInfoMenu = true,
                IsValvodexMenu = sfPhone.IsValvodexDevice,
                GUID = "-1",
                Name = Application.Current.Resources["StrPicture"] as string,
                IconPath = "/Image/Thumb/picture_24.png",
                LargeIconPath = "/Image/Thumb/picture_128.png"
            });
            phoneMenu.Children.Add(new LeftNavItemInfo
            {
                Id = (int)PhoneNavItemEnum.AUDIO,
                IsPhoneInfoMenu = true,
                IsValvodexMenu = sfPhone.IsValvodexDevice,
                GUID = "-2",
                Name = Application.Current.Resources["StrMusic"] as string,
                IconPath = "/Image/Thumb/music_24.png",
                LargeIconPath = "/Image/Thumb/music_128.png"
            });
            phoneMenu.Children.Add(new LeftNavItemInfo
            {
                Id = (int)PhoneNavItemEnum.VIDEO,
                IsPhoneInfoMenu = true,
                IsValvodexMenu = sfPhone.IsValvodexDevice,
                GUID = "-3",
                Name = Application.Current.Resources["StrVideo"] as string,
                IconPath = "/Image/Thumb/video_24.png",
                LargeIconPath = "/Image/Thumb/video_128.png"
            });
            phoneMenu.Children.Add(new LeftNavItemInfo
            {
                Id = (int)PhoneNavItemEnum.AppInfo,
                IsPhoneInfoMenu = true,
                IsValvodexMenu = sfPhone.IsValvodexDevice,
                GUID = "-4",
                Name = Application.Current.Resources["StrAppManager"] as string,
                IconPath = "/Image/Thumb/apps_24.png",
                LargeIconPath = "/Image/Thumb/apps_128.png"
            });

            phoneMenu.Children.Add(new LeftNavItemInfo
            {
                Id = (int)PhoneNavItemEnum.ALLFILE,
                IsPhoneInfoMenu = true,
                IsValvodexMenu = sfPhone.IsValvodexDevice,
                GUID = "-5",
                Name = Application.Current.Resources["StrFileManager"] as string,
                IconPath = "/Image/Thumb/files_24.png",
                LargeIconPath = "/Image/Thumb/files_128.png"
            });

            if (DataSource.Current.IsSupportClipboard)
            {
                phoneMenu.Children.Add(new LeftNavItemInfo
                {
                    Id = (int)PhoneNavItemEnum.CLIPBORAD,
                    IsPhoneInfoMenu = true,
                    IsValvodexMenu = sfPhone.IsValvodexDevice,
                    GUID = "-6",
                    Name = Application.Current.Resources["StrClipboard"] as string,
                    IconPath = "/Image/Thumb/clipboard_24.png",
                    LargeIconPath = "/Image/Thumb/clipboard_128.png"
                });
            }

            // Appended at the end of MenuInfos; the caller then removes the connection root so
            // this menu ends up at index 1.
            MenuInfos.Add(phoneMenu);
        }
#endregion


        #region 左侧导航面板项被选中的事件处理

        private void SelectedMenuInfoChanged(LeftNavItemInfo item)
        {
        }
        #endregion

        #endregion //Device Information

        /// <summary>
        /// Selects by flagging the item rather than assigning SelectedMenuInfo. It requires the
        /// connection root to still have its single child.
        /// </summary>
        private void SelectRootLocalMenu()
        {
            rootLocalMenu.Children[0].IsSelected = true;
        }

        /// <summary>
        /// Counts arrive as boxed values; the "as int?" cast yields null for anything that is not
        /// an int, and the update methods ignore null.
        /// </summary>
        private void NotifyPluginInfoFromPluginManager(PluginInfoTypeEnum pluginInfoTypeEnum, object message)
        {
            switch (pluginInfoTypeEnum)
            {
                case PluginInfoTypeEnum.ImageCount:
                    {
                        UpdatePictureImageCount(message as int?);
                        break;
                    }
                case PluginInfoTypeEnum.MusicInfo:
                    {
                        UpdateMusicImageCount(message as int?);
                        break;
                    }
                case PluginInfoTypeEnum.SelectUnconnectTab:
                    {
                        SelectRootLocalMenu();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Requires a local plugin child with GUID "pictures"; First throws
        /// InvalidOperationException if none exists.
        /// </summary>
        void UpdatePictureImageCount(int? count)
        {
            if (count.HasValue)
            {
                var item = localMenu.Children.Where(c => c.GUID.Equals("pictures")).First();
                item.Count = count;
            }
        }

        /// <summary>
        /// Same rule as the picture count, with the local child GUID "musics".
        /// </summary>
        void UpdateMusicImageCount(int? count)
        {
            if (count.HasValue)
            {
                var item = localMenu.Children.Where(c => c.GUID.Equals("musics")).First();
                item.Count = count;
            }
        }

        /// <summary>
        /// Counts image files under DevicePaths.RootDir, skipping paths that start with the recycle
        /// bin path. If the scan fails, the count stays 0 and is still posted. The outer catch logs
        /// failures from the UI-thread update, such as a missing "pictures" item.
        /// </summary>
        private void ReadSdcardInfo()
        {
            try
            {
                var count = 0;
                try
                {
                    var allFiles = FileHelper.GetAllFiles(DevicePaths.RootDir);
                    count = allFiles.Count(c => MediaHelper.IsImage(c.FullName) && !c.FullName.StartsWith(DevicePaths.RecyleBin));
                }
                catch (Exception e)
                {
                    Log.Message("读取PC端硬盘中图片信息发生错误:" + e.Message);
                }

                Application.Current.Dispatcher.Invoke(() => UpdatePictureImageCount(count));
            }
            catch (Exception e)
            {
                Log.Message("读取PC端硬盘中图片信息发生错误:" + e.Message);
            }
        }
    }
}
