/*
 * Runs the idea-pill list screen: a left navigation menu of categories (all, five colours, shared,
 * planned, finished, recycled) and the list of pills shown for the selected category. Choosing a
 * menu item turns it into search conditions and reloads CurrentShowIdeaPills on a worker task.
 * Change notifications from IdeaPillDataService then patch that list in place (added, removed,
 * updated, repositioned pills, attachments, menu counts) instead of reloading. Each handler
 * decides from the selected menu item's container type and colour whether a pill belongs, and
 * afterwards reapplies the finished-pill filter. Login, sync and share-relationship flags are also
 * kept here; they gate creating shared pills and drive a sync indicator that a ten-second timer or
 * the sync-finished event turns off.
 */
namespace IxdaLia.IdeaPills.UI.ViewModels
{
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using GalaSoft.MvvmLight.Messaging;
    using IxdaLia.DataContract;
    using IxdaLia.DataContract.CommonUtils;
    using IxdaLia.DataContract.IdeaPills;
    using IxdaLia.DataContract.Common;
    using IxdaLia.Infrastructure;
    using IxdaLia.Infrastructure.ConfigSettings;
    using IxdaLia.Infrastructure.IPC.Core;
    using IxdaLia.Infrastructure.PushHub;
    using IxdaLia.IdeaPills.Core;
    using IxdaLia.IdeaPills.Core.Model;
    using IxdaLia.IdeaPills.UI.Model;
    using IxdaLia.IdeaPills.UI.Views.IdeaPill;
    using IxdaLia.SettingView.IdeaPills;
    using IxdaLia.UICommon;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Threading;
    using MsgBox = IxdaLia.UICommon.Message.MsgBox;
    using System.Text.RegularExpressions;
    using System.Windows.Media;
    using static IxdaLia.Infrastructure.Utils;
    /// <summary>
    /// CurView must be set before any data-service notification arrives, because most handlers
    /// marshal through CurView.Dispatcher. The constructor selects the first menu item, so
    /// SelectedMenuItemItem is non-null for handlers that read it without checking, until a search
    /// clears it.
    /// </summary>
    public class SFIdeaPillsViewModel : ViewModelBase
    {
        /// <summary>
        /// The hosting view; its Dispatcher runs collection changes on the UI thread, and the
        /// record, enter and collapse commands cast it to SFIderPillsView to reach its recording
        /// methods and its grid.
        /// </summary>
        public System.Windows.Controls.UserControl CurView
        {
            get;
            set;
        }
        /// <summary>
        /// Read from configuration on every access and cast to PillColor; newPillCommand uses it
        /// for drafts created under the All category or a planned menu item.
        /// </summary>
        public IxdaLia.DataContract.IdeaPills.PillColor DefaultPillColor
        {
            get { return (PillColor)SFConfigAccessor.GetIdeapillDefaultColor(); }
        }
        /// <summary>
        /// Lock object handed to WPF in the constructor through
        /// BindingOperations.EnableCollectionSynchronization for the pill collection, so bindings
        /// lock on it while reading the collection.
        /// </summary>
        private object curlock = new object();
        public SFIdeaPillsViewModel()
        {
            // The drag handler and the text-box drop handler are created without arguments; the
            // border and pill drop handlers below receive this instance.
            this.ideaPillsDragHandler = new IdeaPillsDragHandler();
            this.TextBoxCustomDropHandler = new TextBoxCustomDropHandler();
            BindingOperations.EnableCollectionSynchronization(this.CurrentShowIdeaPills, curlock);
            // Must run before the commands and subscriptions, because it sets
            // SelectedMenuItemItem, which nearly every handler dereferences.
            InitialMenuList();
            // The false argument is MVVM Light's keepTargetAlive flag, so each command reaches its
            // handler method through a weak reference.
            SelectionChangedCommand = new RelayCommand<SelectionChangedEventArgs>(selectionChangedCommand, false);
            PillIsCheckedCommand = new RelayCommand<IdeaPillShowModel>(pillIsCheckedCommand, false);
            ClearRecycledCommand = new RelayCommand(clearRecycledCommand, false);
            SearchPillsCommand = new RelayCommand<Tuple<string, int>>(searchPillsCommand, false);
            NewIdeaPillCommand = new RelayCommand(newPillCommand, false);
            CollapsedSelectedPillCommand = new RelayCommand<object>(collapsedSelectedPillCommand, false);
            PreviewMouseLeftButtonDownCommand = new RelayCommand<System.Windows.Input.MouseButtonEventArgs>(previewMouseLeftButtonDownCommand, false);
            // These subscriptions keep the shown list and the menu counts in step with what the
            // data service reports, without a new query.
            IdeaPillDataService.Get().NotifyIdeaPillAdded += SFIdeaPillsViewModel_NotifyIdeaPillAdded;
            IdeaPillDataService.Get().NotifyIdeaPillRemoved += SFIdeaPillsViewModel_NotifyIdeaPillRemoved;
            IdeaPillDataService.Get().NotifyIdeaPillsAdded += SFIdeaPillsViewModel_NotifyIdeaPillsAdded;
            IdeaPillDataService.Get().NotifyIdeaPillsRemoved += SFIdeaPillsViewModel_NotifyIdeaPillsRemoved;
            IdeaPillDataService.Get().NotifyIdeaPillsUpdated += SFIdeaPillsViewModel_NotifyIdeaPillsUpdated;
            IdeaPillDataService.Get().NotifyIdeaPillsPositionChanged += SFIdeaPillsViewModel_NotifyIdeaPillsPositionChanged;
            IdeaPillDataService.Get().NotifyAttachmentAdded += SFIdeaPillsViewModel_NotifyAttachmentAdded;
            IdeaPillDataService.Get().NotifyAttachmentRemoved += SFIdeaPillsViewModel_NotifyAttachmentRemoved;
            IdeaPillDataService.Get().NotifyPillCountInfo += SFIdeaPillsViewModel_NotifyPillCountInfo;
            this.borderCustomDropHandler = new BorderCustomDropHandler(this);
            this.ideaPillsDropHandler = new IdeaPillsDropHandler(this);
            // Login, sync-finished and relationship notifications refresh the flags that
            // VerifyIsExistSharedShip checks and the sync indicator.
            IdeaPillDataService.Get().NotifyValvodexLoginChanged += new EventHandler<bool?>(SFIdeaPillsViewModel_NotifyValvodexLoginChanged);
            IdeaPillDataService.Get().NotifySyncFinished += new EventHandler(SFIdeaPillsViewModel_NotifySyncFinished);
            IdeaPillDataService.Get().NotifyRelationShipChanged += new EventHandler<bool?>(SFIdeaPillsViewModel_NotifyRelationShipChanged);
            SFConfigAccessor.NotifyIdeaPillSyncChanged += new RaiseConfigNotification(SFIdeaPillsViewModel_NotifyIdeaPillSyncChanged);


            // Stays hidden until IdeaPillsMarkCommonInvokeWithFilter finds a done pill in a
            // category other than finished or recycled.
            this.FinishedFilterVisibility = Visibility.Hidden;

            // The push hub drives the red notification dot on the shared menu item: an invite sets
            // it and a close event clears it.
            IdeaPillsPushHub.Push_Invite_Event += new IdeaPillsPushHub.IdeaPillsPushEvent(OnInvitePushEvent);
            IdeaPillsPushHub.IdeaPillsSharedViewRedCloseEvent += new IdeaPillsPushHub.IdeaPillsPushEvent(IdeaPillsPushHub_IdeaPillsSharedViewRedCloseEvent);
        }

        /// <summary>
        /// Clears the dot on the shared menu item. The CurrentShowIdeaPills setter fires this event
        /// through the push hub whenever a list is loaded while the shared category is selected.
        /// </summary>
        private void IdeaPillsPushHub_IdeaPillsSharedViewRedCloseEvent(object data)
        {
            var item = this.GetLocalSharedMenuItem();
            if (item != null)
                item.IsShowNoticafitionIcon = false;
        }
       
        /// <summary>
        /// An invite sets the dot on the shared menu item unless that item is already selected;
        /// then the notification controller closes the red point instead and the dot stays off,
        /// since the shared list is already on screen.
        /// </summary>
        void OnInvitePushEvent(object data)
        {

            var item = GetLocalSharedMenuItem();
            if (item != null)
            {
                if (SelectedMenuItemItem != null && SelectedMenuItemItem == item)
                {
                    IdeaPillsNotifiactionController.Ins.IdeaPillsSharedConfigRedPointClose();
                    return;
                }
                item.IsShowNoticafitionIcon = true;
            }

        }


        /// <summary>
        /// Returns the first menu item whose container is shared, or null when MenuItems holds
        /// none. The search pseudo-item built in searchPillsCommand is never added to MenuItems, so
        /// it is never returned here.
        /// </summary>
        IdeaPillNavMenuShowModel GetLocalSharedMenuItem()
        {
            var loaclSharedItems = MenuItems.Where(t => t.ContainerType == PillContainer.PillContainerShared).ToList();
            if (loaclSharedItems.Count > 0)
            {
                var locaNavMenuItem = loaclSharedItems.FirstOrDefault();
                if (locaNavMenuItem != null)
                    return locaNavMenuItem;
            }

            return null;
        }

        public void LoadData()
        {
            // Only the literal "False" for the all-pills setting hides finished pills; a missing
            // entry or any other value leaves IsHideFinished at its default of false.
            var ideaPill = ConfigHelper.UserConfigs.FirstOrDefault(p => p.Congfig_Name == ConfigSettingsEnum.Ideapill_AllPills.FastDescription());
            if (ideaPill != null)
            {
                if (ideaPill.Config_Value == "False")
                {
                    this.IsHideFinished = true;
                }
            }
            // Both queries are async void, so they start here and complete later; the login and
            // sync flags below are set before the list is filled.
            this.QueryIdeaPillsInfos();
            this.QueryPillCountInfo();
            this.IsValvodexLogined = IdeaPillDataService.Get().IsLoggedIn();
            this.IsIdeaPillSync = SFConfigAccessor.IdeaPillSync();
            var tipsConfig = ConfigHelper.UserConfigs.FirstOrDefault(p => p.Congfig_Name == ConfigSettingsEnum.Ideapill_IsFiestChanged.FastDescription());
            // The flag is written before the tip is scheduled, so the color tip appears once per
            // user config even if it is never answered. The three-second continuation runs on a
            // thread-pool thread, hence the hop to the application dispatcher before showing the
            // dialog.
            if (tipsConfig == null)
            {
                ConfigHelper.SaveConfigInfo(ConfigSettingsEnum.Ideapill_IsFiestChanged.FastDescription(), "False");
                //第一次修改
                Task.Delay(3000).ContinueWith(t =>
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        ShowPillColorTipDialog();
                    }));
                });
            }

        }
        /// <summary>
        /// 弹出顔色提示
        /// </summary>
        void ShowPillColorTipDialog()
        {
            string msg = string.Format(Application.Current.Resources["IdeaPill_ThemeColorTipText"] as string);
            string title = Application.Current.Resources[LocalizeResource.IdeaPills_AlterCaption] as string;
            string doConnect = Application.Current.Resources["SettingView_Ideapill_SyncTitle"] as string;
            string cancel = Application.Current.Resources["ConfirmDialog_Disconnect_Cancel"] as string;

            // The two captions replace the OK and Cancel button texts; any result other than
            // Cancel opens the settings view on its Valvodex page.
            if (SFMessageBoxEx.Show(null, msg, title, MessageBoxButton.OKCancel, new List<string>() { doConnect, cancel }, MessageBoxImage.None, WindowStartupLocation.CenterScreen) != MessageBoxResult.Cancel)
            {
                SFConfigAccessor.OpenSettingView(SettingViewIndexEnums.ValvodexView);
            }
        }

        #region 【属性】

        bool isStartSync;
        /// <summary>
        /// Drives the syncing indicator. Setting it true starts a ten-second timer and records
        /// startTime; setting it false stops the timer. The timer tick also sets it false, so the
        /// indicator goes off after about ten seconds even when no sync-finished event arrives.
        /// </summary>
        public bool IsStartSync
        {
            get { return isStartSync; }
            set
            {
                if (isStartSync != value)
                {
                    this.isStartSync = value;
                    this.RaisePropertyChanged("IsStartSync");
                    if (isStartSync)
                    {
                        //设置定时器 10秒，10秒后中断连接状态
                        StartSyncTimer();
                        this.startTime = DateTime.Now;
                    }
                    else
                    {
                        StopSyncTimer();
                    }
                }
            }
        }

        #region 【同步实现代码】

        /// <summary>
        /// One DispatcherTimer is created lazily and reused. Timer_Elapsed detaches the Tick
        /// handler whenever it stops, so each start attaches the handler again; the tick runs on
        /// the dispatcher of the thread that created the timer.
        /// </summary>
        void StartSyncTimer()
        {
            if (timer == null)
                timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(10);
            timer.Tick += Timer_Elapsed;
            timer.Start();
        }

        /// <summary>
        /// 定时器设置IsStarSync为flase 过滤同步中状态的显示
        /// </summary>
        private void Timer_Elapsed(object source, EventArgs e)
        {
            // The source is null when StopSyncTimer runs before any sync was started. Setting
            // IsStartSync to false here does not loop: stopping from the setter calls back into
            // this method, but the value is already false, so the setter's equality check ends the
            // chain.
            if (source == null) return;
            DispatcherTimer timer = (DispatcherTimer)source;
            timer.Stop();
            timer.Tick -= Timer_Elapsed;
            IsStartSync = false;
        }
      

        /// <summary>
        /// Routes through the tick handler so that stopping and expiring both stop the timer and
        /// unhook Tick the same way.
        /// </summary>
        void StopSyncTimer()
        {
            Timer_Elapsed(timer, null);
        }
        #endregion
        #endregion


        /// <summary>
        /// SharedState is read live from the data service, so only a change notification is needed
        /// for bindings to re-read it.
        /// </summary>
        void SFIdeaPillsViewModel_NotifyRelationShipChanged(object sender, bool? e)
        {
            RaisePropertyChanged("SharedState");
        }

        void SFIdeaPillsViewModel_NotifySyncFinished(object sender, EventArgs e)
        {
            // Keeps the indicator up for at least two seconds: if sync finishes 500 ms after
            // startTime, the calling thread sleeps 1500 ms before the indicator is cleared; after
            // 2000 ms or more it clears at once.
            var subMsec =(int)(DateTime.Now - startTime).TotalMilliseconds;
            if (subMsec < 2000)
                System.Threading.Thread.Sleep(2000-subMsec); 
            IsStartSync = false;
        }

        void SFIdeaPillsViewModel_NotifyIdeaPillSyncChanged(bool value)
        {
            // The flag is bound to the view, so the assignment runs on CurView's dispatcher.
            CurView.Dispatcher.Invoke(() =>
            {
                this.IsIdeaPillSync = value;
            });
        }

        void SFIdeaPillsViewModel_NotifyValvodexLoginChanged(object sender, bool? e)
        {
            CurView.Dispatcher.Invoke(() =>
            {
                // A null value counts as logged out, the same as false.
                if (e.HasValue && e == true)
                    this.IsValvodexLogined = true;
                else
                    this.IsValvodexLogined = false;
            });
        }

        public void StartSyncIdeaPills()
        {
            // Only asks the data service to begin syncing; the indicator is driven separately
            // through IsStartSync.
            IdeaPillDataService.Get().StartSync();


        }

        #region 【菜单功能】

        /// <summary>
        /// Builds the fixed navigation menu with every count at zero; the shared item's dot starts
        /// from the stored shared config. Counts are filled later by SetColorChanged.
        /// </summary>
        void InitialMenuList()
        {
            // The order is fixed: all, five colours, shared, planned, finished, recycled.
            // The menu index sent with search and empty-image messages refers to these positions.
            MenuItems = new ObservableCollection<IdeaPillNavMenuShowModel>()
            {
                new IdeaPillNavMenuShowModel(){ContainerType=PillContainer.PillContainerAll,
                    IconString="",
                    Name=Application.Current.Resources["IdeaPills_AllIdeaPill"] as string,ColorType=PillColor.PillColorAll,
                    GroupName=Application.Current.Resources["IdeaPills_MyIdeaPillsLeftTitle"] as string,PillCount=0
                    },
                    new IdeaPillNavMenuShowModel(){ContainerType=PillContainer.PillContainerColor,
                    IconString="",
                    Name=Application.Current.Resources["IdeaPills_YellowIdeaPill"] as string,ColorType=PillColor.PillColorYellow,
                    GroupName=Application.Current.Resources["IdeaPills_MyIdeaPillsLeftTitle"] as string,PillCount=0
                    },
                    new IdeaPillNavMenuShowModel(){ContainerType=PillContainer.PillContainerColor,
                    IconString="",
                    Name=Application.Current.Resources["IdeaPills_GreenIdeaPill"] as string,ColorType=PillColor.PillColorGreen,
                    GroupName=Application.Current.Resources["IdeaPills_MyIdeaPillsLeftTitle"] as string,PillCount=0
                    },
                     new IdeaPillNavMenuShowModel(){ContainerType=PillContainer.PillContainerColor,
                    IconString="",
                    Name=Application.Current.Resources["IdeaPills_BlueIdeaPill"] as string,ColorType=PillColor.PillColorBlue,
                    GroupName=Application.Current.Resources["IdeaPills_MyIdeaPillsLeftTitle"] as string,PillCount=0
                    },
                     new IdeaPillNavMenuShowModel(){ContainerType=PillContainer.PillContainerColor,
                    IconString="",
                    Name=Application.Current.Resources["IdeaPills_GrayIdeaPill"] as string,ColorType=PillColor.PillColorPurple,
                    GroupName=Application.Current.Resources["IdeaPills_MyIdeaPillsLeftTitle"] as string,PillCount=0
                    },
                     new IdeaPillNavMenuShowModel(){ContainerType=PillContainer.PillContainerColor,
                    IconString="",
                    Name=Application.Current.Resources["IdeaPills_RedIdeaPill"] as string,ColorType=PillColor.PillColorRed,
                    GroupName=Application.Current.Resources["IdeaPills_MyIdeaPillsLeftTitle"] as string,PillCount=0
                    },

                     new IdeaPillNavMenuShowModel(){ContainerType=PillContainer.PillContainerShared,
                    IconString="",ColorType=PillColor.PillColorShared,
                    Name=Application.Current.Resources["IdeaPills_ShareIdeaPill"] as string,
                    GroupName=Application.Current.Resources["IdeaPills_MyIdeaPillsLeftTitle"] as string,IsShowNoticafitionIcon=this.IsShowIdeaPillsShared(),PillCount=0
                    },
                     new IdeaPillNavMenuShowModel(){ContainerType=PillContainer.PillContainerPlanned,
                    IconString="",
                    Name=Application.Current.Resources["IdeaPills_PlannedIdeaPill"] as string,
                    GroupName=Application.Current.Resources["IdeaPills_MyIdeaPillsRightTitle"] as string,PillCount=0
                    },
                     new IdeaPillNavMenuShowModel(){ContainerType=PillContainer.PillContainerFinished,
                    IconString="",
                    Name=Application.Current.Resources["IdeaPills_FinishIdeaPill"] as string,
                    GroupName=Application.Current.Resources["IdeaPills_MyIdeaPillsRightTitle"] as string,PillCount=0
                    },
                     new IdeaPillNavMenuShowModel(){ContainerType=PillContainer.PillContainerRemoved,
                    IconString="",
                    Name=Application.Current.Resources["IdeaPills_RecycledIdeaPill"] as string,
                    GroupName=Application.Current.Resources["IdeaPills_MyIdeaPillsRightTitle"] as string,PillCount=0
                    }
            };

            // Grouping the default view by GroupName splits the menu into two headed sections for
            // every binding to MenuItems; the null-conditional skips grouping if the view has no
            // GroupDescriptions.
            var view = (CollectionView)CollectionViewSource.GetDefaultView(MenuItems);
            PropertyGroupDescription groupDescription = new PropertyGroupDescription("GroupName");
            view.GroupDescriptions?.Add(groupDescription);

            // Selecting the All item here gives every handler a non-null SelectedMenuItemItem from
            // construction on.
            SelectedMenuItemItem = this.MenuItems[0];
        }

        bool IsShowIdeaPillsShared()
        {
            // A missing key, or any value other than "true" in any letter case, leaves the dot
            // hidden.
            var sharedConfig = new IdeaPillsSharedConfig().ReadIdeaPillsSharedConfig();
            string configValue = string.Empty;
            if (sharedConfig.TryGetValue(IdeaPillsSharedConfig.PluginShowRedPoint, out configValue))
            {
                if (configValue.ToLower() == "true")
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Searches a copy of the pill text with all punctuation and whitespace removed, so
        /// MatchNameStartPoint is an offset into that stripped text. Example: text "a, b" and
        /// keyword "ab" strip to "ab", giving start 0 and length 2. string.IndexOf here is
        /// culture-sensitive and case-sensitive; pills without a match keep their previous values.
        /// </summary>
        void SetMatchName(string keyWord, ObservableCollection<IdeaPillShowModel> pills)
        {
            foreach (IdeaPillShowModel model in pills)
            {
                var natureText = Regex.Replace(model.Text, @"[\p{P}\s]", "");
                int result = natureText.IndexOf(keyWord);
                if (result > -1)
                {
                    model.MatchNameStartPoint = result;
                    model.MatchNameLen = keyWord.Length;
                }
            }
        }
        /// <summary>
        /// 设置顔色变更侧边栏数量
        /// </summary>
        /// <param name="pills"></param>
        void SetColorChanged(List<IdeaPillNavMenuShowModel> pills)
        {
            // Copies counts from the service's list onto MenuItems. Colour entries are matched on
            // both container and colour, and an entry whose colour has no menu item is skipped;
            // other entries are matched on container alone. With duplicate entries the last one
            // wins, and entries of any other container type fall through the default case.
            foreach (var item in pills)
            {
                switch (item.ContainerType)
                {
                    case PillContainer.PillContainerAll:
                        this.MenuItems.FirstOrDefault(p => p.ContainerType == PillContainer.PillContainerAll).PillCount = item.PillCount;
                        break;
                    case PillContainer.PillContainerColor:
                        var colorSubItem = this.MenuItems.FirstOrDefault(p => p.ContainerType == PillContainer.PillContainerColor && p.ColorType == item.ColorType);
                        if (colorSubItem != null)
                            colorSubItem.PillCount = item.PillCount;
                        break;
                    case PillContainer.PillContainerPlanned:
                        this.MenuItems.FirstOrDefault(p => p.ContainerType == PillContainer.PillContainerPlanned).PillCount = item.PillCount;
                        break;
                    case PillContainer.PillContainerFinished:
                        this.MenuItems.FirstOrDefault(p => p.ContainerType == PillContainer.PillContainerFinished).PillCount = item.PillCount;
                        break;
                    case PillContainer.PillContainerRemoved:
                        this.MenuItems.FirstOrDefault(p => p.ContainerType == PillContainer.PillContainerRemoved).PillCount = item.PillCount;
                        break;
                    case PillContainer.PillContainerShared:
                        this.MenuItems.FirstOrDefault(p => p.ContainerType == PillContainer.PillContainerShared).PillCount = item.PillCount;
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        #region 【数据集操作逻辑】

        void SFIdeaPillsViewModel_NotifyPillCountInfo(object sender, List<IdeaPillNavMenuShowModel> e)
        {
            // PillCount is bound in the menu, so the update runs on the view's dispatcher.
            CurView.Dispatcher.Invoke(() =>
            {
                this.SetColorChanged(e);
            });
        }

        void SFIdeaPillsViewModel_NotifyIdeaPillAdded(object sender, IdeaPillShowModel model)
        {
            // A reported new pill is the saved form of the draft the user is typing. Its id,
            // times, container, position and group are copied onto the draft object already on
            // screen, so the same item keeps its place and focus. Clearing NewIdeaPill then sets
            // IsAllowNewPill back to true.
            if (model.IsNewPill)
            {
                if (NewIdeaPill != null)
                {
                    this.NewIdeaPill.Id = model.Id;
                    NewIdeaPill.CreatedTime = model.CreatedTime;
                    NewIdeaPill.ModifiedTime = model.ModifiedTime;
                    NewIdeaPill.Container = model.Container;
                    NewIdeaPill.ConflictId = model.ConflictId;
                    NewIdeaPill.IsNewPill = false;
                    NewIdeaPill.Position = model.Position;
                    NewIdeaPill.DateGroup = model.DateGroup;
                    NewIdeaPill.URI = model.URI;
                    NewIdeaPill.Type = model.Type;
                }
                this.NewIdeaPill = null;
                return;
            }
            // Any other pill is added only if it is not already listed.
            var tmpModel = this.CurrentShowIdeaPills.FirstOrDefault(p => p.Id == model.Id);
            if (tmpModel == null)
            {
                // A model whose container is NewIdeaPill is not inserted; the empty-state text is
                // cleared and the empty-image message is sent with index 0.
                if (model.Container == PillContainer.NewIdeaPill)
                {
                    this.EmptyContent = string.Empty;
                    Messenger.Default.Send(0, MessageToken.EmptyImage);
                }
                else
                {
                    // The coloured and shared categories filter by colour. The shared item carries
                    // the shared colour, so only shared pills enter it.
                    if ((this.SelectedMenuItemItem.ContainerType == PillContainer.PillContainerColor) || (this.SelectedMenuItemItem.ContainerType == PillContainer.PillContainerShared))
                    {
                        // Example: with the yellow item selected, a blue pill returns before the
                        // filter is reapplied; with the shared item selected, only pills in the
                        // shared colour pass.
                        if (SelectedMenuItemItem.ColorType == model.Color)
                        {
                            AddNewIdeaPillToCurrentShowSource(model);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // For All, planned, finished and recycled, the pill is added only when its
                        // own Container equals the selected type; a pill whose Container is All
                        // appears only while All is selected.
                        if (SelectedMenuItemItem.ContainerType == model.Container)
                        {
                            AddNewIdeaPillToCurrentShowSource(model);
                        }
                    }
                }
                IdeaPillsMarkCommonInvokeWithFilter();
            }
        }

        void SFIdeaPillsViewModel_NotifyIdeaPillRemoved(object sender, List<IdeaPillShowModel> models)
        {
            if (!models.Any())
                return;
            IdeaPillShowModel pill = null;
            // The next selection is chosen before anything is removed: the pill right after the
            // last removed one. Example: list A, B, C, D with B and C removed; C sits at index 2,
            // so D at index 3 becomes selected. If the last removed pill is the final item or not
            // listed, selection becomes null.
            var lastSelectedPill = CurrentShowIdeaPills.FirstOrDefault(p => p.Id == models.LastOrDefault().Id);
            if (lastSelectedPill != null)
            {
                int index = this.CurrentShowIdeaPills.IndexOf(lastSelectedPill) + 1;
                if (CurrentShowIdeaPills.Count > index)
                {
                    pill = CurrentShowIdeaPills[index];
                }
            }

            //聚焦
            foreach (var model in models)
            {
                var removedPill = CurrentShowIdeaPills.FirstOrDefault(p => p.Id == model.Id);
                if (removedPill != null)
                {
                    // Each removal is marshalled to the application dispatcher because the list is
                    // bound to the view.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        CurrentShowIdeaPills.Remove(removedPill);
                    }));
                    // An id of zero or below marks the unsaved draft, so removing it also frees
                    // the NewIdeaPill slot and re-enables new pills.
                    if (model.Id <= 0)
                    {
                        NewIdeaPill = null;
                    }
                }
            }
            SelectedIdeaPill = pill;
            IdeaPillsMarkCommonInvokeWithFilter();
        }

        /// <summary>
        /// With the recycled category selected, the list mirrors the reported pills: a listed pill
        /// is taken out, and an unlisted one carrying RemovedTime is appended with its Container
        /// set to the recycled type. In every other category listed pills are just removed and
        /// unlisted ones ignored.
        /// </summary>
        void SFIdeaPillsViewModel_NotifyIdeaPillsRemoved(object sender, List<IdeaPillShowModel> models)
        {
            if (models == null)
                return;
            if (SelectedMenuItemItem == null)
                return;
            foreach (var item in models)
            {
                if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerRemoved)
                {
                    var removedPill = CurrentShowIdeaPills.FirstOrDefault(p => p.Id == item.Id);
                    if (removedPill != null)
                    {
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            CurrentShowIdeaPills.Remove(removedPill);
                        }));
                    }
                    else if (item.RemovedTime.HasValue)
                    {
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            item.Container = SelectedMenuItemItem.ContainerType;
                            CurrentShowIdeaPills.Add(item);
                        }));
                    }
                }
                else
                {
                    var removedPill = CurrentShowIdeaPills.FirstOrDefault(p => p.Id == item.Id);
                    if (removedPill != null)
                    {
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            CurrentShowIdeaPills.Remove(removedPill);
                        }));
                    }
                }
            }
            IdeaPillsMarkCommonInvokeWithFilter();
        }

        void SFIdeaPillsViewModel_NotifyIdeaPillsAdded(object sender, List<IdeaPillShowModel> models)
        {
            if (models == null)
                return;
            if (SelectedMenuItemItem == null)
                return;
            foreach (var item in models)
            {
                // AddNewIdeaPillInfo decides for each pill whether it belongs to the selected
                // category and where it goes.
                AddNewIdeaPillInfo(item);
            }
            IdeaPillsMarkCommonInvokeWithFilter();
        }

        void SFIdeaPillsViewModel_NotifyAttachmentRemoved(object sender, AccessoryInfo e)
        {
            // The pill is looked up by the attachment's PillId; only the change to its attachment
            // list runs on the dispatcher.
            var pill = CurrentShowIdeaPills.FirstOrDefault(p => p.Id == e.PillId);
            if (pill != null)
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    var acc = pill.Attachments.FirstOrDefault(p => p.Id == e.Id);
                    if (acc != null)
                    {
                        pill.Attachments.Remove(acc);
                        // When the last attachment is gone the attachment flag is cleared so the
                        // indicator disappears.
                        if (!pill.Attachments.Any())
                            pill.IsExistedAttachment = false;
                    }
                }));
            }
        }

        void SFIdeaPillsViewModel_NotifyAttachmentAdded(object sender, AccessoryInfo e)
        {
            var pill = CurrentShowIdeaPills.FirstOrDefault(p => p.Id == e.PillId);
            if (pill != null)
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    // A voice attachment is not added to Attachments; it becomes the pill's audio
                    // file through URI and IsExistAudioFile, and the general attachment flag stays
                    // unchanged.
                    if (e.Type == AccessoryType.VOICE)
                    {
                        pill.URI = e.FullFileName;
                        pill.IsExistAudioFile = true;
                        return;
                    }
                    pill.Attachments.Add(e);
                    pill.IsExistedAttachment = true;
                }));
            }
        }

        void AddNewIdeaPillInfo(IdeaPillShowModel item)
        {
            //设置新增时的数量显示位置
            var index = NewIdeaPill == null ? 0 : 1;
            // Membership rules by selected category. All: not removed. Recycled: has RemovedTime.
            // Finished: Is_Done. Planned: has PlanTime and is not removed. Colour or shared: same
            // colour and not removed. The search item and other types add nothing. Accepted pills
            // get the selected container type and are inserted at index 1 when a draft exists,
            // otherwise at index 0.
            if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerAll)
            {
                if (item.RemovedTime.HasValue)
                {
                    return;
                }
                item.Container = SelectedMenuItemItem.ContainerType;
                CurView.Dispatcher.Invoke(new Action(() =>
                {
                    this.CurrentShowIdeaPills.Insert(index, item);
                }));
                return;
            }

            if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerRemoved)
            {
                if (!item.RemovedTime.HasValue)
                {
                    return;
                }
                item.Container = SelectedMenuItemItem.ContainerType;
                CurView.Dispatcher.Invoke(new Action(() =>
                {
                    this.CurrentShowIdeaPills.Insert(index, item);
                }));
                return;
            }

            // Only Is_Done is checked for the finished category; RemovedTime is not looked at
            // here.
            if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerFinished)
            {
                if (!item.Is_Done)
                {
                    return;
                }
                item.Container = SelectedMenuItemItem.ContainerType;
                CurView.Dispatcher.Invoke(new Action(() =>
                {
                    this.CurrentShowIdeaPills.Insert(index, item);
                }));
                return;
            }

            if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerPlanned)
            {
                if (item.PlanTime == null)
                {
                    return;
                }
                if (item.RemovedTime != null)
                {
                    return;
                }
                item.Container = SelectedMenuItemItem.ContainerType;
                CurView.Dispatcher.Invoke(new Action(() =>
                {
                    this.CurrentShowIdeaPills.Insert(index, item);
                }));
                return;
            }

            // The shared item carries the shared colour, so the colour test also keeps non-shared
            // pills out of the shared category.
            if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerColor ||
                SelectedMenuItemItem.ContainerType == PillContainer.PillContainerShared)
            {
                if (SelectedMenuItemItem.ColorType != item.Color)
                {
                    return;
                }

                if (item.RemovedTime != null)
                {
                    return;
                }
                item.Container = SelectedMenuItemItem.ContainerType;
                CurView.Dispatcher.Invoke(new Action(() =>
                {
                    this.CurrentShowIdeaPills.Insert(index, item);
                }));
            }
        }

        void SFIdeaPillsViewModel_NotifyIdeaPillsPositionChanged(object sender, Dictionary<int, int> e)
        {
            // Only the All, colour and shared categories are ordered by position; planned,
            // finished, recycled and search lists ignore this notification.
            if (this.SelectedMenuItemItem.ContainerType == PillContainer.PillContainerAll ||
                this.SelectedMenuItemItem.ContainerType == PillContainer.PillContainerColor ||
                this.SelectedMenuItemItem.ContainerType == PillContainer.PillContainerShared)
            {
                foreach (var item in CurrentShowIdeaPills)
                {
                    // The map goes from pill id to new position; pills missing from it keep their
                    // current Position.
                    if (e.ContainsKey(item.Id))
                        item.Position = e[item.Id];
                }
                Log.Message("[ideapills]changedCount:" + CurrentShowIdeaPills.Count);
                CurView.Dispatcher.Invoke(new Action(() =>
                {
                    // Rebuilds the list sorted by Position, highest first, with the draft kept out
                    // of the sort and put back on top. Example: positions {id 1: 5, id 2: 9} put
                    // pill 2 before pill 1. The new collection passes through the
                    // CurrentShowIdeaPills setter and gets a fresh default view, so the finished
                    // filter is reapplied in the same dispatcher call.
                    CurrentShowIdeaPills = new ObservableCollection<IdeaPillShowModel>(CurrentShowIdeaPills.Where(p => !p.IsNewPill).OrderByDescending(p => p.Position));
                    if (NewIdeaPill != null)
                    {
                        CurrentShowIdeaPills.Insert(0, NewIdeaPill);
                    }
                    IdeaPillsMarkCommonInvokeWithFilter();
                }));
            }
        }

        void SFIdeaPillsViewModel_NotifyIdeaPillsUpdated(object sender, List<IdeaPillShowModel> e)
        {
            if (e == null)
                return;
            // For each reported pill that is listed, its editable fields are copied, then moves
            // between categories are handled: becoming done inserts it at the top of the finished
            // list, becoming not done removes it from the finished list, and turning not shared
            // removes it from the shared list. Unlisted pills go through AddNewIdeaPillInfo.
            bool isPositionChanged = false;
            foreach (var item in e)
            {
                var pill = CurrentShowIdeaPills.FirstOrDefault(p => p.Id == item.Id);
                if (pill != null)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        pill.Text = item.Text;
                        pill.Color = item.Color;
                        pill.PlanTime = item.PlanTime;
                        pill.RemindTime = item.RemindTime;
                        pill.ModifiedTime = item.ModifiedTime;
                        pill.SharedStatus = item.SharedStatus;
                        pill.IsPendingShared = item.IsPendingShared;
                        #region [Is_Done]
                        // Is_Done is compared before it is copied, so the finished-category moves
                        // below react only to an actual change.
                        if (pill.Is_Done != item.Is_Done)
                        {
                            pill.Is_Done = item.Is_Done;
                            if (pill.Is_Done)
                            {
                                if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerFinished)
                                {
                                    pill.Container = SelectedMenuItemItem.ContainerType;
                                    CurView.Dispatcher.Invoke(new Action(() =>
                                    {
                                        this.CurrentShowIdeaPills.Insert(0, pill);
                                    }));
                                }
                            }
                            else
                            {
                                if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerFinished)
                                {
                                    CurView.Dispatcher.Invoke(new Action(() =>
                                    {
                                        CurrentShowIdeaPills.Remove(pill);
                                    }));
                                }
                            }
                        }
                        #endregion
                        // Acts only when the listed pill's bin flag differs from the update and
                        // the listed pill is in the bin; while the recycled category is selected
                        // it is then removed. IsInRecycleBin itself is not copied here.
                        if (pill.IsInRecycleBin != item.IsInRecycleBin)
                        {
                            if (pill.IsInRecycleBin)
                            {
                                if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerRemoved)
                                {
                                    CurView.Dispatcher.Invoke(new Action(() =>
                                    {
                                        CurrentShowIdeaPills.Remove(pill);
                                    }));
                                }
                            }
                        }
                        #region [共享]
                        // A pill reported as not shared leaves the shared category at once.
                        if (item.SharedStatus == SharedPillStatus.ShareStatusNotShared)
                        {
                            if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerShared)
                            {
                                CurView.Dispatcher.Invoke(new Action(() =>
                                {
                                    CurrentShowIdeaPills.Remove(pill);
                                }));
                            }
                        }
                        #endregion
                        
                        // Only the Position value changes here; the list order is rebuilt only by
                        // the position-changed notification.
                        if (pill.Position != item.Position) {

                            pill.Position = item.Position;
                            isPositionChanged = true;
                        }
                    }));
                }
                else
                {
                    AddNewIdeaPillInfo(item);
                    isPositionChanged = true;
                }

            }
            // The finished filter is reapplied once after the whole batch.
            IdeaPillsMarkCommonInvokeWithFilter();
        }
        #endregion

        #region 【加载数据】

        #region [DataRecord]
        /// <summary>
        /// 查询数据
        /// </summary>
        public async void QueryIdeaPillsInfos(IxdaLia.DataContract.IdeaPills.PillColor color = PillColor.PillColorAll, bool isPlanned = false, bool isDone = false, bool isInRecycleBin = false)
        {
            // Setting IsLoaded false first drops any draft, disables new pills and shows the
            // loading text. The query runs on the thread pool and assigns CurrentShowIdeaPills
            // from there, which is why the setter marshals its own UI work. This method is async
            // void, so callers cannot await it and exceptions surface on the synchronization
            // context.
            this.IsLoaded = false;
            await Task.Run(() =>
            {
                CurrentShowIdeaPills = new ObservableCollection<IdeaPillShowModel>(IdeaPillDataService.Get().QueryIdeaPillsAdvanced(new SearchConditions() { IdeaPillColor = color, IsPlanned = isPlanned, IsDone = isDone, IsInRecycleBin = isInRecycleBin }));
            });
            // Date grouping applies only to the planned, finished and recycled lists; All, colour
            // and shared lists are not grouped.
            if (isDone || isInRecycleBin || isPlanned)
            {
                this.GroupIdeaPillsByDate();
            }
            this.IdeaPillsMarkCommonInvokeWithFilter();
            // The refresh-pill-count message goes out after every reload.
            Messenger.Default.Send(true, MessageToken.RefreshPillCount);
            this.IsLoaded = true;
        }

        public async void QueryPillCountInfo()
        {
            // Counts are fetched asynchronously and applied on whatever context the await resumes
            // on, without going through CurView's dispatcher.
            var pills = await IdeaPillDataService.Get().QueryPillCountInfoAsync();
            this.SetColorChanged(pills);
        }

        /// <summary>
        /// 查询带提醒的数据
        /// </summary>
        public void QuerypPlannedIdeaPillsInfos()
        {
            // Synchronous variant for the planned list: it queries on the calling thread and
            // groups by date, but neither toggles IsLoaded nor reapplies the finished filter.
            this.CurrentShowIdeaPills = new ObservableCollection<IdeaPillShowModel>(IdeaPillDataService.Get().QueryIdeaPillsAdvanced(new SearchConditions()
            {
                IsPlanned = true
            }));
            this.GroupIdeaPillsByDate();
        }

        public async void QueryAllPillsWithSearchText(string searchContent)
        {
            // Only SearchText is set in the conditions, so colour, planned, done and bin
            // conditions keep their defaults; the result list is not grouped by date.
            IsLoaded = false;
            await Task.Run(() =>
            {
                CurrentShowIdeaPills = new ObservableCollection<IdeaPillShowModel>(IdeaPillDataService.Get().QueryIdeaPillsAdvanced(new SearchConditions()
                {
                    SearchText = searchContent
                }));
            });
            this.IdeaPillsMarkCommonInvokeWithFilter();
            IsLoaded = true;
        }

        public void RemoveSelectedItems(List<IdeaPillShowModel> models)
        {
            // The false argument marks a non-permanent removal; AbsolutelyRemoveIdeaPills passes
            // true. This model changes the list only in its removal notification handlers.
            IdeaPillDataService.Get().RemoveIdeaPills(models, false);
        }
        #endregion

        #region 原有的方法
        /// <summary>
        /// 新增灵感
        /// </summary>
        public bool AddNewIdeaPill(IdeaPillShowModel model)
        {
            // The new-pill report event is sent only when the service accepts the pill.
            if (IdeaPillDataService.Get().AddIdeaPill(model))
            {
                Report.Message(DataContract.ReportIdeaPillEvent.APP_EVENT__NEW_PILL, "");
                return true;
            }
            return false;
        }

        public void UpdateSelectedItem(IdeaPillShowModel model)
        {
            IdeaPillDataService.Get().UpdateIdeaPill(model);
        }
        /// <summary>
        /// 标记已处理状态为未完成
        /// </summary>
        /// <param name="models"></param>
        public void MarkUnFinishedIdeaPills(List<IdeaPillShowModel> models)
        {
            // Passing true asks the service to mark the pills unfinished; FinishSelectedPills
            // passes false for the opposite. On success the finished filter is reapplied; on
            // failure the localized error text is shown.
            if (IdeaPillDataService.Get().FinishIdeaPills(models, true))
            {
                CurView.Dispatcher.Invoke(new Action(() =>
                {
                    this.IdeaPillsMarkCommonInvokeWithFilter();
                }));
            }
            else
            {
                MsgBox.ShowMsg(Application.Current.Resources[LocalizeResource.IdeaPills_ErrorToSearch_Message] as string);
            }
        }

        /// <summary>
        /// 彻底删除灵感
        /// </summary>
        public bool AbsolutelyRemoveIdeaPills(List<IdeaPillShowModel> models)
        {
            // Permanent removal; the result comes straight from the data service.
            return IdeaPillDataService.Get().RemoveIdeaPills(models, true); ;
        }

        public bool RestoreRecycleIdeaPills(List<IdeaPillShowModel> models)
        {
            // Restore from the bin; the result comes straight from the data service.
            return IdeaPillDataService.Get().RestoreIdeaPills(models);
        }

        #endregion

        #endregion

        #region 【筛选功能】

        void GroupIdeaPillsByDate()
        {
            // Grouping belongs to the default view of the current collection; each reload assigns
            // a new collection, so grouping does not carry over and is added again after reloads
            // that need it.
            var view = (CollectionView)CollectionViewSource.GetDefaultView(CurrentShowIdeaPills);
            if (view != null)
            {
                PropertyGroupDescription groupDescription = new PropertyGroupDescription("DateGroup");
                view.GroupDescriptions.Add(groupDescription);
            }
        }

        #region [SelectionChangedCommand]

        public RelayCommand<SelectionChangedEventArgs> SelectionChangedCommand
        {
            get;
            private set;
        }

        void selectionChangedCommand(SelectionChangedEventArgs args)
        {
            // Ignored while no menu item is selected, as during the switch into search results.
            if (SelectedMenuItemItem == null)
                return;
            // Passes the selected item's ColorType; the planned, finished and recycled items never
            // set it, so they pass its default value.
            LoadDatasWithCurrentFilter(SelectedMenuItemItem.ColorType);
        }
        #endregion

        #region [FilterFinishedCommand]
        public RelayCommand<IdeaPillShowModel> PillIsCheckedCommand
        {
            get;
            private set;
        }

        void pillIsCheckedCommand(IdeaPillShowModel model)
        {
            // Toggling done on a pill. The second argument follows FinishIdeaPills, where true
            // marks unfinished, so passing the inverse of Is_Done persists the state Is_Done
            // already holds: Is_Done true sends false, which finishes it. When the service fails
            // Is_Done is flipped back. Unsaved pills with an id of zero or below skip the service
            // call.
            if (model != null)
            {
                if (model.Id > 0)
                {
                    if (!IdeaPillDataService.Get().FinishIdeaPill(model, !model.Is_Done))
                    {
                        model.Is_Done = !model.Is_Done;
                        return;
                    }
                }
                // The filter is reapplied 200 ms later, on the view's dispatcher, because the
                // continuation runs on a thread-pool thread.
                Task.Delay(200).ContinueWith(t =>
                {
                    CurView.Dispatcher.Invoke(new Action(() =>
                    {
                        IdeaPillsMarkCommonInvokeWithFilter();
                    }));
                });
            }
        }

        public bool FinishSelectedPills(List<IdeaPillShowModel> models)
        {
            // False asks the service to mark the pills finished; on failure the localized error
            // text is shown and the list stays as it is.
            if (!IdeaPillDataService.Get().FinishIdeaPills(models, false))
            {
                MsgBox.ShowMsg(Application.Current.Resources[LocalizeResource.IdeaPills_ErrorToSearch_Message] as string);
                return false;
            }
            else
            {
                CurView.Dispatcher.Invoke(new Action(() =>
                {
                    this.IdeaPillsMarkCommonInvokeWithFilter();
                }));
                return true;
            }
        }
        #endregion

        #region [ClearRecycledCommand]
        public RelayCommand ClearRecycledCommand
        {
            get;
            private set;
        }

        void clearRecycledCommand()
        {
            string caption = Application.Current.Resources[LocalizeResource.IdeaPills_AlterCaption] as string;
            // The list is cleared only after the user confirms with Yes and the service reports
            // success.
            if (MsgBox.ShowMsg(Application.Current.Resources[LocalizeResource.IdeaPills_AlterClear_Message] as string, caption, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                if (IdeaPillDataService.Get().ClearRemovedIdeaPills())
                {
                    this.CurrentShowIdeaPills.Clear();
                }
            }
        }
        #endregion

        #region [SearchPillsCommand]
        public RelayCommand<Tuple<string, int>> SearchPillsCommand
        {
            get;
            private set;
        }

        void searchPillsCommand(Tuple<string, int> args)
        {
            // Any draft is dropped before searching or leaving search.
            NewIdeaPill = null;
            // Empty or whitespace text ends the search by selecting the menu index sent with it;
            // through the SelectedMenuItemItem setter, leaving the search item sends the
            // empty-image message with that item's index.
            if (string.IsNullOrWhiteSpace(args.Item1))
            {
                SelectedMenuIndex = args.Item2;
                return;
            }
            // The search pseudo-item has container NewIdeaPill and is not part of MenuItems.
            // Passing through null raises two change notifications; neither sends the empty-image
            // message, since the item left is not a search item.
            if (SelectedMenuItemItem.ContainerType != PillContainer.NewIdeaPill)
            {
                SelectedMenuItemItem = null;
                SelectedMenuItemItem = new IdeaPillNavMenuShowModel() { ContainerType = PillContainer.NewIdeaPill, Name = Application.Current.Resources[LocalizeResource.IdeaPills_FindResult] as string };
            }
            // The search text is trimmed here, after the whitespace check above.
            QueryAllPillsWithSearchText(args.Item1.Trim());
        }
        #endregion

        #region [RecordCommand]
        public RelayCommand RecordCommand
        {
            get
            {
                // Created on first use, unlike the commands built in the constructor.
                if (recordCommand == null)
                {
                    recordCommand = new RelayCommand(RecordRun, false);
                }
                return recordCommand;
            }
        }

        void RecordRun()
        {
            (CurView as IxdaLia.IdeaPills.UI.Views.IdeaPill.SFIderPillsView)?.StartRecord();
        }
        #endregion

        #region [IdeaPillEnterCommand]
        public RelayCommand IdeaPillEnterCommand
        {
            get
            {
                if (ideapillEnterCommand == null)
                {
                    ideapillEnterCommand = new RelayCommand(IdeaPillEnterRun, false);
                }
                return ideapillEnterCommand;
            }
        }

        void IdeaPillEnterRun()
        {
            (CurView as IxdaLia.IdeaPills.UI.Views.IdeaPill.SFIderPillsView)?.StopRecord();
            // Recording is stopped before this check, so Enter with any modifier still stops it;
            // only plain Enter toggles expansion of the selected pills.
            if (Keyboard.Modifiers != ModifierKeys.None)
                return;
            if (this.SelectedIdeaPill != null)
                ExpandedOrCollapsedSelectedPills();

        }
        #endregion

        #endregion

        #region 【新增功能】
        public RelayCommand NewIdeaPillCommand
        {
            get;
            private set;
        }

        void newPillCommand()
        {
            // Allows one draft at a time, needs a selected category, and creates nothing in the
            // recycled or finished category.
            if (NewIdeaPill != null || this.SelectedMenuItemItem == null)
                return;
            if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerRemoved ||
                SelectedMenuItemItem.ContainerType == PillContainer.PillContainerFinished)
                return;

            IdeaPillUtils.StopPlayingVoice();
            // In search results no draft is created directly: the flag makes the
            // CurrentShowIdeaPills setter call this method again when the next list is assigned.
            // Each retry while search is still selected sets the flag again, and the first call in
            // a real category clears it and creates the draft.
            if (SelectedMenuItemItem.ContainerType == PillContainer.NewIdeaPill)
            {
                this.isAutoCreateNewPill = true;
                EmptyContent = string.Empty;
                Messenger.Default.Send(0, MessageToken.EmptyImage);
                return;
            }
            this.isAutoCreateNewPill = false;
            // The draft starts expanded, focused and selected, taking colour and container from
            // the selected item; under the All item the colour is replaced by the configured
            // default.
            NewIdeaPill = new IdeaPillShowModel() { IsNewPill = true, Text = string.Empty, CreatedTime = DateTime.Now, ModifiedTime = DateTime.Now, Color = SelectedMenuItemItem.ColorType, Container = SelectedMenuItemItem.ContainerType, IsFocused = true, IsExpanded = true, IsSelected = true };
            if (SelectedMenuItemItem.ColorType == PillColor.PillColorAll)
            {
                NewIdeaPill.Color = this.DefaultPillColor;
            }
            // A menu item flagged IsPlanned also gets the default colour, a PlanTime of now, and a
            // date group chosen by whether the current culture name equals the zh constant.
            if (SelectedMenuItemItem.IsPlanned)
            {
                NewIdeaPill.Color = this.DefaultPillColor;
                NewIdeaPill.PlanTime = DateTime.Now;
                NewIdeaPill.Group = CultureInfo.CurrentCulture.Name == SFSupportedLanguageDomain.zh ? IdeaPillsDateGroup.Tomorrow : IdeaPillsDateGroup.AfterTommorrow;
            }

            // Creating a note in the shared colour requires login, sync and a share
            // relationship, and it gets its shared status from the current relationship.
            if (NewIdeaPill.Color == PillColor.PillColorShared)
            {
                if (!VerifyIsExistSharedShip())
                {
                    NewIdeaPill = null;
                    return;
                }
                SetSharedPillStatus(NewIdeaPill);
            }
            // The draft is inserted after the last selected pill, selected, and focused through
            // the messenger.
            this.AddNewIdeaPillToCurrentShowSource(NewIdeaPill);
        }

        #endregion

        #region 【单条Pill操作】

        public RelayCommand<object> CollapsedSelectedPillCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Enter或双击
        /// </summary>
        /// <param name="model"></param>
        void collapsedSelectedPillCommand(object model)
        {
            // Arguments that are not pills are ignored, but focus returns to the view's grid in
            // every case.
            IdeaPillShowModel pillnew = model as IdeaPillShowModel;
            if (pillnew != null)
            {
                CollapseIdeaPill(pillnew);
            }
            (this.CurView as SFIderPillsView)?.grid.Focus();
        }

        #endregion

        #region 【验证权限】

        public RelayCommand<System.Windows.Input.MouseButtonEventArgs> PreviewMouseLeftButtonDownCommand
        {
            get;
            private set;
        }

        void previewMouseLeftButtonDownCommand(System.Windows.Input.MouseButtonEventArgs args)
        {
            // Marks the mouse event handled so the click goes no further whenever the check fails;
            // the check itself already opened the settings view.
            if (!VerifyIsExistSharedShip())
            {
                args.Handled = true;
            }
        }

        public bool VerifyIsExistSharedShip()
        {
            // Checks in this order: login, sync, share relationship; the first failure opens the
            // settings view and returns false. For login and sync, the message naming the settings
            // section to show is sent one second later from a thread-pool continuation via the
            // dispatcher. Only the not-created relationship fails; an invited relationship passes.
            if (!IsValvodexLogined)
            {
                //前往登陆
                SFConfigAccessor.OpenSettingView(SettingViewIndexEnums.ValvodexView);
                Task.Delay(1000).ContinueWith(t =>
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        Messenger.Default.Send(Application.Current.Resources[LocalizeResource.title_login] as string, MessageToken.GoToSection);
                    }));
                });

                return false;
            }
            if (!IsIdeaPillSync)
            {
                SFConfigAccessor.OpenSettingView(SettingViewIndexEnums.ValvodexView);
                Task.Delay(1000).ContinueWith(t =>
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        Messenger.Default.Send(Application.Current.Resources[LocalizeResource.login_view_smtcloud]as string, MessageToken.GoToSection);
                    }));
                });
                return false;
            }
            if (SharedState == ShareRelationShip.RELATION_NOT_CREATED)//还未建立共享
            {
                SFConfigAccessor.OpenSettingView(SettingViewIndexEnums.IdeaPillsShared, true);
                return false;
            }
            return true;
        }

        public void SetSharedPillStatus(IdeaPillShowModel model)
        {
            // Invited gives shared-from-me marked pending; created gives shared-from-me; not
            // created gives not shared. Any other value leaves the model unchanged.
            switch (SharedState)
            {
                case ShareRelationShip.RELATION_NOT_CREATED:
                    model.SharedStatus = SharedPillStatus.ShareStatusNotShared;
                    break;
                case ShareRelationShip.RELATION_INVITED:
                    model.SharedStatus = SharedPillStatus.ShareStatusSharedFromMe;
                    model.IsPendingShared = true;
                    break;
                case ShareRelationShip.RELATION_CREATED:
                    model.SharedStatus = SharedPillStatus.ShareStatusSharedFromMe;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 【字段&属性】

        #region [NewIdeaPill]

        private IdeaPillShowModel newIdeaPill;

        /// <summary>
        /// The draft pill being typed, or null. The setter keeps IsAllowNewPill the inverse of
        /// having a draft: null sets it true, anything else false.
        /// </summary>
        public IdeaPillShowModel NewIdeaPill
        {
            get { return this.newIdeaPill; }
            set
            {
                if (this.newIdeaPill != value)
                {
                    this.newIdeaPill = value;
                    this.IsAllowNewPill = true;
                    if (value != null)
                        this.IsAllowNewPill = false;
                    this.RaisePropertyChanged("NewIdeaPill");
                }
            }
        }

        #endregion

        #region [CurrentShowIdeaPills]

        private ObservableCollection<IdeaPillShowModel> currentShowIdeaPills;

        /// <summary>
        /// The getter returns a new empty collection while the field is null, so readers never get
        /// null, but changes made to that returned collection are not kept.
        /// </summary>
        public ObservableCollection<IdeaPillShowModel> CurrentShowIdeaPills
        {
            get { return currentShowIdeaPills ?? new ObservableCollection<IdeaPillShowModel>(); }
            set
            {
                // An empty or null list refreshes the login and sync flags before the assignment.
                if (value == null || value.Count <= 0)
                {
                    this.IsValvodexLogined = IdeaPillDataService.Get().IsLoggedIn();
                    this.IsIdeaPillSync = SFConfigAccessor.IdeaPillSync();
                }
                if (this.currentShowIdeaPills != value)
                {
                    this.currentShowIdeaPills = value;
                    // Called from worker threads by the queries, so the automatic draft creation
                    // is marshalled to CurView's dispatcher.
                    if (isAutoCreateNewPill)
                    {
                        CurView.Dispatcher.Invoke(new Action(() =>
                        {
                            newPillCommand();
                        }));
                    }
                    //根据选定选项
                    if (SelectedMenuItemItem.ContainerType == PillContainer.PillContainerShared)
                    {
                        // Loading the shared list counts as having seen it: the dot is cleared,
                        // the notification controller closes the red point, and the push hub
                        // raises its close event.
                        if (this.SelectedMenuItemItem.IsShowNoticafitionIcon)
                        {
                            this.SelectedMenuItemItem.IsShowNoticafitionIcon = false;
                            IdeaPillsNotifiactionController.Ins.IdeaPillsSharedConfigRedPointClose();
                        }
                        IdeaPillsPushHub.OnIdeaPillsSharedViewRedClose();
                    }

                    RaisePropertyChanged("CurrentShowIdeaPills");
                }
            }
        }
        #endregion

        #region [SelectedIdeaPill]

        private IdeaPillShowModel selectedIdeaPill = null;

        /// <summary>
        /// The single pill that keyboard actions act on; it is separate from the IsSelected flags
        /// used for multi-selection.
        /// </summary>
        public IdeaPillShowModel SelectedIdeaPill
        {
            get { return selectedIdeaPill; }
            set
            {
                if (this.selectedIdeaPill != value)
                {
                    this.selectedIdeaPill = value;
                    this.RaisePropertyChanged("SelectedIdeaPill");
                }
            }
        }

        #endregion

        #region [MenuItems]

        private ObservableCollection<IdeaPillNavMenuShowModel> menuItems;

        public ObservableCollection<IdeaPillNavMenuShowModel> MenuItems
        {
            // Same fallback as CurrentShowIdeaPills: an empty collection when the field is null.
            get { return menuItems ?? new ObservableCollection<IdeaPillNavMenuShowModel>(); }
            set
            {
                if (this.menuItems != value)
                {
                    this.menuItems = value;
                    this.RaisePropertyChanged("MenuItems");
                }
            }
        }

        #endregion

        #region [SelectedMenuItemItem]

        private IdeaPillNavMenuShowModel selectedMenuItemItem;

        /// <summary>
        /// Leaving the search pseudo-item sends the empty-image message with the new item's index
        /// in MenuItems; a null or unlisted item gives -1.
        /// </summary>
        public IdeaPillNavMenuShowModel SelectedMenuItemItem
        {
            get { return selectedMenuItemItem; }
            set
            {
                if (this.selectedMenuItemItem != value)
                {
                    if (this.selectedMenuItemItem != null && this.selectedMenuItemItem.ContainerType == PillContainer.NewIdeaPill)
                    {
                        Messenger.Default.Send(MenuItems.IndexOf(value), MessageToken.EmptyImage);
                    }
                    this.selectedMenuItemItem = value;
                    this.RaisePropertyChanged("SelectedMenuItemItem");
                }
            }
        }
        #endregion

        #region SelectedMenuIndex
        private int selectedMenuIndex = 0;
        /// <summary>
        /// Bound to the menu's selected index; the search command sets it to return to a category.
        /// </summary>
        public int SelectedMenuIndex
        {
            get { return this.selectedMenuIndex; }
            set
            {
                if (this.selectedMenuIndex != value)
                {
                    this.selectedMenuIndex = value;
                    this.RaisePropertyChanged("SelectedMenuIndex");
                }
            }
        }
        #endregion

        #region IsValvodexLogined
        private bool isValvodexLogined;
        public bool IsValvodexLogined
        {
            get { return this.isValvodexLogined; }
            set
            {
                if (this.isValvodexLogined != value)
                {
                    this.isValvodexLogined = value;
                    this.RaisePropertyChanged("IsValvodexLogined");
                }
            }
        }
        #endregion

        #region IsIdeaPillSync
        private bool isIdeaPillSync;
        public bool IsIdeaPillSync
        {
            get { return this.isIdeaPillSync; }
            set
            {
                if (this.isIdeaPillSync != value)
                {
                    this.isIdeaPillSync = value;
                    this.RaisePropertyChanged("IsIdeaPillSync");
                }
            }
        }
        #endregion

        #region SharedState
        /// <summary>
        /// Computed on every read from the data service; NotifyRelationShipChanged raises its
        /// change notification.
        /// </summary>
        public ShareRelationShip SharedState
        {
            get { return IdeaPillDataService.Get().ShareRelationStatus; }
        }
        #endregion

        #region IsAllowNewPill

        private bool isAllowNewPill = true;

        public bool IsAllowNewPill
        {
            get { return isAllowNewPill; }
            set
            {
                if (this.isAllowNewPill != value)
                {
                    this.isAllowNewPill = value;
                    this.RaisePropertyChanged("IsAllowNewPill");
                }
            }
        }

        #endregion

        #region [IsHideFinished]

        /// <summary>
        /// Changing this flag does not apply or remove the filter by itself; IdeaPillsFilter or the
        /// next IdeaPillsMarkCommonInvokeWithFilter call does.
        /// </summary>
        public bool IsHideFinished
        {
            get { return this.isHideFinished; }
            set
            {
                if (this.isHideFinished != value)
                {
                    this.isHideFinished = value;
                    this.RaisePropertyChanged("IsHideFinished");
                }
            }
        }

        #endregion

        #region [FinishedFilterVisibility]

        /// <summary>
        /// Shows the control for hiding finished pills; IdeaPillsMarkCommonInvokeWithFilter
        /// recomputes it after each change.
        /// </summary>
        public Visibility FinishedFilterVisibility
        {
            get { return this.finishedFilterVisibility; }
            set
            {
                if (this.finishedFilterVisibility != value)
                {
                    this.finishedFilterVisibility = value;
                    this.RaisePropertyChanged("FinishedFilterVisibility");
                }
            }
        }

        #endregion

        #region [IsAllPillsExpand]
        /// <summary>
        /// True when every listed pill is expanded, as computed by InvokeCommonCheckMethod;
        /// collapsing all and starting a load set it false.
        /// </summary>
        public bool IsAllPillsExpander
        {
            get { return this.isAllPillsExpander; }
            set
            {
                if (this.isAllPillsExpander != value)
                {
                    this.isAllPillsExpander = value;
                    this.RaisePropertyChanged("IsAllPillsExpander");
                }
            }
        }
        #endregion

        #region 【空数据图标】

        #region [EmptyContent]

        /// <summary>
        /// Setting null or any non-empty text shows the empty-state image; only the empty string
        /// hides it.
        /// </summary>
        public string EmptyContent
        {
            get { return emptyContent; }
            set
            {
                if (this.emptyContent != value)
                {
                    this.emptyContent = value;
                    EmptyImageVisibility = Visibility.Visible;
                    if (emptyContent == string.Empty)
                    {
                        EmptyImageVisibility = Visibility.Hidden;
                    }
                    this.RaisePropertyChanged("EmptyContent");
                }
            }
        }


        #endregion

        #region [EmptyImage]
        public Visibility EmptyImageVisibility
        {
            get { return this.emptyImageVisibility; }
            set
            {
                if (this.emptyImageVisibility != value)
                {
                    this.emptyImageVisibility = value;
                    this.RaisePropertyChanged("EmptyImageVisibility");
                }
            }
        }
        #endregion

        #endregion

        #region [IsLoaded]

        /// <summary>
        /// There is no equality check, so each assignment reruns the side effects and raises the
        /// change. Order matters on false: dropping the draft sets IsAllowNewPill true, then it is
        /// forced false while loading. True shows the empty-state text for the selected category
        /// and re-enables new pills.
        /// </summary>
        public bool IsLoaded
        {
            get { return this.isLoaded; }
            set
            {
                this.isLoaded = value;
                if (!this.isLoaded)
                {
                    this.IsAllPillsExpander = false;
                    this.NewIdeaPill = null;
                    this.IsAllowNewPill = false;
                    this.EmptyContent = Application.Current.Resources[LocalizeResource.Loading] as string;
                }
                else
                {
                    this.EmptyContent = IdeaPillUtils.GetEmptyInfo(SelectedMenuItemItem.ContainerType);
                    IsAllowNewPill = true;
                }
                this.RaisePropertyChanged("IsLoaded");
            }
        }
        #endregion
        #endregion

        #region 【全选功能】

        public void SelectedAllIdeaPills()
        {
            // Does nothing while any pill is being edited, so the current selection stays as it
            // is.
            if (CurrentShowIdeaPills.Any(p => p.IsEditing))
                return;
            foreach (var item in this.CurrentShowIdeaPills)
            {
                item.IsSelected = true;
            }
        }

        public void UnSelectedAllIdeaPillsNotSelectedPill()
        {
            // Keeps SelectedIdeaPill selected and clears every other pill's selection flag.
            foreach (var item in this.CurrentShowIdeaPills)
            {
                if (item != this.SelectedIdeaPill)
                    item.IsSelected = false;

            }
        }

        #endregion

        #region [CollapsedAllIdeaPillList]
        public void CollapsedAllIdeaPillList()
        {
            for (int i = 0; i < this.CurrentShowIdeaPills.Count; i++)
            {
                // Empty unsaved drafts are removed instead of collapsed, and the NewIdeaPill slot
                // is freed.
                if (this.CurrentShowIdeaPills[i].IsNewPill && string.IsNullOrWhiteSpace(this.CurrentShowIdeaPills[i].Text))
                {
                    this.CurrentShowIdeaPills.RemoveAt(i);
                    this.NewIdeaPill = null;
                    // Stepping back keeps the loop on the item that moved into slot i. Example: an
                    // empty draft at 0 and pill A at 1: the draft is removed, i drops to -1 and
                    // then back to 0, so A is processed next.
                    i--;
                    continue;
                }

                if (this.CurrentShowIdeaPills[i].IsExpanded == true)
                    this.CurrentShowIdeaPills[i].IsExpanded = false;
                if (this.CurrentShowIdeaPills[i].IsEditing)
                    this.CurrentShowIdeaPills[i].IsEditing = false;
            }
            IsAllPillsExpander = false;
            IdeaPillUtils.StopPlayingVoice();
        }
        #endregion

        #region [ExpandedAllIdeaPillList]
        public void ExpandedAllIdeaPillList()
        {
            // Only sets the flags; IsAllPillsExpander is not recomputed here.
            foreach (var item in CurrentShowIdeaPills)
            {
                item.IsExpanded = true;
            }
        }
        #endregion

        #region [LoadDatasWithCurrentFilter]
        /// <summary>
        /// 根据当前筛选项生成筛选条件
        /// </summary>
        /// <param name="type"></param>
        public void LoadDatasWithCurrentFilter(PillColor type)
        {
            var colortype = type;
            bool isPlanned = false;
            bool isDone = false;
            bool isInRecycleBin = false;
            // Exactly one flag is set per category: planned, finished or recycled. All, search,
            // colour and shared leave all three false, so only the colour narrows the query.
            switch (this.SelectedMenuItemItem.ContainerType)
            {
                case PillContainer.PillContainerPlanned:
                    isPlanned = true;
                    break;
                case PillContainer.PillContainerFinished:
                    isDone = true;
                    break;
                case PillContainer.PillContainerRemoved:
                    isInRecycleBin = true;
                    break;
                case PillContainer.PillContainerAll:
                    break;
                case PillContainer.NewIdeaPill:
                    break;
                case PillContainer.PillContainerColor:
                    break;
                default:
                    break;
            }
            QueryIdeaPillsInfos(colortype, isPlanned, isDone, isInRecycleBin);
            // The category-click report is sent right after the query starts, before its results
            // arrive.
            Report.Message(DataContract.ReportIdeaPillEvent.APP_EVENT__CATEGORY_CLICK, "");
        }
        #endregion

        #region [IdeaPillsMarkCommand]
        /// <summary>
        /// 对已完成数据进行过滤
        /// </summary>
        void IdeaPillsMarkCommonInvokeWithFilter()
        {
            // Resets the control to hidden, then shows it only in categories where done pills sit
            // among others and at least one is done. When IsHideFinished is set the view filter
            // hides them. This method only ever applies the filter; clearing it takes
            // IdeaPillsFilter(false).
            FinishedFilterVisibility = Visibility.Hidden;
            //排除已经处于完成 回收站菜单中的数据
            if (this.SelectedMenuItemItem.ContainerType != PillContainer.PillContainerRemoved && this.SelectedMenuItemItem.ContainerType != PillContainer.PillContainerFinished)
            {
                if (CurrentShowIdeaPills.Any(p => p.Is_Done))
                {
                    FinishedFilterVisibility = Visibility.Visible;
                    if (IsHideFinished)
                    {
                        CurView.Dispatcher.Invoke(new Action(() =>
                        {
                            IdeaPillsFilter(true);
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// 当前视图绑定 对已完成灵感进行过滤
        /// </summary>
        /// <param name="isHideFinished"></param>
        public void IdeaPillsFilter(bool isHideFinished)
        {
            // The default view of an ObservableCollection is a ListCollectionView. A null filter
            // shows every pill again.
            ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(this.CurrentShowIdeaPills);
            if (isHideFinished)
                view.Filter = new Predicate<object>(p => !((IdeaPillShowModel)p).Is_Done);
            else
                view.Filter = null;
            // A WPF filter is not rerun when a pill's Is_Done changes, so the view is refreshed
            // explicitly.
            view.Refresh();
        }
        #endregion

        #region [AddNewIdeaPillToCurrentShowSource]


        void AddNewIdeaPillToCurrentShowSource(IdeaPillShowModel model)
        {
            // The view is refreshed first when the last listed pill is expanded.
            if (CurrentShowIdeaPills.Any() && CurrentShowIdeaPills.LastOrDefault().IsExpanded)
            {
                CollectionViewSource.GetDefaultView(this.CurrentShowIdeaPills).Refresh();
            }
            // The insert position is computed before the dispatcher call, from the current
            // selection.
            var index = UpdateNewIdeaPillPositionInfo(model);
            CurView.Dispatcher.Invoke(new Action(() =>
            {
                CurrentShowIdeaPills.Insert(index, model);
            }));
            SelectedIdeaPill = model;
            Messenger.Default.Send(model, MessageToken.Focus);
        }
        /// <summary>
        /// 新灵感插入在最后一个选中灵感之后
        /// </summary>
        public int UpdateNewIdeaPillPositionInfo(IdeaPillShowModel model)
        {
            // Returns the slot after the last selected pill, in list order. Example: pills
            // selected at indices 2 and 5 give index 6, and an unsaved model (id zero or below)
            // records the id of the pill at 5 as DestPillId. With nothing selected it returns 0
            // and leaves DestPillId untouched.
            int index = 0;
            var selectedIdeas = this.SelectedIdeaPills();
            var lastIdea = selectedIdeas.LastOrDefault();
            if (lastIdea != null)
            {
                index = this.CurrentShowIdeaPills.IndexOf(lastIdea) + 1;
                if (model.Id <= 0)
                {
                    model.DestPillId = lastIdea.Id;
                }
            }
            return index;
        }
        #endregion

        #region [ExpandedOrCollapsedSelectedPill]
        public void ExpandedOrCollapsedSelectedPill()
        {
            // Toggles expansion of the keyboard-selected pill. Expanding focuses it only if it can
            // be edited; collapsing runs the cleanup that can discard an empty draft. The
            // all-expanded flag is then recomputed.
            if (this.SelectedIdeaPill != null)
            {
                this.SelectedIdeaPill.IsExpanded = !SelectedIdeaPill.IsExpanded;
                if (this.SelectedIdeaPill.IsExpanded)
                {
                    if (this.SelectedIdeaPill.IsAllowEdited)
                        this.SelectedIdeaPill.IsFocused = true;
                }
                else
                {
                    this.IdeaPillsCollapsedOperator(this.SelectedIdeaPill);
                }
                this.InvokeCommonCheckMethod();
            }
        }
        /// <summary>
        /// QuickLook
        /// </summary>
        public void ExpandedOrCollapsedSelectedPills()
        {
            // The query is deferred, so it is re-evaluated on each use. One selected pill takes
            // the single-pill path. Otherwise, if any selected pill is collapsed all of them
            // expand, and if all are expanded all of them collapse. With none selected, All is
            // true on the empty set, nothing changes, and only the flag is recomputed.
            var selectedModels = CurrentShowIdeaPills.Where(p => p.IsSelected);
            if (selectedModels.Count() == 1)
            {
                this.ExpandedOrCollapsedSelectedPill();
                return;
            }
            bool isExpanded = false;
            if (!selectedModels.All(p => p.IsExpanded))
            {
                isExpanded = true;
            }
            foreach (var item in selectedModels)
            {
                item.IsExpanded = isExpanded;
                if (!isExpanded)
                {
                    this.IdeaPillsCollapsedOperator(item);
                }
            }
            this.InvokeCommonCheckMethod();
        }

        void CollapseIdeaPill(IdeaPillShowModel model)
        {
            // Collapses one pill, runs the collapse cleanup, and recomputes the all-expanded flag.
            if (model == null)
            {
                return;
            }
            model.IsExpanded = false;
            this.IdeaPillsCollapsedOperator(model);
            this.InvokeCommonCheckMethod();
        }

        void IdeaPillsCollapsedOperator(IdeaPillShowModel model)
        {
            if (model == null)
            {
                return;
            }
            // Collapsing stops any voice playback for this pill's audio file.
            IdeaPillUtils.StopPlayingVoice(model.URI);

            // An unsaved draft with no text is discarded on collapse, which also frees the
            // NewIdeaPill slot.
            if (model.IsNewPill && string.IsNullOrWhiteSpace(model.Text))
            {
                CurView.Dispatcher.Invoke(new Action(() =>
                {
                    CurrentShowIdeaPills.Remove(model);
                }));

                NewIdeaPill = null;
            }
        }

        void InvokeCommonCheckMethod()
        {
            // Counts collapsed pills; zero, which includes an empty list, means all are expanded.
            // Example: three pills with one collapsed sets the flag false.
            int expandCount = this.CurrentShowIdeaPills.Where(p => !p.IsExpanded).Count();
            this.IsAllPillsExpander = false;
            if (expandCount <= 0)
                this.IsAllPillsExpander = true;
        }
        #endregion

        #region 【私有成员】

        /// <summary>
        /// Set while search results are shown so the next list assignment creates a draft;
        /// newPillCommand clears it in a real category.
        /// </summary>
        bool isAutoCreateNewPill = false;

        /// <summary>
        /// Set when the sync indicator turns on; the sync-finished handler measures the two-second
        /// minimum from it.
        /// </summary>
        private DateTime startTime;

        /// <summary>
        /// Created lazily by StartSyncTimer and reused for each sync.
        /// </summary>
        private DispatcherTimer timer;

        private Visibility emptyImageVisibility;

        private Visibility finishedFilterVisibility;

        private bool isHideFinished;

        private bool isAllPillsExpander;

        private string emptyContent;

        private bool isLoaded;

        private RelayCommand recordCommand;

        private RelayCommand ideapillEnterCommand;

        #endregion

        #region 【选中灵感】

        public List<IdeaPillShowModel> SelectedIdeaPills()
        {
            // Returns a snapshot in list order; later changes to the list do not affect the
            // returned list.
            return this.CurrentShowIdeaPills.Where(p => p.IsSelected).ToList();
        }
        #endregion

        #region 【拖拽处理类】

        /// <summary>
        /// Drag and drop handlers exposed for binding in the view; the border and pill drop
        /// handlers receive this view model in the constructor.
        /// </summary>
        public BorderCustomDropHandler borderCustomDropHandler
        {
            get;
            set;
        }
        public IdeaPillsDragHandler ideaPillsDragHandler
        {
            get;
            set;
        }
        public TextBoxCustomDropHandler TextBoxCustomDropHandler
        {
            get;
            set;
        }
        public IdeaPillsDropHandler ideaPillsDropHandler
        {
            get;
            set;
        }

        #endregion

    }
}
