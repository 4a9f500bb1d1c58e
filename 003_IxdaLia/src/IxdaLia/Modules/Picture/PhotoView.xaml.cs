/*
 * Drives a phone photo page with three tabs: all photos, camera photos, and albums. The album tab
 * shows either an album overview list or, once an album is opened, a detail list of that album's
 * photos. Each of the four SFListView controls gets the same drag, mouse and keyboard handlers.
 * getSelectedPhotos and getCurrentPath pick the selection collection and the device folder from
 * the selected tab and from whether albumPhotoList is Visible; that visibility is the only record
 * of which album level is showing. The results go to FileOperationHelper and DragAndDropHelper for
 * copy, delete, paste and drag-out. Thumbnails are requested from PhotoViewModel only for items on
 * screen, after scrolling, loading, a layout switch or leaving an album.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using IxdaLia.Modules.Picture.ViewModels;
using IxdaLia.Communicator.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.FileSync;
using IxdaLia.Infrastructure;
using IxdaLia.PhoneSuiteResources.Controls;
using IxdaLia.UI.Main;
using IxdaLia.UICommon.Controls;
using IxdaLia.UICommon.Controls.Navigation;
using IxdaLia.UICommon.Controls.PopupButton;
using IxdaLia.UICommon.Message;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.ContextMenus;
using IxdaLia.DataContract.ViewType;
using IxdaLia.Loader;
using IxdaLia.UICommon.Enums;
using IxdaLia.SyncClient;
using IxdaLia.DataContract.FileSync;
using System.IO;


namespace IxdaLia.Modules.Picture
{
    /// <summary>
    /// PhotoView.xaml 的交互逻辑
    /// </summary>
    public partial class PhotoView : IxdaLia.Base.HSPCSuiteControl
    {
        /// <summary>
        /// Looked up in the control's resources on every access. FindResource throws if the key is
        /// missing, and the as-cast gives null if the resource is not a ContextMenu.
        /// </summary>
        public ContextMenu PictureContextMenu
        {
            get
            {
                return this.FindResource("PictureContextMenu") as ContextMenu;
            }
        }

        /// <summary>
        /// Menu whose paste item is set up by MenuHelper each time BuildContextMenu runs.
        /// </summary>
        private ContextMenu rightBtnMenu
        {
            get
            {
                return this.FindResource("RightBtnMenu") as ContextMenu;
            }
        }

        /// <summary>
        /// Resolves the list the user is looking at. The two named tabs map to their own lists. Any
        /// other tab resolves to the album overview when albumPhotoList is Visible, and to the
        /// detail list otherwise, including when the overview is Hidden rather than Collapsed.
        /// Selection clearing, focus and grouping all act on whatever this returns at the moment of
        /// the call.
        /// </summary>
        private SFListView currentListView
        {
            get
            {
                if (tabControl.SelectedItem == cameraPhotoTabItem)
                {
                    return cameraPhotoList;
                }

                if (tabControl.SelectedItem == allPhotoTabItem)
                {
                    return allPhotoList;
                }

                if (albumPhotoList.Visibility == System.Windows.Visibility.Visible)
                {
                    return albumPhotoList;
                }
                else
                {
                    return albumPhotoDetailList;
                }
            }
        }

        /// <summary>
        /// Created once in the constructor and set as DataContext, so every list binding and
        /// selection collection comes from this one instance.
        /// </summary>
        private PhotoViewModel photoViewModel;

        /// <summary>
        /// True while the constructor runs, so that tabControl_SelectionChanged ignores tab changes
        /// raised by InitializeComponent and by forcing SelectedIndex to 0. It is cleared at the
        /// end of the constructor.
        /// </summary>
        private bool isSelectionHandling = false;

        /// <summary>
        /// Callback handed to DeleteFilesFromDevice. It is unsubscribed and resubscribed before
        /// each delete, so it holds a single DeletedPhotoInfos handler however many deletes run.
        /// </summary>
        private Action<List<BaseModel>> DeletedEvent;//删除图片相关动作

        /// <summary>
        /// Replaced by a new preview window on every successful PreviewButton_Click.
        /// </summary>
        private SFPreviewImageView previewImageView;

        /// <summary>
        /// Cleared while the user presses on the border named DragScrollViewer, and set again on
        /// mouse-up. While it is false, scroll changes do not request thumbnails.
        /// </summary>
        private bool isScrolling = true;

        public PhotoView()
        {
            // Both flags are set before InitializeComponent because loading the XAML can already
            // raise scroll and tab selection events.
            isScrolling = true;
            isSelectionHandling = true;

            InitializeComponent();

            // Messenger tokens route outside requests into this view, with this view as the
            // recipient. The bool payload of LayoutChanged is ignored.
            Messenger.Default.Register<bool>(this, "LayoutChanged", ((isGridHash) => { SwitchBetweenGridAndList(); }));
            Messenger.Default.Register<int?>(this, "DeleteTransferedPicture", ((id) => { DeleteCancelledItem(id); }));
            // Deletions reported from elsewhere go through the same DeletedPhotoInfos path as a
            // delete started from the context menu.
            Messenger.Default.Register<List<BaseModel>>(this, "OperationFromMtp", (info) => { 
                DeletedPhotoInfos(info);
            });
            // The payload is ignored. Any list refresh makes the current list focusable and
            // focuses it.
            Messenger.Default.Register<bool>(this, SFMessageType.Refresh_List, (isDevice) =>
            {
                ChangedFocusableToTrue();
            });

            // When PhoneInfo is null the camera tab stays visible. It is hidden only for a known
            // phone whose IsValvodexDevice is false, and then the first tab is forced so the
            // hidden tab cannot stay selected.
            if (DataSource.Current.PhoneInfo != null
                && !DataSource.Current.PhoneInfo.IsValvodexDevice)
            {
                //非本品牌手机的情况下，屏蔽今日照片相关功能

                cameraPhotoTabItem.Visibility = System.Windows.Visibility.Collapsed;
                tabControl.SelectedIndex = 0;
            }


            // The view model is created after InitializeComponent and after the camera tab check,
            // then bound, so bindings resolve against it from here on.
            photoViewModel = new PhotoViewModel();
            this.DataContext = photoViewModel;

            // Grouping in the photo lists follows the selection in photoNavView from here on.
            InitNavSelectionChanged();

            #region 主列表拖拽支持
            // The same seven handlers are attached to all four lists. The drop target folder comes
            // from getCurrentPath, not from the list that raised the event.
            allPhotoList.DragEnter += new System.Windows.DragEventHandler(list_DragEnter);
            allPhotoList.Drop += new System.Windows.DragEventHandler(list_Drop);
            allPhotoList.DragOver += new System.Windows.DragEventHandler(list_DragOver);
            allPhotoList.DragLeave += new System.Windows.DragEventHandler(DragAndDropHelper.DragLeave);
            allPhotoList.PreviewMouseDown += new MouseButtonEventHandler(list_PreviewMouseDown);
            allPhotoList.PreviewMouseMove += new MouseEventHandler(list_PreviewMouseMove);
            allPhotoList.PreviewMouseUp += new MouseButtonEventHandler(DragAndDropHelper.PreviewMouseUp);


            cameraPhotoList.DragEnter += new System.Windows.DragEventHandler(list_DragEnter);
            cameraPhotoList.Drop += new System.Windows.DragEventHandler(list_Drop);
            cameraPhotoList.DragOver += new System.Windows.DragEventHandler(list_DragOver);
            cameraPhotoList.DragLeave += new System.Windows.DragEventHandler(DragAndDropHelper.DragLeave);
            cameraPhotoList.PreviewMouseDown += new MouseButtonEventHandler(list_PreviewMouseDown);
            cameraPhotoList.PreviewMouseMove += new MouseEventHandler(list_PreviewMouseMove);
            cameraPhotoList.PreviewMouseUp += new MouseButtonEventHandler(DragAndDropHelper.PreviewMouseUp);
            #endregion

            #region 相册列表拖拽支持
            albumPhotoList.DragEnter += new System.Windows.DragEventHandler(list_DragEnter);
            albumPhotoList.Drop += new System.Windows.DragEventHandler(list_Drop);
            albumPhotoList.DragOver += new System.Windows.DragEventHandler(list_DragOver);
            albumPhotoList.DragLeave += new System.Windows.DragEventHandler(DragAndDropHelper.DragLeave);
            albumPhotoList.PreviewMouseDown += new MouseButtonEventHandler(list_PreviewMouseDown);
            albumPhotoList.PreviewMouseMove += new MouseEventHandler(list_PreviewMouseMove);
            albumPhotoList.PreviewMouseUp += new MouseButtonEventHandler(DragAndDropHelper.PreviewMouseUp);

            albumPhotoDetailList.DragEnter += new System.Windows.DragEventHandler(list_DragEnter);
            albumPhotoDetailList.Drop += new System.Windows.DragEventHandler(list_Drop);
            albumPhotoDetailList.DragOver += new System.Windows.DragEventHandler(list_DragOver);
            albumPhotoDetailList.DragLeave += new System.Windows.DragEventHandler(DragAndDropHelper.DragLeave);
            albumPhotoDetailList.PreviewMouseDown += new MouseButtonEventHandler(list_PreviewMouseDown);
            albumPhotoDetailList.PreviewMouseMove += new MouseEventHandler(list_PreviewMouseMove);
            albumPhotoDetailList.PreviewMouseUp += new MouseButtonEventHandler(DragAndDropHelper.PreviewMouseUp);

            #endregion

            // These handlers refresh the drag adorner when a selection reaches one item or the
            // whole list.
            photoViewModel.SelectedCameraImages.CollectionChanged += selectedCameraImageChanged;
            photoViewModel.SelectedAllImages.CollectionChanged += selectedAllImageChanged;
            photoViewModel.SelectedAlbumImages.CollectionChanged += selectedAlbumImageChanged;
            photoViewModel.SelectedImagesInCurrentAlbum.CollectionChanged += selectedImagesInCurrentAlbumChanged;

            // From here on, tab changes are handled by tabControl_SelectionChanged.
            isSelectionHandling = false;

            // 绑定 导入进度 事件
            PhotoSyncClient.Instance.SyncProgressUpdated += UpdateProgressFormSync;

            // The host window is known only after loading, so the window-close hook is attached in
            // Loaded.
            this.Loaded += PhotoViews_Loaded;
        }

        private void PhotoViews_Loaded(object sender, RoutedEventArgs e)
        {
            // Window.GetWindow walks up to the hosting Window, which exists only once the control
            // is in a window's tree.
            var mainWindow = Window.GetWindow(this);
            mainWindow.Closed += MainWindow_Closed;
        }

        void MainWindow_Closed(object sender, EventArgs e)
        {
            // Closing the main window cancels any photo import still running in PhotoSyncClient.
            PhotoSyncClient.Instance.CancelImport();
        }

        /// <summary>
        /// Only card removal is handled. Insertion leaves the view model unchanged.
        /// </summary>
        public override void SDCardStateChanged(bool isTakeOut)
        {
            if (isTakeOut)
            {
                photoViewModel.RemoveSDCardPictures();
            }
        }

        #region 双击子项 弹出预览窗口的逻辑

        /// <summary>
        /// The adorner is updated only when the selection count is exactly 1 or equals the list
        /// size. With 10 camera photos, selecting the first calls the adorner, counts 2 to 9 do
        /// nothing, and count 10 also refreshes item counts. An empty list with an empty selection
        /// matches too, since 0 equals 0.
        /// </summary>
        private void selectedCameraImageChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (photoViewModel.SelectedCameraImages.Count == 1
                || photoViewModel.SelectedCameraImages.Count == photoViewModel.CameraPhotoInfos.Count)
            {
                var list = getSelectedPhotos();
                adornerView.ChangedMovingItems(list, SFModelType.PictureType);

                if (photoViewModel.SelectedCameraImages.Count == photoViewModel.CameraPhotoInfos.Count)
                {
                    photoViewModel.RefreshItemCounts();
                }
            }
        }

        /// <summary>
        /// Same rule as the camera handler, applied to the all-photos selection and AllPhotoInfos.
        /// </summary>
        private void selectedAllImageChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (photoViewModel.SelectedAllImages.Count == 1
                || photoViewModel.SelectedAllImages.Count == photoViewModel.AllPhotoInfos.Count)
            {
                var list = getSelectedPhotos();
                adornerView.ChangedMovingItems(list, SFModelType.PictureType);

                if (photoViewModel.SelectedAllImages.Count == photoViewModel.AllPhotoInfos.Count)
                {
                    photoViewModel.RefreshItemCounts();
                }
            }
        }

        /// <summary>
        /// Same rule, applied to the selected albums and AllAlbumPhotoInfos on the overview.
        /// </summary>
        private void selectedAlbumImageChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (photoViewModel.SelectedAlbumImages.Count == 1
                || photoViewModel.SelectedAlbumImages.Count == photoViewModel.AllAlbumPhotoInfos.Count)
            {
                var list = getSelectedPhotos();
                adornerView.ChangedMovingItems(list, SFModelType.PictureType);

                if (photoViewModel.SelectedAlbumImages.Count == photoViewModel.AllAlbumPhotoInfos.Count)
                {
                    photoViewModel.RefreshItemCounts();
                }
            }
        }

        /// <summary>
        /// Same rule, applied to the open album's selection and PictureInfosWithSelectedAlbum.
        /// </summary>
        private void selectedImagesInCurrentAlbumChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (photoViewModel.SelectedImagesInCurrentAlbum.Count == 1
                || photoViewModel.SelectedImagesInCurrentAlbum.Count == photoViewModel.PictureInfosWithSelectedAlbum.Count)
            {
                var list = getSelectedPhotos();
                adornerView.ChangedMovingItems(list, SFModelType.PictureType);

                if (photoViewModel.SelectedImagesInCurrentAlbum.Count == photoViewModel.PictureInfosWithSelectedAlbum.Count)
                {
                    photoViewModel.RefreshItemCounts();
                }
            }
        }

        #endregion

        #region MyRegion
        /// <summary>
        /// Lets DragAndDropHelper decide the drag effect for picture-type drops onto any of the
        /// lists.
        /// </summary>
        private void list_DragEnter(object sender, DragEventArgs e)
        {
            DragAndDropHelper.DragEnter(e, this, SFModelType.PictureType);
        }
        /// <summary>
        /// A null path means the FromWin folder could not be created and the user has already been
        /// told, so the drop is dropped. A Copy drop clears the current list's selection first;
        /// other effects keep it.
        /// </summary>
        private void list_Drop(object sender, DragEventArgs e)
        {
            string path = getCurrentPath();

            if (path == null) return;

            if (e.Effects == DragDropEffects.Copy)
            {
                ClearSelectedItem();
            }

            DragAndDropHelper.Drop(e, this, path, SFModelType.PictureType);
        }
        /// <summary>
        /// Updates the drag feedback on every move over a list.
        /// </summary>
        private void list_DragOver(object sender, DragEventArgs e)
        {
            DragAndDropHelper.DragOver(this, e, SFModelType.PictureType);
        }


        /// <summary>
        /// Prepares a possible drag out of the list. A double click is ignored, so the second press
        /// of a double click does not restart a drag.
        /// </summary>
        private void list_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            //双击操作不触发
            if (e.ClickCount > 1) return;

            DragAndDropHelper.ClearDragData();

            if (sender is ListView)
            {
                // Finds the ListViewItem that contains the clicked element. Clicks on empty space
                // or on the scrollbar give null and start nothing.
                var item = ItemsControl.ContainerFromElement((ListView)sender, e.OriginalSource as DependencyObject)
                            as ListViewItem;
                if (item == null)
                {
                    return;
                }


                // Marking the press handled on an already selected item keeps the ListView from
                // collapsing a multi-selection to that one item, so the whole selection can be
                // dragged.
                if (item.IsSelected)
                {
                    e.Handled = true;
                }

                // The album overview holds SFImageAlbumInfo items, and every other list holds
                // SFImageInfo items. The name is read from the matching type.
                if (tabControl.SelectedItem == AlbumPhotoTabItem && !photoViewModel.isAlbumDetailPicture)
                {
                    // 记录下当前选中的项的名称
                    App.DragData = (item.DataContext as SFImageAlbumInfo).Name;
                }
                else
                {
                    // 记录下当前选中的项的名称
                    App.DragData = (item.DataContext as SFImageInfo).Name;

                }

                // Earlier subscribers are cleared, so only this view answers the next target-path
                // request.
                App.RemoveAllEvents();
                App.TargetPathEvent += App_TargetPathEvent;

                DragAndDropHelper.bIsDraging = true;
            }


        }

        /// <summary>
        /// Invoked synchronously on the UI thread because getSelectedPhotos reads tab and list
        /// state. The selection is read when the target path arrives, not at mouse-down. The drag
        /// flag is cleared once the copy call returns.
        /// </summary>
        void App_TargetPathEvent(string targetPath, string targetTempPath)
        {
            Application.Current.Dispatcher.Invoke(() =>
                {
                    List<BaseModel> listModel = getSelectedPhotos();
                    FileOperationHelper.CopyFilesWithTargetPath(listModel, SFModelType.PictureType, targetPath, targetTempPath);
                    DragAndDropHelper.bIsDraging = false;
                }
            );

        }

        /// <summary>
        /// Acts only after a press on an item armed the drag and while the left button is still
        /// held.
        /// </summary>
        private void list_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!DragAndDropHelper.bIsDraging)
            {
                return;
            }

            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            var selectedPicInfo = ItemsControl.ContainerFromElement((ListView)sender, e.OriginalSource as DependencyObject)
                                    as ListViewItem;

            // Stays an empty BaseModel when the pointer is not over an item. If the item's
            // DataContext is not a BaseModel, the as-cast gives null and no drag starts.
            BaseModel modelPic = new BaseModel();


            if (selectedPicInfo != null)
            {
                modelPic = selectedPicInfo.DataContext as BaseModel;
            }

            if (modelPic != null && modelPic.Path != null)
            {
                var modelList = getSelectedPhotos();

                // Passes the selection size and the item under the pointer, so the drag visual can
                // reflect how many photos are carried.
                DragAndDropHelper.InitDragAndDropInfoWhenCopyFromDevice(e, modelList.Count, gridAdorner, modelPic);
            }

        }


        #endregion

        #region 事件处理

        /// <summary>
        /// Switching between grid and list changes which items are on screen, so visible thumbnails
        /// are reloaded and counts refreshed.
        /// </summary>
        private void SwitchBetweenGridAndList()////横格布局切换
        {
            LoadVisibleThumbnails();
            SetStatusBarInfo();
        }

        /// <summary>
        /// When the album overview is not Visible, the view returns to the overview and the id is
        /// ignored. This checks only the overview's visibility, not which tab is selected.
        /// </summary>
        private void DeleteCancelledItem(int? id)
        {
            if (albumPhotoList.Visibility != Visibility.Visible)
            {
                RootFolderButton_Click(null, null);

                return;
            }

            // A null id, or an id matching no album, leaves AllAlbumPhotoInfos unchanged.
            if (id != null)
            {
                var removeItem = photoViewModel.AllAlbumPhotoInfos.FirstOrDefault(p => p.Id == (int)id);
                if (removeItem != null)
                {
                    photoViewModel.AllAlbumPhotoInfos.Remove(removeItem);
                }
            }

        }

        /// <summary>
        /// 取消当前列表的选中项
        /// </summary>
        private void ClearSelectedItem()
        {
            // Clears the selection on whichever list currentListView resolves now.
            currentListView.SelectedItems.Clear();
        }

        private void ChangedFocusableToTrue()
        {
            // Focusable is set first because Focus does nothing on an element that cannot take
            // focus.
            currentListView.Focusable = true;
            currentListView.Focus();
        }

        #endregion

        #region Tabcontrol and Grid & List Select Changed Handle
        private void InitNavSelectionChanged()
        {
            // Each change in photoNavView regroups the current list through
            // HandleSelectionChanged.
            photoNavView.SelectedChangedEvent += HandleSelectionChanged;
        }

        /// <summary>
        /// 选择时间或者照片分类触发
        /// </summary>
        private void HandleSelectionChanged()
        {
            // Nav index 0 removes grouping, 1 groups by TimeGroup and 2 groups by MonthGroup. Only
            // the first group description is ever touched, so there is at most one grouping level.
            if (tabControl == null)
            {
                return;
            }

            ListCollectionView listCollectionView = null;

            try
            {
                if (currentListView == null || currentListView.ItemsSource == null)
                {
                    return;
                }

                // The cast and every grouping change run inside the try, so an unexpected view
                // type or grouping failure is only logged.
                listCollectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(currentListView.ItemsSource);
                //根据条件选择是否分类显示内容
                if (photoNavView.SelectedIndex == 0)
                {
                    if (listCollectionView.GroupDescriptions.Count != 0)
                    {
                        listCollectionView.GroupDescriptions.RemoveAt(0);
                    }
                }
                
                //分类依据
                if (photoNavView.SelectedIndex == 1)
                {
                    string propertyName = "TimeGroup";
                    // The AlbumDetailPhoto_ property names are used on tab index 1, or on an open
                    // album (tab index not 0) whose path matches DevicePaths.CameraDir under
                    // PathCompare.
                    if (tabControl.SelectedIndex == 1 || (tabControl.SelectedIndex != 0 && photoViewModel.SelectedAlbum != null && photoViewModel.isAlbumDetailPicture && FilePathHelper.PathCompare(photoViewModel.SelectedAlbum.Path, DevicePaths.CameraDir))) 
                    {
                        propertyName = "AlbumDetailPhoto_TimeGroup";
                    }
                    // Regrouping happens only when there is no grouping yet or its property
                    // differs. Picking the same option again leaves the view as it is.
                    if (listCollectionView.GroupDescriptions.Count == 0
                        || (listCollectionView.GroupDescriptions[0] as PropertyGroupDescription).PropertyName != propertyName)
                    {
                        PropertyGroupDescription desc = new PropertyGroupDescription(propertyName);

                        if (listCollectionView.GroupDescriptions.Count != 0)
                        {
                            // The existing description is replaced rather than a second one added,
                            // which keeps a single grouping level.
                            listCollectionView.GroupDescriptions[0] = desc;
                        }
                        else
                        {
                            listCollectionView.GroupDescriptions.Add(desc);
                        }
                    }
                }

                //分类依据
                if (photoNavView.SelectedIndex == 2)
                {
                    string propertyName = "MonthGroup";
                    if (tabControl.SelectedIndex == 1 || (tabControl.SelectedIndex != 0 && photoViewModel.SelectedAlbum != null && photoViewModel.isAlbumDetailPicture && FilePathHelper.PathCompare(photoViewModel.SelectedAlbum.Path, DevicePaths.CameraDir))) 
                    {
                        propertyName = "AlbumDetailPhoto_MonthGroup";
                    }
                    if (listCollectionView.GroupDescriptions.Count == 0
                        || (listCollectionView.GroupDescriptions[0] as PropertyGroupDescription).PropertyName != propertyName)
                    {
                        PropertyGroupDescription desc = new PropertyGroupDescription(propertyName);

                        if (listCollectionView.GroupDescriptions.Count != 0)
                        {
                            listCollectionView.GroupDescriptions[0] = desc;
                        }
                        else
                        {
                            listCollectionView.GroupDescriptions.Add(desc);
                        }
                    }
                }

                // Gives keyboard focus back to the regrouped list.
                currentListView.Focus();

            }
            catch (Exception ex)
            {
                // A failure here is only logged and does not reach the nav control.
                IxdaLia.Infrastructure.Log.Message("刷新显示列表时发生异常" + ex.Message);
            }
        }
        #endregion

        #region 左边Tab页操作主列表操作
        /// <summary>
        /// Builds three ordering entries with indices 0 to 2, each with a pack-URI icon and a title
        /// from the application resources. A missing resource key gives a null title.
        /// </summary>
        private List<PopupInfo> GetPopBtnDatapSourceFoOrder()
        {
            return new List<PopupInfo>
            {
                new PopupInfo
                {
                    Index = 0,
                    Icon = new BitmapImage(new Uri("pack://application:,,,/IxdaLia;component/Images/orderBtn/default_btn_icon.png", UriKind.RelativeOrAbsolute)),
                    Title = (Application.Current.Resources["orderByName"] as String)
                },
                
                new PopupInfo
                {
                    Index = 1,
                    Icon = new BitmapImage(new Uri("pack://application:,,,/IxdaLia;component/Images/orderBtn/time_btn_icon.png", UriKind.RelativeOrAbsolute)),
                    Title = (Application.Current.Resources["orderByExtensionName"] as String)
                },

                new PopupInfo
                {
                    Index = 2,
                    Icon = new BitmapImage(new Uri("pack://application:,,,/IxdaLia;component/Images/orderBtn/size_btn_icon.png", UriKind.RelativeOrAbsolute)),
                    Title = (Application.Current.Resources["orderByType"] as String)
                }
            };
        }

        /// <summary>
        /// Checking e.Source skips SelectionChanged events that bubble up from the lists inside the
        /// tabs. Tab data is loaded only the first time its tab is shown.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isSelectionHandling)
            {
                return;
            }

            if (e.Source is TabControl)
            {
                photoNavView.Visibility = System.Windows.Visibility.Visible;
                backBtn.Visibility = Visibility.Collapsed;
                if ((sender as TabControl).SelectedItem == allPhotoTabItem)
                {
                    if (!photoViewModel.IsAllPhotoLoaded)
                    {
                        photoViewModel.LoadAllPhotoData();
                    }

                    HandleSelectionChanged();

                    photoViewModel.SelectedTabItemName = "allPhotoTabItem";
                    // 设置焦点
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        allPhotoList.Focus();
                    }),
                        System.Windows.Threading.DispatcherPriority.Render);
                }
                else if ((sender as TabControl).SelectedItem == cameraPhotoTabItem)
                {
                    HandleSelectionChanged();

                    photoViewModel.SelectedTabItemName = "cameraPhotoTabItem";
                    // 设置焦点
                    this.Dispatcher.BeginInvoke(new Action(() =>
                     {
                         cameraPhotoList.Focus();
                     }),
                        System.Windows.Threading.DispatcherPriority.Render);
                }
                else if ((sender as TabControl).SelectedItem == AlbumPhotoTabItem)
                {
                    // Album data is loaded lazily, the same way as the all-photos tab.
                    if (!photoViewModel.IsAlbumPhotoLoaded)
                    {
                        photoViewModel.LoadAlbumPhotoData();
                    }
                    photoViewModel.SelectedTabItemName = "AlbumPhotoTabItem";
                    if (albumPhotoList.Visibility == Visibility.Visible)
                    {
                        // Removes albums that no longer contain images. The index steps back after
                        // each removal so the item that moved into that slot is checked too. For
                        // albums [A(0 images), B(3 images)], A is removed at i=0, i becomes -1 and
                        // then 0, and B is kept.
                        for (int i = 0; i < photoViewModel.AllAlbumPhotoInfos.Count; i++)
                        {
                            if (photoViewModel.AllAlbumPhotoInfos[i].imageInfos.Count <= 0)
                            {
                                photoViewModel.AllAlbumPhotoInfos.Remove(photoViewModel.AllAlbumPhotoInfos[i]);
                                --i;
                            }
                        }
                        // The overview lists albums, so time and month grouping and their nav
                        // control are hidden.
                        photoNavView.Visibility = System.Windows.Visibility.Collapsed;
                        // 设置焦点
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            albumPhotoList.Focus();
                        }),
                           System.Windows.Threading.DispatcherPriority.Render);
                    }
                    else
                    {
                        // An open album keeps its detail list, so it is regrouped and the back
                        // button is shown.
                        HandleSelectionChanged();
                        backBtn.Visibility = Visibility.Visible;
                        // 设置焦点
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            albumPhotoDetailList.Focus();
                        }),
                            System.Windows.Threading.DispatcherPriority.Render);
                    }
                }

                // Runs right away, before the deferred Focus calls queued above.
                ChangedFocusableToTrue();
            }
        }
        #endregion

        #region 右侧View操作
        /// <summary>
        /// Only the left button opens anything. The image becomes the selected item and goes
        /// through PreviewButton_Click, so the same open rules apply.
        /// </summary>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left) return;

            var imageInfo = (sender as FrameworkElement).DataContext as SFImageInfo;

            if (imageInfo != null)
            {
                photoViewModel.SelectedItem = imageInfo;

                PreviewButton_Click(null, null);
            }
        }
        /// <summary>
        /// Opens the selected album and does nothing if there is none. The lists are swapped before
        /// the photos are filled and regrouped because currentListView picks the detail list only
        /// once the overview is no longer Visible.
        /// </summary>
        private void AlbumListItemCommand(object sender, MouseButtonEventArgs e)
        {
            if (photoViewModel.SelectedAlbum == null)
            {
                return;
            }
            albumPhotoList.Visibility = Visibility.Collapsed;
            albumPhotoDetailList.Visibility = Visibility.Visible;
            photoNavView.Visibility = System.Windows.Visibility.Visible;
            backBtn.Visibility = Visibility.Visible;
            ReSetPictureInfosWithSelectedAlbum();
            HandleSelectionChanged();

            rootDirButton.Visibility = Visibility.Visible;
            rootDirButton.Content = Application.Current.Resources["all_pictures"] as String; 
            if (photoViewModel.SelectedAlbum != null)
            {
                // The SD icon stays visible until BackBtn_Click collapses it.
                if (photoViewModel.SelectedAlbum.IsFromSDCard)
                {
                    sdIcon.Visibility = Visibility.Visible;
                }

                currentDirLabel.Text = photoViewModel.SelectedAlbum.Name;
            }

            // Records an open-folder action for pictures.
            ReportHelper.OpendirActionRecorder(SFModelType.PictureType);


            //由于页面的切换导致scrollviwer的offset没能直接变成0,只有用黑科技来解决
            Decorator decorator = VisualTreeHelper.GetChild(albumPhotoDetailList, 0) as Decorator;
            // Expects the detail list's first visual child to be a Decorator wrapping its
            // ScrollViewer. If either lookup fails, the scroll reset is skipped.
            if (decorator != null)
            {
                ScrollViewer scrollViewer = decorator.Child as ScrollViewer;
                if (scrollViewer != null)
                {
                    scrollViewer.ScrollToVerticalOffset(0);
                }
            }
        }
        /// <summary>
        /// Fills the detail collection from SelectedAlbum, then sets isAlbumDetailPicture.
        /// Drag-out, grouping and thumbnail loading read that flag to tell the detail view from the
        /// overview.
        /// </summary>
        private void ReSetPictureInfosWithSelectedAlbum()
        {
            photoViewModel.SetPictureInfosWithSelectedAlbum();
            photoViewModel.isAlbumDetailPicture = true;
        }
        /// <summary>
        /// Clears the selection of whichever list currentListView resolves at call time.
        /// </summary>
        private void ClearMutiSelectStatus()
        {
            ClearSelectedItem();
        }
        /// <summary>
        /// Reverses AlbumListItemCommand. The selection is cleared after the lists are swapped, so
        /// on the album tab it is the overview's selection that is cleared. Albums emptied by
        /// deletes are pruned with the same index step-back as in tabControl_SelectionChanged.
        /// </summary>
        private void BackBtn_Click(object sender, RoutedEventArgs e)
        {
            albumPhotoList.Visibility = Visibility.Visible;
            albumPhotoDetailList.Visibility = Visibility.Collapsed;
            photoNavView.Visibility = System.Windows.Visibility.Collapsed;
            backBtn.Visibility = Visibility.Collapsed;
            ClearMutiSelectStatus();
            photoViewModel.isAlbumDetailPicture = false;
            photoViewModel.SelectedAlbum = null;
            for (int i = 0; i < photoViewModel.AllAlbumPhotoInfos.Count; i++)
            {
                if (photoViewModel.AllAlbumPhotoInfos[i].imageInfos.Count <= 0)
                {
                    photoViewModel.AllAlbumPhotoInfos.Remove(photoViewModel.AllAlbumPhotoInfos[i]);
                    --i;
                }
            }

            rootDirButton.Visibility = Visibility.Collapsed;
            rootDirButton.Content = string.Empty;
            sdIcon.Visibility = Visibility.Collapsed;
            currentDirLabel.Text = Application.Current.Resources["all_pictures"] as String;
            // The overview's visible album covers may differ from before, so they are reloaded and
            // counts refreshed.
            LoadVisibleThumbnails();

            SetStatusBarInfo();
        }

        /// <summary>
        /// Behaves exactly like the back button. DeleteCancelledItem calls it with null arguments,
        /// which BackBtn_Click never reads.
        /// </summary>
        private void RootFolderButton_Click(object sender, RoutedEventArgs e)
        {
            BackBtn_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// The menus are rebuilt on right-button release so they match the current selection.
        /// </summary>
        private void List_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            BuildContextMenu();
        }

        /// <summary>
        /// 生成右键菜单
        /// </summary>
        private void BuildContextMenu()
        {
            // The picture menu is emptied each time and filled only when something is selected.
            // The paste item on RightBtnMenu is set up either way.
            PictureContextMenu.Items.Clear();
            var list = getSelectedPhotos();
            if (list.Count > 0)
            {
                ((IRightMenuClick)new RightMenuClick()).AddMenuItem(PictureContextMenu, SideBarViewType.PhotoView, list);
                AddHandleToMenu(PictureContextMenu);
            }
            MenuHelper.SetupPasteItemWithModelType(SFModelType.PictureType, rightBtnMenu);
        }

        /// <summary>
        /// 记录不同设备操作
        /// </summary>
        /// <param name="ctMenu"></param>
        private void AddHandleToMenu(ContextMenu ctMenu)
        {
            // Separators and other non-MenuItem entries are skipped. The loop stops at the first
            // MenuItem whose Tag is null, so items after it get no handler. A non-null Tag is
            // unboxed as MenuType.
            foreach (var item in ctMenu.Items)
            {
                if (item is MenuItem)
                {
                    MenuItem menuItem = item as MenuItem;
                    if (menuItem.Tag == null)
                    {
                        return;
                    }
                    switch ((MenuType)menuItem.Tag)
                    {
                        case MenuType.MenuOpen:
                            menuItem.Click += PreviewButton_Click;
                            break;
                        case MenuType.ExportMenu:
                            menuItem.Click += CopyFilesOrFiles_Handle;
                            break;
                        case MenuType.Delete:
                            menuItem.Click += DeleteFilesOrFiles_Handle;
                            break;
                        case MenuType.CopyToLocalDiskPhoto:
                            menuItem.Click += SyncMenuItemClick;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        #region 同步

        /// <summary>
        /// Copies the selected photos to the local disk. An empty selection does nothing.
        /// </summary>
        public void SyncMenuItemClick(object sender, RoutedEventArgs e)
        {
            List<BaseModel> listModel = getSelectedPhotos();

            if (listModel == null || listModel.Count <= 0)
                return;

            FileOperationHelper.CopyFileToLocal(listModel);
        }

        /// <summary>
        /// 更新照片导入进度
        /// </summary>
        private void UpdateProgressFormSync(SyncProgress progress)
        {
            // Progress arrives from the sync client, and the overlay is changed only through the
            // UI dispatcher.
            IxdaLia.Infrastructure.Log.Message("照片导入进度 {0}/{1}", new object[] { progress.Current, progress.Total });

            Application.Current.Dispatcher.Invoke(() =>
            {
                // The overlay is hidden when the sync is aborted, completed or idle, and also
                // while FileOperationHelper reports its own photo import.
                if (progress.Status == FileSyncStatus.Abort
                    || progress.Status == FileSyncStatus.Completed
                    || progress.Status == FileSyncStatus.None
                    || FileOperationHelper.IsImportingPhoto)
                {
                    syncBackground.Visibility = Visibility.Collapsed;
                    return;
                }

                //超过20M才显示进度
                if (progress.TotalSize > 20 * 1024 * 1024)
                {
                    // The limit is 20 × 1024 × 1024 = 20,971,520 bytes. A 10,000,000-byte import
                    // leaves the overlay as it was. Progress is updated only when Total is above
                    // 0.
                    syncBackground.Visibility = Visibility.Visible;
                    if (progress.Total > 0)
                    {
                        progressBar.UpdateProgress(progress.Current, progress.Total);
                        progressBar.SetDeviceName(PhotoSyncClient.Instance.ConnectedDeviceName);
                    }
                }
            });
        }

        #endregion 同步

        #region 拷贝删除操作

        /// <summary>
        /// Albums in the selection are expanded into their images, so the confirmation count is the
        /// number of photos. Two albums of 3 and 4 photos ask to delete 7 files.
        /// </summary>
        private void DeleteFilesOrFiles_Handle(object sender, RoutedEventArgs e)
        {
            List<BaseModel> listModel = getSelectedPhotos();

            if (listModel == null || listModel.Count <= 0)
                return;

            List<BaseModel> deleteItems = new List<BaseModel>();
            for (int i = 0; i < listModel.Count; i++)
            {
                if (listModel[i].IsDirectory)
                {
                    deleteItems.AddRange(((listModel[i] as SFImageAlbumInfo).imageInfos).ToList());
                }
                else
                {
                    deleteItems.Add(listModel[i]);
                }
            }

            if (FileOperationHelper.IsDeleteFileFromDevice(SFModelType.PictureType, deleteItems.Count))
            {
                // Unsubscribing before subscribing keeps DeletedEvent at one handler across
                // repeated deletes.
                DeletedEvent -= DeletedPhotoInfos;
                DeletedEvent += DeletedPhotoInfos;
                FileOperationHelper.DeleteFilesFromDevice(SFModelType.PictureType, deleteItems, DeletedEvent);
            }

        }

        /// <summary>
        /// Shared by the delete menu and the OperationFromMtp message. The view model drops the
        /// items, then the counts are refreshed.
        /// </summary>
        private void DeletedPhotoInfos(List<BaseModel> deleteItems)
        {
            this.photoViewModel.DeletedPhotoInfos(deleteItems);
            SetStatusBarInfo();
        }


        /// <summary>
        /// Exports the selection to a target chosen by FileOperationHelper. An empty selection does
        /// nothing.
        /// </summary>
        private void CopyFilesOrFiles_Handle(object sender, RoutedEventArgs e)
        {
            List<BaseModel> listModel = getSelectedPhotos();

            if (listModel == null || listModel.Count <= 0)
                return;

            FileOperationHelper.CopyFilesToTargetPath(listModel, SFModelType.PictureType);
        }

        #endregion

        /// <summary> 
        /// 实例化PreviewImageView窗口 打开窗口 显示图片
        /// </summary>
        private void PreviewButton_Click(object sender, RoutedEventArgs e)
        {
            // On the album overview, opening means entering the album, so that case is handled
            // before SelectedItem is cast to SFImageInfo. Disabled images do not open, and the
            // selection is cleared once the preview window is shown.
            if (photoViewModel.SelectedItem == null)
            {
                return;
            }

            if (albumPhotoList.Visibility == Visibility.Visible && tabControl.SelectedItem == AlbumPhotoTabItem)
            {
                AlbumListItemCommand(null, null);
                return;
            }

            if (!((SFImageInfo)photoViewModel.SelectedItem).IsDisable)
            {
                previewImageView = new SFPreviewImageView();
                previewImageView.DisplayPreviewImageView(SFModelType.PictureType, photoViewModel);
                ClearSelectedItem();
            }
        }

        #region  按键操作

        /// <summary>
        /// Keys are handled only while RightView has exactly one child. Enter previews, Delete
        /// deletes, Ctrl+V pastes and Ctrl+C copies. Only Delete marks the event handled.
        /// </summary>
        private void MainGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (WPFVisualTreeHelper.RightView.Children.Count == 1)
            {
                if (e.Key == Key.Return)
                {
                    PreviewButton_Click(null, null);
                }

                if (e.Key == Key.Delete)
                {
                    DeleteFilesOrFiles_Handle(null, null);
                    e.Handled = true;
                }

                if (e.Key == Key.V && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
                {
                    PasteToDevice();
                }

                if (e.Key == Key.C && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
                {
                    CopyFilesOrFiles_Handle(null, null);
                }
            }
        }

        /// <summary>
        /// Stops when getCurrentPath returns null. Otherwise the current selection is cleared
        /// before the clipboard files are copied to the device folder.
        /// </summary>
        private void PasteToDevice()
        {
            string targetPath = getCurrentPath();

            if (targetPath == null) return;

            ClearSelectedItem();

            FileOperationHelper.CopyFileToDeviceFromClipboard(SFModelType.PictureType, targetPath);
        }

        /// <summary>
        /// The paste menu item follows the same path as Ctrl+V.
        /// </summary>
        private void PasteMenuItem_Click(object sender, RoutedEventArgs e)
        {
            PasteToDevice();
        }


        #endregion

        /// <summary>
        /// Returns the device folder for the current list. All photos and the album overview use
        /// FromWinDir, the camera tab uses CameraDir, and an open album uses its path plus a
        /// trailing backslash. On the overview the FromWin folder is created first when
        /// no album has the FromWinDir path. If that fails, the user is told and null is returned,
        /// and callers must then stop.
        /// </summary>
        private string getCurrentPath()
        {
            if (tabControl.SelectedItem == allPhotoTabItem)
            {
                return DataSource.Current.FromWinDir;
            }

            if (tabControl.SelectedItem == cameraPhotoTabItem)
            {
                return DataSource.Current.CameraDir;
            }

            // The detail list is shown only by AlbumListItemCommand, which needs a selected album.
            // The trailing backslash marks the path as a folder.
            if (albumPhotoList.Visibility != Visibility.Visible)
            {
                return photoViewModel.SelectedAlbum.Path + @"\";
            }

            //检查是否有FromWin,没有则建立
            if (photoViewModel.AllAlbumPhotoInfos.FirstOrDefault(x => x.Path == DataSource.Current.FromWinDir) == null)
            {
                // The existence check compares each album's Path with FromWinDir by exact string
                // equality.
                if (!DataSource.Current.MkdirOnDevice(SFModelType.PictureType, DataSource.Current.RootDir, "FromWin"))
                {
                    MsgBox.ShowMsg((string)Application.Current.Resources["CreateCameraFolderFailed"], null);
                    return null;
                }
            }

            return DataSource.Current.FromWinDir;
        }

        #region 激活滚轮停止获取缩略图和预览图的逻辑

        /// <summary>
        /// Each scroll change requests thumbnails for the items now on screen, unless a
        /// DragScrollViewer drag has paused loading. The event args are not read, so a null
        /// argument is fine.
        /// </summary>
        private void scrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (!isScrolling) return;

            LoadVisibleThumbnails();
        }

        /// <summary>
        /// A press on the border named DragScrollViewer pauses thumbnail loading until the button
        /// is released.
        /// </summary>
        private void scrollViewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if ((e.MouseDevice.DirectlyOver is Border) && ((Border)e.MouseDevice.DirectlyOver).Name == "DragScrollViewer")
            {
                isScrolling = false;
            }
        }

        private void scrollViewer_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Loading resumes on release. A release over the scrollbar thumb or a repeat button
            // forces one load, covering the scrolling done while it was paused.
            isScrolling = true;
            if ((e.MouseDevice.DirectlyOver is Thumb) || (e.MouseDevice.DirectlyOver is RepeatButton))//拖动滚动条或者直接点击滚动条
            {
                scrollViewer_ScrollChanged(sender, null);
            }

        }

        /// <summary>
        /// Requests full detail images for the enabled photos on screen in an open album. The
        /// list's visual parent is the reference area for finding visible items.
        /// </summary>
        private void scrollAlbumView()
        {
            if (albumPhotoDetailList == null)
            {
                return;
            }

            if (photoViewModel.SelectedAlbum == null || photoViewModel.SelectedAlbum.imageInfos == null)
            {
                return;
            }

            List<int> imageIds = new List<int>();
            
            FrameworkElement parent =
                VisualTreeHelper.GetParent(albumPhotoDetailList) as FrameworkElement;
            if (parent == null)
            {
                return;
            }

            List<object> visiableItems = ListBoxHelper.GetVisibleItemsFromListbox(albumPhotoDetailList, parent);

            foreach (var item in visiableItems)
            {
                if (item is SFImageInfo && !(item as SFImageInfo).IsDisable)
                {
                    imageIds.Add((item as SFImageInfo).Id);
                }
            }
            if (imageIds.Count > 0)
            {
                photoViewModel.RequestAlbumDetailPhoto(imageIds);
            }
        }

        #endregion ScrollViewer_ScrollChanged

        #region 更新状态栏显示的内容
        /// <summary>
        /// Mouse-driven selection updates the adorner for any selection size, unlike the collection
        /// handlers, which react only at 1 or all.
        /// </summary>
        private void SelectionChanged(object sender, MouseButtonEventArgs e)
        {
            List<BaseModel> list = getSelectedPhotos();
            adornerView.ChangedMovingItems(list, SFModelType.PictureType);

            SetStatusBarInfo();
        }

        /// <summary>
        /// 加载对应区域的缩略图
        /// </summary>
        private void LoadVisibleThumbnails()
        {
            try
            {
                // The preview-window flag is cleared first, so the requests below are treated as
                // list thumbnail loads.
                photoViewModel.IsPreviewImageView = false;

                List<int> imageIds = new List<int>();

                //加载"所有照片"显示的模块
                if (tabControl.SelectedItem == allPhotoTabItem)
                {
                    FrameworkElement parent =
               VisualTreeHelper.GetParent(allPhotoList) as FrameworkElement;

                    List<object> visiableItems = ListBoxHelper.GetVisibleItemsFromListbox(allPhotoList, parent);
                    foreach (var item in visiableItems)
                    {
                        if (item is SFImageInfo && !(item as SFImageInfo).IsDisable)
                        {
                            imageIds.Add((item as SFImageInfo).Id);
                        }
                    }

                    if (imageIds.Count > 0)
                    {
                        photoViewModel.RequestAllPhotoThumbnail(imageIds);
                    }
                    return;
                }

                //加载"今日照片"显示的模块
                if (tabControl.SelectedItem == cameraPhotoTabItem)
                {
                    FrameworkElement parent =
                VisualTreeHelper.GetParent(cameraPhotoList) as FrameworkElement;

                    List<object> visiableItems = ListBoxHelper.GetVisibleItemsFromListbox(cameraPhotoList, parent);
                    foreach (var item in visiableItems)
                    {
                        if (item is SFImageInfo && !(item as SFImageInfo).IsDisable)
                        {
                            imageIds.Add((item as SFImageInfo).Id);
                        }
                    }

                    if (imageIds.Count > 0)
                    {
                        photoViewModel.RequestCameraThumbnail(imageIds, true);
                    }
                    return;
                }

                //加载"相簿"的详细列表
                if (photoViewModel.isAlbumDetailPicture)
                {
                    scrollAlbumView();
                }
                else
                {  //显示所有相簿

                    // An album's cover is its first image. A first image without a thumbnail that
                    // is enabled has its id requested. Otherwise its thumbnail is copied to the
                    // album, even when it is null. An album whose first image has id 42 and no
                    // thumbnail sends 42.
                    FrameworkElement parent =
               VisualTreeHelper.GetParent(albumPhotoList) as FrameworkElement;

                    List<object> visiableItems = ListBoxHelper.GetVisibleItemsFromListbox(albumPhotoList, parent);
                    foreach (var item in visiableItems)
                    {
                        if (item is SFImageAlbumInfo && (item as SFImageAlbumInfo).imageInfos.Count > 0)
                        {
                            SFImageInfo first = (item as SFImageAlbumInfo).imageInfos.FirstOrDefault();

                            if (first != null)
                            {
                                if (first.Thumbnail == null && !first.IsDisable)
                                {
                                    imageIds.Add(first.Id);
                                }
                                else
                                {
                                    (item as SFImageAlbumInfo).Thumbnail = first.Thumbnail;
                                }
                            }
                        }
                    }

                    if (imageIds.Count > 0)
                    {
                        photoViewModel.RequestAlbumPhoto(imageIds);
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// 设置右下角选择项的统计信息文字
        /// </summary>
        public void SetStatusBarInfo()
        {
            // Recomputes the selection counts held by the view model.
            photoViewModel.RefreshItemCounts();
        }

        #endregion

        /// <summary>
        /// Returns a new list copied from the selection collection that matches the tab and album
        /// level. On the album overview it holds SFImageAlbumInfo items, which delete expands by
        /// their IsDirectory flag. With no matching tab the list is empty.
        /// </summary>
        private List<BaseModel> getSelectedPhotos()
        {
            List<BaseModel> listModel = new List<BaseModel>();

            if (tabControl.SelectedItem == allPhotoTabItem)
            {
                foreach (SFImageInfo item in photoViewModel.SelectedAllImages)
                {
                    listModel.Add(item);
                }
            }
            else if (tabControl.SelectedItem == cameraPhotoTabItem)
            {
                foreach (SFImageInfo item in photoViewModel.SelectedCameraImages)
                {
                    listModel.Add(item);
                }
            }
            else if (tabControl.SelectedItem == AlbumPhotoTabItem)
            {
                if (albumPhotoList.Visibility != Visibility.Visible)
                {
                    foreach (SFImageInfo item in photoViewModel.SelectedImagesInCurrentAlbum)
                    {
                        listModel.Add(item);
                    }
                }
                else
                {
                    foreach (SFImageAlbumInfo item in photoViewModel.SelectedAlbumImages)
                    {
                        listModel.Add(item);
                    }
                }
            }

            return listModel;
        }

        /// <summary>
        /// Each time the root loads, thumbnails for the visible view are requested.
        /// </summary>
        private void root_Loaded(object sender, RoutedEventArgs e)
        {
            showCurrentView();
        }

        /// <summary>
        /// Every branch calls LoadVisibleThumbnails. On the album tab it runs only if one of the
        /// two album lists is Visible.
        /// </summary>
        private void showCurrentView()
        {
            if (tabControl.SelectedItem == allPhotoTabItem)
            {
                LoadVisibleThumbnails();
                return;
            }
            else if (tabControl.SelectedItem == cameraPhotoTabItem)
            {
                LoadVisibleThumbnails();
                return;
            }
            else if (tabControl.SelectedItem == AlbumPhotoTabItem)
            {
                if (albumPhotoList.Visibility == Visibility.Visible)
                {
                    LoadVisibleThumbnails();
                    return;
                }
                else if (albumPhotoDetailList.Visibility == Visibility.Visible)
                {
                    LoadVisibleThumbnails();
                }
            }
        }
    }
}
