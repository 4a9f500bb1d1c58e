/*
 * Drives a WPF video screen with a camera-videos tab and an other-videos tab, where the second tab
 * lists albums and opens one album into a detail list. The constructor creates the VideoViewModel
 * used as DataContext, attaches the same drag-and-drop and mouse handlers to all three ListViews,
 * and subscribes to the view model's selection collections. Most helpers decide which list is
 * active from the selected tab, the visibility of otherVideoList and the view model's
 * isAlbumDetailVideo flag, so those three must change together when navigating. Sorting,
 * context-menu building, thumbnail requests and file operations all read the current selection
 * through GetSelectedItems and hand work to FileOperationHelper, DragAndDropHelper and the view
 * model.
 */
using IxdaLia.ContextMenus;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Video;
using IxdaLia.DataContract.Notifies;
using IxdaLia.Infrastructure;
using IxdaLia.UI.Main;
using IxdaLia.Modules.Video.ViewModels;
using IxdaLia.UICommon.Controls;
using IxdaLia.UICommon.Controls.Navigation;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.UICommon.Message;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using IxdaLia.Communicator.Data;
using IxdaLia.UICommon.Controls.PopupButton;
using IxdaLia.UICommon.Enums;
using IxdaLia.Base;

namespace IxdaLia.UI.Main.Controls.Video
{
    /// <summary>
    /// VideoView.xaml 的交互逻辑
    /// </summary>
    public partial class VideoView : HSPCSuiteControl
    {
        /// <summary>
        /// Created once in the constructor and set as DataContext; every handler reads the lists,
        /// selections and album state from this instance.
        /// </summary>
        VideoViewModel _videoViewModel;

        /// <summary>
        /// Looked up from the control's resources on every access, so a resource that is not a
        /// ContextMenu yields null.
        /// </summary>
        public ContextMenu VideoContextMenu
        {
            get
            {
                return this.FindResource("FileContextMenu") as ContextMenu;
            }
        }

        /// <summary>
        /// Only configured through MenuHelper inside BuildContextMenu.
        /// </summary>
        private ContextMenu GetPasteContextMenu()
        {
            return this.FindResource("PasteContextMenu") as ContextMenu;
        }

        /// <summary>
        /// Stays true until the constructor ends, because setting tabControl.SelectedIndex there
        /// raises a tab selection change before the view model exists, and OnTabSelectionChanged
        /// dereferences _videoViewModel outside any try block.
        /// </summary>
        private bool _isInitializing = true;

        public VideoView()
        {
            InitializeComponent();
            // The boolean payload is not read; visible thumbnails are always re-requested with
            // reset set to true, and item counts are refreshed.
            Messenger.Default.Register<bool>(this, "ObtainFile", isListBoxReset =>
            {
                GetVisibleVideoThumbnail(true);
                _videoViewModel.RefreshItemCounts();
            }, false);
            // Carries a nullable album id that OnLikeVideoChanged removes from the album list.
            Messenger.Default.Register<int?>(this, GlobalBroadCastString.LikeVideoChanged, obj =>
            {
                OnLikeVideoChanged(obj);
            }, false);

            // On devices that are not Valvodex the camera tab is hidden and the other-videos tab
            // is chosen up front, so the whole screen shows one album list with no sort selector.
            if (!DataSource.Current.PhoneInfo.IsValvodexDevice)
            {
                titleName.Visibility = Visibility.Visible;
                tabItemVideo.Visibility = Visibility.Collapsed;
                tabControl.SelectedIndex = 1;
                tabItemOtherVideo.Style = Application.Current.FindResource("PictureTabItemStyle") as Style;
                currentDirLabel.Text = Application.Current.Resources["AllCameraVideos"] as string;
                timeSortNavView.Visibility = Visibility.Collapsed;
            }

            // Must precede the subscriptions below, which attach to collections owned by this view
            // model.
            _videoViewModel = new VideoViewModel();
            this.DataContext = _videoViewModel;
            RegisterSortEvent();

            // All three lists share these handlers; the drop and target-path logic chooses the
            // active list from tab and visibility, not from the sender.
            cameraVideoList.DragEnter += OnListDragEnter;
            cameraVideoList.Drop += OnListDrop;
            cameraVideoList.DragOver += OnListDragOver;
            cameraVideoList.DragLeave += DragAndDropHelper.DragLeave;
            cameraVideoList.PreviewMouseDown += OnListPreviewMouseDown;
            cameraVideoList.PreviewMouseMove += OnListPreviewMouseMove;
            cameraVideoList.PreviewMouseUp += DragAndDropHelper.PreviewMouseUp;

            otherVideoList.DragEnter += OnListDragEnter;
            otherVideoList.Drop += OnListDrop;
            otherVideoList.DragOver += OnListDragOver;
            otherVideoList.DragLeave += DragAndDropHelper.DragLeave;
            otherVideoList.PreviewMouseDown += OnListPreviewMouseDown;
            otherVideoList.PreviewMouseMove += OnListPreviewMouseMove;
            otherVideoList.PreviewMouseUp += DragAndDropHelper.PreviewMouseUp;

            albumVideoDetailList.DragEnter += OnListDragEnter;
            albumVideoDetailList.Drop += OnListDrop;
            albumVideoDetailList.DragOver += OnListDragOver;
            albumVideoDetailList.DragLeave += DragAndDropHelper.DragLeave;
            albumVideoDetailList.PreviewMouseDown += OnListPreviewMouseDown;
            albumVideoDetailList.PreviewMouseMove += OnListPreviewMouseMove;
            albumVideoDetailList.PreviewMouseUp += DragAndDropHelper.PreviewMouseUp;
            // These handlers keep the drag adorner and item counts in step with selection changes
            // on each list.
            _videoViewModel.SelectedPhoneVideos.CollectionChanged += OnSelectedPhoneVideosChanged;
            _videoViewModel.SelectedAlbumsInOtherVideo.CollectionChanged += OnSelectedAlbumsChanged;
            _videoViewModel.SelectedVideosInOtherAlbum.CollectionChanged += OnSelectedAlbumVideosChanged;
            // From here on, tab selection changes are handled normally.
            _isInitializing = false;
        }
        /// <summary>
        /// Only removal of the card triggers filtering; insertion does nothing here.
        /// </summary>
        public override void SDCardStateChanged(bool isTakeOut)
        {
            if (isTakeOut)
            {
                _videoViewModel.FilterSDCard();
            }
        }

        /// <summary>
        /// When the detail list is showing, the view navigates back to the album list, which also
        /// prunes empty albums, instead of removing by id; otherwise a null id or an id with no
        /// matching album leaves the list unchanged.
        /// </summary>
        private void OnLikeVideoChanged(int? id)
        {
            if (otherVideoList.Visibility != Visibility.Visible)
            {
                OnBackClick(null, null);
                return;
            }

            if (id.HasValue)
            {
                SFVideoAlbumInfo album = _videoViewModel.OtherVideoInfos.FirstOrDefault(p => p.Id == id.Value);
                if (album != null)
                {
                    _videoViewModel.OtherVideoInfos.Remove(album);
                }
            }
        }

        private void RegisterSortEvent()
        {
            timeSortNavView.SelectedChangedEvent += SortVideos;
        }

        #region 选中项变化
        /// <summary>
        /// When the selection reaches exactly one item, the adorner receives the whole current
        /// selection; when it equals the list's length, counts are refreshed. Example: selecting 3
        /// of 3 videos in the open album triggers RefreshItemCounts, and so does clearing the
        /// selection of an empty list, since 0 equals 0.
        /// </summary>
        private void OnSelectedAlbumVideosChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (_videoViewModel.SelectedVideosInOtherAlbum.Count == 1)
            {
                List<BaseModel> baseModels = GetSelectedItems();
adornerView.ChangedMovingItems(baseModels, SFModelType.VideoType);
            }

            if (_videoViewModel.SelectedVideosInOtherAlbum.Count == _videoViewModel.CameraVideoInfosWhenSelectedAlbum.Count)
            {
                _videoViewModel.RefreshItemCounts();
            }
        }

        /// <summary>
        /// Same rule as above, applied to album selection against the full album list.
        /// </summary>
        private void OnSelectedAlbumsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (_videoViewModel.SelectedAlbumsInOtherVideo.Count == 1)
            {
                List<BaseModel> baseModels = GetSelectedItems();
adornerView.ChangedMovingItems(baseModels, SFModelType.VideoType);
            }

            if (_videoViewModel.SelectedAlbumsInOtherVideo.Count == _videoViewModel.OtherVideoInfos.Count)
            {
                _videoViewModel.RefreshItemCounts();
            }
        }

        /// <summary>
        /// Same rule, applied to camera videos against CameraVideoInfos.
        /// </summary>
        private void OnSelectedPhoneVideosChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (_videoViewModel.SelectedPhoneVideos.Count == 1)
            {
                List<BaseModel> baseModels = GetSelectedItems();
adornerView.ChangedMovingItems(baseModels, SFModelType.VideoType);
            }

            if (_videoViewModel.SelectedPhoneVideos.Count == _videoViewModel.CameraVideoInfos.Count)
            {
                _videoViewModel.RefreshItemCounts();
            }
        }
        #endregion

        #region 拖拽功能
        /// <summary>
        /// Delegates drop-effect decisions to the helper with the video model type.
        /// </summary>
        private void OnListDragEnter(object sender, DragEventArgs e)
        {
            DragAndDropHelper.DragEnter(e, this, SFModelType.VideoType);
        }

        /// <summary>
        /// GetTargetPath returns null only when the upload folder could not be created, in which
        /// case the drop is abandoned after the message box.
        /// </summary>
        private void OnListDrop(object sender, DragEventArgs e)
        {
            string targetPath = GetTargetPath();
            if (targetPath == null)
            {
                return;
            }

            // For copy drops the active list's selection is cleared before the helper runs.
            if (e.Effects == DragDropEffects.Copy)
            {
                ClearSelection();
            }

            DragAndDropHelper.Drop(e, this, targetPath, SFModelType.VideoType);
        }
        private void OnListDragOver(object sender, DragEventArgs e)
        {
            DragAndDropHelper.DragOver(this, e, SFModelType.VideoType);
        }

        /// <summary>
        /// Double clicks are skipped so they reach the double-click handlers; each single press
        /// discards the previous drag data first.
        /// </summary>
        private void OnListPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount > 1)
            {
                return;
            }

            DragAndDropHelper.ClearDragData();

            if (sender is ListView)
            {
                ListViewItem item = ItemsControl.ContainerFromElement(sender as ListView, e.OriginalSource as DependencyObject) as ListViewItem;
                if (item != null)
                {
                    if(item.IsSelected) //重新拖拽已选中的视频时不触发listview的选中方法
                        e.Handled = true;

                    // The top level of the other-videos tab holds SFVideoAlbumInfo items, while
                    // the camera list and the album detail list hold SFVideoInfo, so the cast
                    // follows the tab and the detail flag.
                    if (this.tabControl.SelectedItem == this.tabItemOtherVideo && !this._videoViewModel.isAlbumDetailVideo)
                    {
                        App.DragData = (item.DataContext as SFVideoAlbumInfo).Name;
                    }
                    else
                    {
                        App.DragData = (item.DataContext as SFVideoInfo).Name;
                    }
                    // Earlier handlers are removed so only this one reacts to the next target
                    // path; it marshals to the UI thread, copies the selection as it is when the
                    // path arrives, then ends the drag state.
                    App.RemoveAllEvents();
                    App.TargetPathEvent += (sourcePath, targetPath) =>
                    {
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            FileOperationHelper.CopyFilesWithTargetPath(GetSelectedItems(), SFModelType.VideoType, sourcePath, targetPath);
                            DragAndDropHelper.bIsDraging = false;
                        }));
                    };
                    // Arms OnListPreviewMouseMove so that moving the pointer starts the outbound
                    // drag.
                    DragAndDropHelper.bIsDraging = true;
                }
            }
        }

        /// <summary>
        /// Works only while a press has armed dragging; a DataContext that is not a BaseModel
        /// becomes null, and a model without a Path does not start a drag.
        /// </summary>
        void OnListPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!DragAndDropHelper.bIsDraging)
            {
                return;
            }
            ListViewItem item = ItemsControl.ContainerFromElement(sender as ListView, e.OriginalSource as DependencyObject) as ListViewItem;
            BaseModel model = new BaseModel();
            if (item != null)
            {
                model = item.DataContext as BaseModel;
            }
            if (model != null && model.Path != null)
            {
                DragAndDropHelper.InitDragAndDropInfoWhenCopyFromDevice(e, GetSelectedItems().Count, this.gridAdorner, model);
            }
        }
        #endregion
        #region 排序

        /// <summary>
        /// SelectionChanged is a bubbling routed event, so selection changes inside the ListViews
        /// also arrive here; only events whose source is the TabControl itself switch tabs.
        /// </summary>
        void OnTabSelectionChanged(object o, SelectionChangedEventArgs e)
        {
            if (_isInitializing)
                return;
            if (e.Source is TabControl)
            {
                timeSortNavView.Visibility = Visibility.Visible;
                backBtn.Visibility = Visibility.Collapsed;

                // Sorting runs before the tab name is updated; SortVideos picks its list from the
                // tab selection directly.
                SortVideos();
                if (((TabControl)o).SelectedItem == tabItemVideo)
                {
                    _videoViewModel.SelectedTabItemName = "PreContacts";
                }
                else
                {
                    _videoViewModel.SelectedTabItemName = "ViewVideoContacts";
                    if (otherVideoList.Visibility == Visibility.Visible)
                    {
                        // Removes albums that have no videos; i is stepped back because removal
                        // shifts later items down. Example: albums with 0, 2 and 0 videos leave
                        // only the middle one, and it is checked once.
                        for (int i = 0; i < _videoViewModel.OtherVideoInfos.Count; i++)
                        {
                            if (_videoViewModel.OtherVideoInfos[i].VideoInfos.Count <= 0)
                            {
                                _videoViewModel.OtherVideoInfos.Remove(_videoViewModel.OtherVideoInfos[i]);
                                i--;
                            }
                        }
                        // The sort selector is hidden on the album list; in album detail it stays
                        // visible and the back button is shown instead.
                        timeSortNavView.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        backBtn.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// The Index values 0 and 1 match the timeSortNavView.SelectedIndex values that ApplySort
        /// and LoadAlbumVideos branch on.
        /// </summary>
        private List<PopupInfo> GetSortPopupInfos()
        {
            return new List<PopupInfo>()
            {
                new PopupInfo()
                {
                    Index = 0,
                    Icon = new BitmapImage(new Uri("/Images/Picture/day.png",
                         UriKind.RelativeOrAbsolute)),
                    Title = Application.Current.Resources["PictureSort_Date"] as string,
                },
                new PopupInfo()
                {
                    Index = 1,
                    Icon = new BitmapImage(new Uri("/Images/Picture/size.png",
                         UriKind.RelativeOrAbsolute)),
                    Title = Application.Current.Resources["PictureSort_Size"] as string,
                }
            };
        }

        /// <summary>
        /// Picks the default collection view of the active list; on the other-videos tab it only
        /// sorts albumVideoDetailList, and returns while no album is open. Any exception, such as a
        /// view that is not a ListCollectionView, is logged rather than thrown.
        /// </summary>
        private void SortVideos()
        {
            if (this.tabControl == null)
                return;
            try
            {
                ListCollectionView lcView;
                if (this.tabControl.SelectedItem == this.tabItemVideo)
                {
                    if (_videoViewModel.CameraVideoInfos == null)
                    { return; }
                    lcView = (ListCollectionView)CollectionViewSource.GetDefaultView(cameraVideoList.ItemsSource);
                }
                else
                {
                    if (_videoViewModel.SelectedAlbum == null || _videoViewModel.SelectedAlbum.VideoInfos == null)
                    { return; }
                    lcView = (ListCollectionView)CollectionViewSource.GetDefaultView(albumVideoDetailList.ItemsSource);
                }
                ApplySort(lcView);
            }
            catch (Exception ex)
            {
                Log.Message("VideoView.cs SortVideos:" + ex.Message);
            }
        }

        /// <summary>
        /// Index 0 sorts by ModifiedDate and any other index by Duration, both descending;
        /// DeferRefresh makes the clear-and-add refresh the view once instead of twice.
        /// </summary>
        private void ApplySort(ListCollectionView lv)
        {
            if (lv == null)
                return;
            string sortField;
            ListSortDirection sortDirection;

            if (timeSortNavView.SelectedIndex == 0)
            {
                sortField = "ModifiedDate";
                sortDirection = ListSortDirection.Descending;
            }
            else
            {
                sortField = "Duration";
                sortDirection = ListSortDirection.Descending;
            }
            using (lv.DeferRefresh())
            {
                lv.SortDescriptions.Clear();
                lv.SortDescriptions.Add(new SortDescription(sortField, sortDirection));
            }
        }
        #endregion
        #region 右键菜单、双击播放、后退
        /// <summary>
        /// A left double click imitates choosing the first enabled, visible item of a freshly built
        /// context menu; the first flag stops the loop from clicking more than one.
        /// </summary>
        void OnVideoDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                bool first = true;
                ListView lv = (ListView)sender;
                ListViewItem currentItem = ListBoxHelper.GetListBoxItem(lv, e.GetPosition(lv));
                if (currentItem == null)
                {
                    return;
                }
                
                VideoContextMenu.PlacementTarget = currentItem;

                BuildContextMenu();

                // Raising Opened lets any Opened handlers adjust the items before the scan picks
                // one.
                VideoContextMenu.RaiseEvent(new RoutedEventArgs(ContextMenu.OpenedEvent, VideoContextMenu));
                for (int x = 0; x < VideoContextMenu.Items.Count; x++)
                {
                    if (VideoContextMenu.Items[x] is MenuItem)
                    {
                        MenuItem item = VideoContextMenu.Items[x] as MenuItem;
                        if (item.IsEnabled && first && item.Visibility == Visibility.Visible)
                        {
                            first = false; item.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent, item));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches the other-videos tab from the album list to the detail list of the selected
        /// album; LoadAlbumVideos must set isAlbumDetailVideo before thumbnails are requested so
        /// they are looked up as album detail videos.
        /// </summary>
        void OnAlbumDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (_videoViewModel.SelectedItem == null)
                return;

            otherVideoList.Visibility = Visibility.Hidden;
            albumVideoDetailList.Visibility = Visibility.Visible;
            timeSortNavView.Visibility = Visibility.Visible;
            backBtn.Visibility = Visibility.Visible;
            LoadAlbumVideos();
            GetVisibleAlbumDetailThumbnail(true);

            rootDirButton.Visibility = Visibility.Visible;
            rootDirButton.Content = Application.Current.Resources["FolderName_VideoRecord"] as string;
            // Non-Valvodex devices label the root with the all-camera-videos text, matching what
            // OnBackClick sets.
            if (!DataSource.Current.PhoneInfo.IsValvodexDevice)
            {
                rootDirButton.Content = Application.Current.Resources["AllCameraVideos"] as string;
            }

            // The label reads the album at the list's selected index; the SD icon is shown only
            // for albums from the card.
            if (otherVideoList.SelectedIndex >= 0)
            {
                currentDirLabel.Text = _videoViewModel.OtherVideoInfos[otherVideoList.SelectedIndex].Name;
                if (_videoViewModel.SelectedAlbum.IsFromSDCard)
                {
                    sdIcon.Visibility = Visibility.Visible;
                }
            }

            ReportHelper.OpendirActionRecorder(SFModelType.VideoType);
        }

        /// <summary>
        /// Builds a new collection sorted descending by date for index 0 or by duration for index
        /// 1; any other index keeps the previous collection but still marks detail mode.
        /// </summary>
        private void LoadAlbumVideos()
        {
            if (timeSortNavView.SelectedIndex == 0)
                _videoViewModel.CameraVideoInfosWhenSelectedAlbum = new ObservableCollection<SFVideoInfo>(_videoViewModel.SelectedAlbum.VideoInfos.OrderByDescending(p => p.ModifiedDate));
            else if (timeSortNavView.SelectedIndex == 1)
                _videoViewModel.CameraVideoInfosWhenSelectedAlbum = new ObservableCollection<SFVideoInfo>(_videoViewModel.SelectedAlbum.VideoInfos.OrderByDescending(p => p.Duration));

            _videoViewModel.isAlbumDetailVideo = true;
        }

        /// <summary>
        /// Must run while the detail list is still visible: ClearSelection chooses its list by
        /// visibility, so once otherVideoList is shown it would clear album selection instead.
        /// </summary>
        private void ClearSelectionIfAlbumOpen()
        {
            if (this._videoViewModel.SelectedAlbum == null)
                return;
            ClearSelection();
        }
        /// <summary>
        /// Resets every piece of state that OnAlbumDoubleClick set, so the helpers see the album
        /// list as active again.
        /// </summary>
        void OnBackClick(object sender, RoutedEventArgs e)
        {
            ClearSelectionIfAlbumOpen();
            otherVideoList.Visibility = Visibility.Visible;
            albumVideoDetailList.Visibility = Visibility.Hidden;
            timeSortNavView.Visibility = Visibility.Collapsed;
            backBtn.Visibility = Visibility.Collapsed;
            _videoViewModel.isAlbumDetailVideo = false;
            _videoViewModel.SelectedAlbum = null;

            // Same empty-album pruning as on tab change; i is stepped back after each removal.
            for (int i = 0; i < _videoViewModel.OtherVideoInfos.Count; i++)
            {
                if (_videoViewModel.OtherVideoInfos[i].VideoInfos.Count <= 0)
                {
                    _videoViewModel.OtherVideoInfos.Remove(_videoViewModel.OtherVideoInfos[i]);
                    i--;
                }
            }
            rootDirButton.Visibility = Visibility.Collapsed;
            rootDirButton.Content = string.Empty;
            sdIcon.Visibility = Visibility.Collapsed;
            currentDirLabel.Text = Application.Current.Resources["FolderName_VideoRecord"] as string;
            if (!DataSource.Current.PhoneInfo.IsValvodexDevice)
            {
                currentDirLabel.Text = Application.Current.Resources["AllCameraVideos"] as string;
            }
            // Re-requests album cover thumbnails and recounts now that the album list is active.
            GetVisibleVideoThumbnail(true);
            _videoViewModel.RefreshItemCounts();
        }

        void OnRootDirButtonClick(object sender, RoutedEventArgs e)
        {
            OnBackClick(sender, e);
        }

        private void OnListPreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            BuildContextMenu();
        }

        /// <summary>
        /// The menu is emptied on every build; items are added only when something is selected,
        /// while the paste menu is set up either way.
        /// </summary>
        private void BuildContextMenu()
        {
            VideoContextMenu.Items.Clear();
            if (GetSelectedItems().Count > 0)
            {
                new RightMenuClick().AddMenuItem(VideoContextMenu, SideBarViewType.Video, GetSelectedItems());
                BindMenuItemEvents(VideoContextMenu);
            }

            MenuHelper.SetupPasteItemWithModelType(SFModelType.VideoType, GetPasteContextMenu());
        }

        //将菜单选项绑定到事件上
        void BindMenuItemEvents(ContextMenu menu)
        {
            // Each item's Tag holds its MenuType; only open, export and delete items receive
            // handlers here.
            foreach (object o in menu.Items)
            {
                if (o is MenuItem)
                {
                    MenuItem item = (MenuItem)o;
                    if (item.Tag == null)
                    { return; }
                    switch ((MenuType)item.Tag)
                    {
                        case MenuType.MenuOpen:
                            item.Click += OnOpenClick;    //打开
                            break;

                        case MenuType.ExportMenu:
                            item.Click += OnCopyClick; //拷贝
                            break;

                        case MenuType.Delete:
                            item.Click += OnDeleteClick;
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// Passed to FileOperationHelper as the completion callback for deletions.
        /// </summary>
        private event Action<List<BaseModel>> DeleteCompleted;

        /// <summary>
        /// Selected albums are expanded into their videos. Example: one album with 4 videos plus
        /// one loose video gives 5 files, and the confirmation uses that count.
        /// </summary>
        void OnDeleteClick(object sender, RoutedEventArgs e)
        {
            List<BaseModel> current = GetSelectedItems();
            if (current == null || current.Count <= 0)
                return;
            List<BaseModel> files = new List<BaseModel>();
            for (int i = 0; i < current.Count; i++)
            {
                if (current[i].IsDirectory)
                {
                    files.AddRange((current[i] as SFVideoAlbumInfo).VideoInfos.ToList());
                }
                else
                {
                    files.Add(current[i]);
                }
            }

            if (FileOperationHelper.IsDeleteFileFromDevice(SFModelType.VideoType, files.Count))
            {
                // Subscribes only once, so OnVideosDeleted runs once per completion however many
                // deletions are started.
                if (DeleteCompleted == null)
                {
                    DeleteCompleted += OnVideosDeleted;
                }
                //将可见视图项进行清理
                FileOperationHelper.DeleteFilesFromDevice(SFModelType.VideoType, files, DeleteCompleted);
            }
        }

        /// <summary>
        /// Removes the deleted items from the view model's collections and recomputes counts.
        /// </summary>
        private void OnVideosDeleted(List<BaseModel> deletedItems)
        {
            _videoViewModel.DeletedVideoInfos((deletedItems));
            _videoViewModel.RefreshItemCounts();
        }

        /// <summary>
        /// The helper decides where the selected items are copied.
        /// </summary>
        void OnCopyClick(object sender, RoutedEventArgs e)
        {
            List<BaseModel> selectedItem = GetSelectedItems();
            if (selectedItem != null && selectedItem.Count > 0)
            {
                FileOperationHelper.CopyFilesToTargetPath(selectedItem, SFModelType.VideoType);
            }
        }

        void OnOpenClick(object sender, RoutedEventArgs e)
        {
            if (_videoViewModel.SelectedItem == null)
                return;
            // On the album list, Open drills into the album instead of opening a file.
            if (tabControl.SelectedIndex == 1 && otherVideoList.Visibility == Visibility.Visible)
            {
                OnAlbumDoubleClick(null, null);
                return;
            }
            FileOperationHelper.OpenFile(_videoViewModel.SelectedItem, SFModelType.VideoType, FileOperationHelper.OpenWay.DefaultWay, null);
        }

        //键盘事件
        void OnGridPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens and Delete deletes; Ctrl+V pastes and Ctrl+C copies. Ctrl is tested with
            // a bit mask, so Ctrl+Shift+V also pastes.
            if (e.Key == Key.Return)
            {
                OnOpenClick(null, null);
            }

            if (e.Key == Key.Delete)
            {
                OnDeleteClick(null, null);
                e.Handled = true;
            }
            if (e.Key == Key.V && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                PasteFromClipboard();
            }
            if (e.Key == Key.C && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                OnCopyClick(null, null);
            }
        }

        /// <summary>
        /// Uses the same target rules as a drop; the active selection is cleared before copying
        /// from the clipboard.
        /// </summary>
        private void PasteFromClipboard()
        {
            string targetPath = GetTargetPath();
            if (targetPath == null)
            {
                return;
            }
            ClearSelection();
            FileOperationHelper.CopyFileToDeviceFromClipboard(SFModelType.VideoType, targetPath);
        }

        /// <summary>
        /// Clears only the list the user is currently looking at, chosen by tab and then by
        /// album-list visibility.
        /// </summary>
        private void ClearSelection()
        {
            if (this.tabControl.SelectedItem == this.tabItemVideo)
            {
                cameraVideoList.SelectedItems.Clear();
            }
            else
            {
                if (otherVideoList.Visibility == Visibility.Visible)
                {
                    otherVideoList.SelectedItems.Clear();
                }
                else
                {
                    albumVideoDetailList.SelectedItems.Clear();
                }
            }
        }

        /// <summary>
        /// Camera tab returns CameraDir and the detail list returns the open album's path; on the
        /// album list, a FromWin folder under RootDir is created first when no album has FromWinDir
        /// as its path. If creation fails, a message is shown and null tells callers to stop.
        /// </summary>
        private string GetTargetPath()
        {
            if (this.tabControl.SelectedItem == this.tabItemVideo)
            {
                return DataSource.Current.CameraDir;
            }
            if (otherVideoList.Visibility != Visibility.Visible)
            {
                return _videoViewModel.SelectedAlbum.Path;
            }

            if(_videoViewModel.OtherVideoInfos.FirstOrDefault(p => p.Path == DataSource.Current.FromWinDir) == null && !DataSource.Current.MkdirOnDevice(SFModelType.VideoType, DataSource.Current.RootDir, "FromWin"))
            {
                MsgBox.ShowMsg("Failed to create the folder on the device.", null);
                return null;
            }
            return DataSource.Current.FromWinDir;
        }

        /// <summary>
        /// Scrolling reveals new rows, so their missing thumbnails are requested.
        /// </summary>
        void OnScrollChanged(object sender, RoutedEventArgs e)
        {
            GetVisibleVideoThumbnail(true);
        }

        /// <summary>
        /// Collects the ids of visible videos that have no thumbnail yet and sends them in one
        /// request; nothing is sent when all are loaded.
        /// </summary>
        private void GetVisibleAlbumDetailThumbnail(bool isListBoxReset = true)
        {
            if (albumVideoDetailList == null)
                return;
            List<int> VideoIds = new List<int>();
            FrameworkElement parent = VisualTreeHelper.GetParent(albumVideoDetailList) as FrameworkElement;
            if (parent == null)
                return;
            List<object> items = ListBoxHelper.GetVisibleItemsFromListbox(albumVideoDetailList, parent);
            foreach (var item in items)
            {
                if (item is SFVideoInfo && (item as SFVideoInfo).Thumbnail == null)
                {
                    VideoIds.Add((item as SFVideoInfo).Id);
                }
            }
            if (VideoIds.Count > 0)
            {
                _videoViewModel.RequestAlbumDetailVideoThumbnail(VideoIds, isListBoxReset);
            }
        }

        /// <summary>
        /// Pushes the current selection to the drag adorner and refreshes counts.
        /// </summary>
        private void efmXjJHALj(object sender, MouseButtonEventArgs e)
        {
            List<BaseModel> selectedItems = GetSelectedItems();
            adornerView.ChangedMovingItems(selectedItems, SFModelType.VideoType);
            _videoViewModel.RefreshItemCounts();
        }

        /// <summary>
        /// Dispatches by tab and detail flag. For albums the cover is the album's last video: a
        /// loaded thumbnail is copied onto the album at once, and a missing one is requested by
        /// that video's id.
        /// </summary>
        private void GetVisibleVideoThumbnail(bool isListBoxReset = true)
        {
            List<int> VideoIds = new List<int>();
            if (this.tabControl.SelectedItem == this.tabItemVideo)
            {
                FrameworkElement parent = VisualTreeHelper.GetParent(cameraVideoList) as FrameworkElement;
                if (parent == null)
                    return;
                List<object> items = ListBoxHelper.GetVisibleItemsFromListbox(cameraVideoList, parent);
                foreach (var item in items)
                {
                    if (item is SFVideoInfo && (item as SFVideoInfo).Thumbnail == null)
                    {
                        VideoIds.Add((item as SFVideoInfo).Id);
                    }
                }
                if (VideoIds.Count > 0)
                {
                    _videoViewModel.RequestCameraVideoThumbnail(VideoIds, isListBoxReset);
                }
            }
            else
            {
                if (_videoViewModel.isAlbumDetailVideo)
                {
                    GetVisibleAlbumDetailThumbnail(isListBoxReset);
                    return;
                }
                FrameworkElement parent = VisualTreeHelper.GetParent(otherVideoList) as FrameworkElement;

                List<object> items = ListBoxHelper.GetVisibleItemsFromListbox(otherVideoList, parent);
                foreach (var item in items)
                {
                    if (item is SFVideoAlbumInfo && (item as SFVideoAlbumInfo).VideoInfos.Count > 0)
                    {
                        SFVideoInfo video = (item as SFVideoAlbumInfo).VideoInfos.LastOrDefault();
                        if (video != null)
                        {
                            if (video.Thumbnail == null)
                            {
                                VideoIds.Add(video.Id);
                            }
                            else
                            {
                                (item as SFVideoAlbumInfo).Thumbnail = video.Thumbnail;
                            }
                        }
                    }
                }
                if (VideoIds.Count > 0)
                {
                    _videoViewModel.RequestAlbumVideoThumbnail(VideoIds, isListBoxReset);
                }
            }
        }
        #endregion

        /// <summary>
        /// Broadcasts that the previous button should show for the video type, asks the data source
        /// for video data, then empties the view model.
        /// </summary>
        public void SetVideoData()
        {
            Messenger.Default.Send(new Tuple<int, bool>((int)SFModelType.VideoType, true), GlobalBroadCastString.ShowPreButton);
            DataSource.Current.RequestVideoData();
            _videoViewModel.ClearData();
        }
        #region Helper
        /// <summary>
        /// Tab index 0 yields selected camera videos; index 1 with the album list visible yields
        /// selected albums; otherwise the selected videos of the open album. Items are added as
        /// BaseModel, so the list mixes albums and videos only by tab.
        /// </summary>
        private List<BaseModel> GetSelectedItems()
        {
            List<BaseModel> list = new List<BaseModel>();
            if (tabControl.SelectedIndex == 0)
            {
                foreach (var item in _videoViewModel.SelectedPhoneVideos)
                {
                    list.Add(item as BaseModel);
                }
            }
            else if (tabControl.SelectedIndex == 1 && otherVideoList.Visibility == Visibility.Visible)
            {
                foreach (var album in _videoViewModel.SelectedAlbumsInOtherVideo)
                {
                    list.Add(album as BaseModel);
                }
            }
            else
            {
                foreach (var video in _videoViewModel.SelectedVideosInOtherAlbum)
                {
                    list.Add(video as BaseModel);
                }
            }
            return list;
        }
        #endregion

        #region 刷新
        /// <summary>
        /// Each Loaded handler requests thumbnails only when its own list is the one showing, with
        /// reset set to false.
        /// </summary>
        void OnOtherVideoListLoaded(object sender, RoutedEventArgs e)
        {
            if (tabControl.SelectedItem == tabItemOtherVideo && otherVideoList.Visibility == Visibility.Visible)
                GetVisibleVideoThumbnail(false);
        }

        void OnAlbumVideoDetailListLoaded(object sender, RoutedEventArgs e)
        {
            if (tabControl.SelectedItem == tabItemOtherVideo && albumVideoDetailList.Visibility == Visibility.Visible)
                GetVisibleVideoThumbnail(false);
        }

        void OnCameraVideoListLoaded(object sender, RoutedEventArgs e)
        {
            if (tabControl.SelectedItem == tabItemVideo)
                GetVisibleVideoThumbnail(false);
        }

        /// <summary>
        /// Same path as Ctrl+V.
        /// </summary>
        void OnPasteMenuClick(object sender, RoutedEventArgs e)
        {
            PasteFromClipboard();
        }
        #endregion
    }
}
