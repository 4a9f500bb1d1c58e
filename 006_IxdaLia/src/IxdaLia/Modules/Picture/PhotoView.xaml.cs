/*
 * Shows the phone's photos in three tabs (all photos, camera photos and albums), where an album
 * can be opened into a detail list, and is exported through MEF as a sidebar plugin. The
 * constructor wires the view model, messenger channels and drag-and-drop on every list, then
 * starts a background task that reads the sync client's status and subscribes to its progress and
 * connection events, moving each UI change onto the dispatcher. Thumbnails load lazily: scroll,
 * tab and list-loaded handlers call ReloadView, which collects the ids of visible items in the
 * current list and asks the view model for just those. GetSelectedList reads the selection for the
 * active tab and feeds delete, export, copy, paste, drag and the context menu. isPhoneConnected
 * and the view model's IsInSyncing are shared between the sync callbacks, the empty-state text and
 * the connect button.
 */
using AppCore;
using DragAndDrop;
using FileSync.Helpers;
using FileSync.LocalExport;
using FileSync.LocalImport;
using FileSync.Service;
using FileSync.Upload;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Album.ContextMenus;
using IxdaLia.Album.Core;
using IxdaLia.Album.Modules.Picture.Views;
using IxdaLia.Communicator.Common;
using IxdaLia.ContextMenus;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract.FileSync;
using IxdaLia.FileSync;
using IxdaLia.Infrastructure;
using IxdaLia.Loader;
using IxdaLia.Modules.Picture.ViewModels;
using IxdaLia.PhoneSuiteResources.Controls;
using IxdaLia.PluginContract;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Controls;
using IxdaLia.UICommon.Controls.Navigation;
using IxdaLia.UICommon.Controls.PopupButton;
using IxdaLia.UICommon.Enums;
using IxdaLia.UICommon.Message;
using Microsoft.WindowsAPICodePack.Dialogs;
using MultipleDeleteCommands;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace IxdaLia.Modules.Picture
{
    /// <summary>
    /// PhotoView.xaml 的交互逻辑
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export("SidebarPicture", typeof(ISFPlugin))]
    [ExportMetadata("guid", "b4aa7cab-f286-4369-b42a-3ec0f432e20c")]
    [ExportMetadata("icon", "pack://application:,,,/IxdaLia.Resources;component/Image/left/Composite/menu_phoneImage.png")]
    [ExportMetadata("largeIcon", "pack://application:,,,/IxdaLia.Resources;component/Image/home/menu_image_large.png")]
    [ExportMetadata("order", "3")]
    public partial class PhotoView : UserControl, ISFPlugin
    {
        /// <summary>
        /// Created in the constructor after InitializeComponent and set as DataContext, so XAML
        /// bindings and every handler below read the same instance.
        /// </summary>
        private PhotoViewModel _viewModel;
        /// <summary>
        /// Stays false until the end of the constructor, so tabControl_SelectionChanged ignores
        /// selection events raised while InitializeComponent builds the tab control, before
        /// _viewModel exists.
        /// </summary>
        private bool isFinishLoaded = false;
        /// <summary>
        /// Attached only to albumPhotoList, with ExportSelectedToFolder as the callback that
        /// receives a target folder when items are dragged out of the album grid.
        /// </summary>
        private DragAndDropHandler _dragAndDropHandler;
        /// <summary>
        /// Ticks every 2 seconds and hides a leftover progress bar whenever sync is not running
        /// with the phone connected and auto sync on.
        /// </summary>
        private DispatcherTimer _groupbyChangedTimer;
        /// <summary>
        /// Lock object held by RemoveEmptyAlbums while it walks and shrinks AllAlbumPhotoInfos.
        /// </summary>
        private object _countLocker = new object();

        private event Action<List<BaseModel>> sidebarMenuDeleteClicked;

        /// <summary>
        /// Holds the preview window most recently opened by OpenMenuItem_Click; each open replaces
        /// it with a new instance.
        /// </summary>
        private SFPreviewImageView previewImageView;
        /// <summary>
        /// True by default; set false while the user drags the scrollbar thumb so scroll events
        /// don't request thumbnails on every step, then restored on mouse up, which reloads once.
        /// </summary>
        private bool isScrollChanged;
        /// <summary>
        /// Written by the background sync task and the ConnectStatusChanged handler; read by
        /// NotifyNotImageVisible and BtnConnectDevice_Click to choose between the sync-settings and
        /// connect-phone actions.
        /// </summary>
        private bool isPhoneConnected;

        /// <summary>
        /// Order matters: InitializeComponent creates the named controls, the view model is then
        /// created and bound, handlers are attached, and only after that does the background sync
        /// task start, because its callbacks read _viewModel.
        /// </summary>
        public PhotoView()
        {
            // Starting true lets the first scroll and load events request thumbnails without any
            // prior mouse-up.
            this.isScrollChanged = true;
            isFinishLoaded = false;
            // Runs on a thread-pool thread (started at the end of the constructor), so every
            // change to controls or the view model inside it goes through
            // Application.Current.Dispatcher.Invoke.
            Action initIsPhoneConnected = () =>
            {
                // Any status other than Abort counts as active sync. The
                // progress bar is shown at 0/100 and the local photo watcher is started.
                FileSyncStatus status = SyncClient.Instance.RefreshSyncStatus();
                if (status == FileSyncStatus.Abort)
                {

                    System.Windows.Application.Current.Dispatcher.Invoke(() => { this.CloseProgressBar(); });
                    PhotoLocalSource.Instance.StopWatch();
                }
                else
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(() => { this.showProgressBar(0, 100); });
                    PhotoLocalSource.Instance.StartWatch();
                }
                // Subscribed inside the task, after the initial status has been applied. Each
                // PhotoView instance (creation policy NonShared) adds its own handler to the
                // shared SyncClient.
                SyncClient.Instance.ProgressChanged += (s, e) =>
                {
                    try
                    {
                        // Progress such as Current 30 of Total 120 shows the bar at 30 with
                        // maximum 120 and marks the view model as syncing; the watcher is
                        // restarted on every such event.
                        if (e.Status != FileSyncStatus.Abort)
                        {
                            PhotoLocalSource.Instance.StartWatch();
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {
                                Log.Message("Update UI - status: {0}, {1}/{2}", e.Status, e.Current, e.Total);
                                showProgressBar(e.Current, e.Total);
                                this._viewModel.IsInSyncing = true;
                                // The empty-state text and button are refreshed only when the
                                // all-photos collection has no items.
                                if (this._viewModel.AllPhotoInfos.Count == 0)
                                {
                                    NotifyNotImageVisible(this.isPhoneConnected);
                                }
                            });
                        }
                        else
                        {
                            // Abort ends the sync UI: watcher stopped, bar closed, IsInSyncing
                            // cleared.
                            PhotoLocalSource.Instance.StopWatch();
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {
                                Log.Message("Update UI - status: {0}, {1}/{2}", e.Status, e.Current, e.Total);
                                CloseProgressBar();
                                this._viewModel.IsInSyncing = false;
                                if (this._viewModel.AllPhotoInfos.Count == 0)
                                {
                                    NotifyNotImageVisible(this.isPhoneConnected);
                                }
                            });
                        }
                    }
                    catch (Exception error)
                    {
                        Log.Message("ProgressUpdated:" + error.Message);
                    }
                };
                // The bool argument is the new connection state: false means disconnected.
                SyncClient.Instance.ConnectStatusChanged += (s, e) =>
                {

                    Log.Message("PhotoView phone status chagned: " + e.ToString());
                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        Log.Message("PhotoView show sync button and status");
                        // On disconnect the sync UI is reset here directly, in addition to the
                        // Abort path of ProgressChanged.
                        if (!e)
                        {
                            this.isPhoneConnected = false;
                            this._viewModel.IsInSyncing = false;
                            this.CloseProgressBar();
                        }
                        else
                        {
                            this.isPhoneConnected = true;
                        }
                        if (this._viewModel.AllPhotoInfos.Count == 0)
                        {
                            NotifyNotImageVisible(this.isPhoneConnected);
                        }
                    });
                };

                // The initial connection state is read after both handlers are attached, then used
                // to set the empty-state text on the UI thread.
                this.isPhoneConnected = SyncClient.Instance.IsReadyForSync();
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    NotifyNotImageVisible(this.isPhoneConnected);
                });

                Log.Message("Phtoview - Is phone connected: " + this.isPhoneConnected.ToString());
            };
            // Must run before anything below touches tabControl, the list views, photoNavView or
            // the progress controls.
            InitializeComponent();
            this.Loaded += PhotoView_Loaded;
            this.Unloaded += PhotoView_Unloaded;
            // Messenger channels are matched by payload type and token string; each registration
            // is tied to this instance as recipient.
            Messenger.Default.Register<bool>(this, "FileAdded", OnFileAdded);
            Messenger.Default.Register<bool>(this, "BackToAlbumsView", BackToAlbumView);
            Messenger.Default.Register<List<BaseModel>>(this, "deleteSelectedItemFromUI", OnDeleteSelectedItemFromUI);
            Messenger.Default.Register<bool>(this, "ClosedPreviewImageView", ClosePreviewImageView);
            Messenger.Default.Register<List<int>>(this, "StatusInfo", StatusInfoChanged);

            _viewModel = new PhotoViewModel();
            _viewModel.ImageCountChanged += NotifyAllImageCount;
            DataContext = _viewModel;
            // ShutdownGuard receives the view model here and also serves as the holder of the
            // running file session that window close and delete/copy use.
            ShutdownGuard.Instance.SetPhotoModel(_viewModel);
            InitPhotoNavView();
            // Each of the four list views gets the same drop-target and drag-source handlers.
            // albumPhotoList is the exception: it has no PreviewMouseMove handler and drags out of
            // it go through _dragAndDropHandler instead.
            cameraPhotoList.DragEnter += MediaView_DragEnter;
            cameraPhotoList.Drop += MediaView_Drop;
            cameraPhotoList.DragOver += MediaView_DragOver;
            cameraPhotoList.DragLeave += DragAndDropHelper.DragLeave;
            cameraPhotoList.PreviewMouseDown += VideoView_PreviewMouseDown;
            cameraPhotoList.PreviewMouseMove += VideoView_PreviewMouseMove;
            cameraPhotoList.PreviewMouseUp += DragAndDropHelper.PreviewMouseUp;
            allPhotoList.DragEnter += MediaView_DragEnter;
            allPhotoList.Drop += MediaView_Drop;
            allPhotoList.DragOver += MediaView_DragOver;
            allPhotoList.DragLeave += DragAndDropHelper.DragLeave;
            allPhotoList.PreviewMouseDown += VideoView_PreviewMouseDown;
            allPhotoList.PreviewMouseMove += VideoView_PreviewMouseMove;
            allPhotoList.PreviewMouseUp += DragAndDropHelper.PreviewMouseUp;
            albumPhotoList.DragEnter += MediaView_DragEnter;
            albumPhotoList.Drop += MediaView_Drop;
            albumPhotoList.DragOver += MediaView_DragOver;
            albumPhotoList.DragLeave += DragAndDropHelper.DragLeave;
            albumPhotoList.PreviewMouseDown += VideoView_PreviewMouseDown;
            albumPhotoList.PreviewMouseUp += DragAndDropHelper.PreviewMouseUp;
            this._dragAndDropHandler = new DragAndDropHandler();
            this._dragAndDropHandler.Attach(this.albumPhotoList, gridAdorner, null, ExportSelectedToFolder);
            albumPhotoDetailList.DragEnter += MediaView_DragEnter;
            albumPhotoDetailList.Drop += MediaView_Drop;
            albumPhotoDetailList.DragOver += MediaView_DragOver;
            albumPhotoDetailList.DragLeave += DragAndDropHelper.DragLeave;
            albumPhotoDetailList.PreviewMouseDown += VideoView_PreviewMouseDown;
            albumPhotoDetailList.PreviewMouseMove += VideoView_PreviewMouseMove;
            albumPhotoDetailList.PreviewMouseUp += DragAndDropHelper.PreviewMouseUp;

            // These four handlers update the drag adorner and status bar when a selection reaches
            // one item or the whole list.
            _viewModel.SelectedCameraImages.CollectionChanged += _SelectedImages_CollectionChanged;
            _viewModel.SelectedAllImages.CollectionChanged += _SelectedAllImages_CollectionChanged;
            _viewModel.SelectedAlbumImages.CollectionChanged += _SelectedAlbumImages_CollectionChanged;
            _viewModel.SelectedImagesInCurrentAlbum.CollectionChanged += _SelectedImagesInCurrentAlbum_CollectionChanged;

            // Started only now because the task's callbacks use _viewModel and the controls
            // initialised above.
            Task.Factory.StartNew(initIsPhoneConnected);
            // ShowMsg is registered as a check ShutdownGuard can run; its bool result tells the
            // guard whether to continue.
            ShutdownGuard.Instance.AddShutdownCheck(new ShutdownGuard.ShutdownCheck(ShowMsg));

            // 2-second timer that tidies the progress bar when sync has stopped.
            _groupbyChangedTimer = new DispatcherTimer();
            _groupbyChangedTimer.Interval = new TimeSpan(0, 0, 2);
            _groupbyChangedTimer.Tick += this.groupByChangedTimer_Tick;
            _groupbyChangedTimer.Start();
            isFinishLoaded = true;
        }

        /// <summary>
        /// Picks the empty-state message and button from three cases: connected with auto sync
        /// (auto-sync text, button faded out), connected without auto sync (button labelled to open
        /// sync settings) and disconnected (button labelled to connect a phone).
        /// BtnConnectDevice_Click branches on the same isPhoneConnected flag.
        /// </summary>
        private void NotifyNotImageVisible(bool connected)
        {
            if (connected)
            {
                if (SyncClient.Instance.GetAutoSync())
                {
                    this.txtEmptyDescription.Text = System.Windows.Application.Current.Resources["PhotoViewEmptyAutoSync"] as string;
                    this.BtnConnectDevice.Opacity = 0;
                }
                else
                {
                    this.txtEmptyDescription.Text = System.Windows.Application.Current.Resources["PhotoViewEmptyConnection"] as string;
                    this.BtnConnectDevice.Content = System.Windows.Application.Current.Resources["ForwordSetting"] as string;
                    this.BtnConnectDevice.Opacity = 100;
                }
            }
            else
            {
                this.txtEmptyDescription.Text = System.Windows.Application.Current.Resources["PhotoViewEmptyNoConnection"] as string;
                this.BtnConnectDevice.Content = System.Windows.Application.Current.Resources["ConnectPhone"] as string;
                this.BtnConnectDevice.Opacity = 100;
            }
        }
        private void PhotoView_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Raised by the view model's ImageCountChanged, possibly off the UI thread, so the host is
        /// notified through Dispatcher.Invoke with the ImageCount type and the count; failures are
        /// only logged.
        /// </summary>
        private void NotifyAllImageCount(int imgCount)
        {
            try
            {
                this.Dispatcher.Invoke(() =>
                {
                    NotifyCurPluginInfo?.Invoke(PluginInfoTypeEnum.ImageCount, imgCount);
                });
            }
            catch (Exception ex)
            {
                Log.Message("PhotoView_NotifyAllImageCount error:" + ex.Message);
            }
        }
        /// <summary>
        /// Once the control is in a window, closing that window cancels any running file session
        /// through ParentWindow_Closed.
        /// </summary>
        private void PhotoView_Loaded(object sender, RoutedEventArgs e)
        {
            Window parentWindow = Window.GetWindow(this);

            parentWindow.Closed += ParentWindow_Closed;
        }

        /// <summary>
        /// Cancels the session that DeleteMenuItem_Click or CopyMenuItem_Click registered with
        /// SetSession, if one is set.
        /// </summary>
        private void ParentWindow_Closed(object sender, EventArgs e)
        {
            ShutdownGuard.Instance.GetSession()?.Cancel();
        }
        /// <summary>
        /// Handles the ClosedPreviewImageView message by putting focus back on the current list, so
        /// keyboard shortcuts reach main_photoView_PreviewKeyDown again.
        /// </summary>
        private void ClosePreviewImageView(bool isWinFormClosed)
        {
            SetFocusToView();
        }
        /// <summary>
        /// A FileAdded message re-requests thumbnails for the visible items of the current list.
        /// </summary>
        private void OnFileAdded(bool isWinFormClosed)
        {
            ReloadView();
        }

        /// <summary>
        /// value[0] is the selected count and value[1] the total, as produced by GetItemCount. For
        /// [0, 57] the bar shows "57 &lt;items&gt;"; for [3, 57] it shows "&lt;Selected&gt; 3
        /// &lt;items&gt; (&lt;Total&gt; 57 &lt;items&gt;)", with each &lt;...&gt; taken from the
        /// current language resources.
        /// </summary>
        private void StatusInfoChanged(List<int> value)
        {
            List<int> tempCounts = value;

            //转换多语言
            string itemText = System.Windows.Application.Current.Resources["items"] as string;

            // A list with fewer than two entries throws here and is only logged; the text is set
            // through BeginInvoke so senders on other threads are not blocked.
            try
            {
                if (tempCounts[0] == 0) //无选中项
                {
                    this.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        this.statusBarInfo.Text = tempCounts[1].ToString() + " " + itemText;
                    }));

                }
                else
                {
                    string selectText = System.Windows.Application.Current.Resources["Selected"] as string;
                    string totalText = System.Windows.Application.Current.Resources["Total"] as string;
                    this.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        this.statusBarInfo.Text = selectText + " " + tempCounts[0].ToString() + " " + itemText + " (" + totalText + " " + tempCounts[1] + " " + itemText + ")";
                    }));

                }
            }
            catch (Exception e)
            {
                Log.Message(string.Format("PhotoView_StatusInfoChanged:{0}", e.Message));
            }
        }

        /// <summary>
        /// Scroll changes reload visible thumbnails unless a thumb drag is in progress.
        /// </summary>
        private void PicView_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (!isScrollChanged)
            {
                return;
            }
            ReloadView();
        }

        /// <summary>
        /// Called from the thumb mouse-up handler, with the same drag guard as scrolling.
        /// </summary>
        private void RefreshAfterScroll(object sender, RoutedEventArgs e)
        {
            if (!isScrollChanged)
            {
                return;
            }
            ReloadView();
        }

        /// <summary>
        /// A press on the border named BgThumb starts a thumb drag, so reloads are suspended until
        /// the button is released.
        /// </summary>
        private void ScrollViewerThumb_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MouseDevice md = e.MouseDevice;
            if (md.DirectlyOver is Border && ((Border)md.DirectlyOver).Name == "BgThumb")
            {
                isScrollChanged = false;
            }
        }

        /// <summary>
        /// Reloads are re-enabled on any release, but a refresh runs only when the release lands on
        /// a Thumb or RepeatButton, so a whole thumb drag costs one thumbnail request.
        /// </summary>
        private void ScrollViewerThumb_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            isScrollChanged = true;
            MouseDevice md = e.MouseDevice;
            if (md.DirectlyOver is System.Windows.Controls.Primitives.Thumb || md.DirectlyOver is RepeatButton)
            {
                this.RefreshAfterScroll(sender, e);
            }
        }

        /// <summary>
        /// Album-detail counterpart of ReloadView: gathers ids of visible, enabled images in
        /// albumPhotoDetailList and requests them. Returns quietly when the list, the selected
        /// album, its images or the list's visual parent is missing.
        /// </summary>
        private void SelectImagesAppend()
        {
            if (this.albumPhotoDetailList == null)
            {
                return;
            }
            if (this._viewModel.SelectedAlbum == null || this._viewModel.SelectedAlbum.imageInfos == null)
            {
                return;
            }


            // The visual parent is passed to ListBoxHelper as the viewport used to work out which
            // items are visible.
            List<int> tempList = new List<int>();
            FrameworkElement fe_super = VisualTreeHelper.GetParent(this.albumPhotoDetailList) as FrameworkElement;
            if (fe_super == null)
            {
                return;
            }
            List<object> vItems = ListBoxHelper.GetVisibleItemsFromListbox(this.albumPhotoDetailList, fe_super);
            foreach (object item in vItems)
            {
                if (item is SFImageInfo && !(((SFImageInfo)item).IsDisable))//避免将图片文件摘取出重复加载缩略图
                {
                    tempList.Add(((SFImageInfo)item).Id);
                }
            }
            if (tempList.Count > 0)
            {
                this._viewModel.RequestAlbumDetailPhoto(tempList, false);
            }
        }

        /// <summary>
        /// Requests thumbnails only for items currently visible in the active list, once
        /// ShutdownGuard is initialized. For the album grid it loads just each album's first image,
        /// which serves as the album cover. Any exception is swallowed, so a failed lookup leaves
        /// the view unchanged.
        /// </summary>
        private void ReloadView()
        {
            if (!ShutdownGuard.Instance.IsInitialized)
            {
                return;
            }
            try
            {
                // Any reload marks the preview image view as not active in the view model.
                _viewModel.IsPreviewImageView = false;
                List<int> tempList = new List<int>();
                if (this.tabControl.SelectedItem == allPhotoTabItem)
                {
                    FrameworkElement fe_super = VisualTreeHelper.GetParent(this.allPhotoList) as FrameworkElement;
                    List<object> vItems = ListBoxHelper.GetVisibleItemsFromListbox(this.allPhotoList, fe_super);
                    foreach (object item in vItems)
                    {
                        if (item is SFImageInfo && !(((SFImageInfo)item).IsDisable))//避免将图片文件摘取出重复加载缩略图
                        {
                            tempList.Add(((SFImageInfo)item).Id);
                        }
                    }
                    if (tempList.Count > 0)
                    {
                        this._viewModel.RequestAllPhotoThumbnail(tempList, false);
                    }
                }
                else if (this.tabControl.SelectedItem == cameraPhotoTabItem)
                {
                    FrameworkElement fe_super = VisualTreeHelper.GetParent(this.cameraPhotoList) as FrameworkElement;
                    List<object> vItems = ListBoxHelper.GetVisibleItemsFromListbox(this.cameraPhotoList, fe_super);
                    foreach (object item in vItems)
                    {
                        if (item is SFImageInfo && !(((SFImageInfo)item).IsDisable))//避免将图片文件摘取出重复加载缩略图
                        {
                            tempList.Add(((SFImageInfo)item).Id);
                        }
                    }
                    if (tempList.Count > 0)
                    {
                        this._viewModel.RequestCameraThumbnail(tempList, false);
                    }
                }
                else
                {
                    // An open album is handled by SelectImagesAppend, and the album-grid code
                    // below is skipped.
                    if (this._viewModel.IsAlbumDetailPicture)
                    {
                        SelectImagesAppend();
                        return;
                    }

                    FrameworkElement fe_super = VisualTreeHelper.GetParent(this.albumPhotoList) as FrameworkElement;
                    List<object> vItems = ListBoxHelper.GetVisibleItemsFromListbox(this.albumPhotoList, fe_super);
                    foreach (object item in vItems)
                    {
                        // Albums with no images are skipped; no cover request is made for them.
                        if (item is SFImageAlbumInfo && (
                                (SFImageAlbumInfo)item).imageInfos.Count > 0)
                        {
                            var firstImage = ((SFImageAlbumInfo)item).imageInfos.FirstOrDefault();
                            if (firstImage != null)
                            {
                                // Example: an album whose first image has no thumbnail and is
                                // enabled adds that image's id to the request. If the image
                                // already has a thumbnail, or is disabled, its thumbnail (which
                                // may be null) and orientation are copied to the album cover
                                // instead.
                                if (firstImage.Thumbnail == null && !firstImage.IsDisable)
                                {
                                    tempList.Add(firstImage.Id);
                                }
                                else
                                {
                                    //图片已经被加载过信息， 显示到相簿界面
                                    ((SFImageAlbumInfo)item).Thumbnail = firstImage.Thumbnail;
                                    ((SFImageAlbumInfo)item).Orientation = firstImage.Orientation;
                                }
                            }
                        }
                    }
                    if (tempList.Count > 0)
                    {
                        this._viewModel.RequestAlbumPhoto(tempList);
                    }
                }
            }
            catch (System.Exception)
            {
            }


        }
        /// <summary>
        /// 选中项的个数等
        /// </summary>
        /// <returns></returns>
        public List<int> GetItemCount()
        {
            return _viewModel.ItemCounts;
        }

        /// <summary>
        /// 获取选中项
        /// </summary>
        /// <returns></returns>
        private List<BaseModel> GetSelectedList()
        {
            List<BaseModel> selectedImages = new List<BaseModel>();
            if (this.tabControl.SelectedItem == allPhotoTabItem)
            {
                foreach (SFImageInfo item in _viewModel.SelectedAllImages)
                {
                    selectedImages.Add(item as BaseModel);
                }
            }
            else if (this.tabControl.SelectedItem == cameraPhotoTabItem)
            {
                foreach (SFImageInfo item in _viewModel.SelectedCameraImages)
                {
                    selectedImages.Add(item as BaseModel);
                }
            }
            else if (this.tabControl.SelectedItem == AlbumPhotoTabItem)
            {
                if (this.albumPhotoList.Visibility != Visibility.Visible)
                {
                    foreach (SFImageInfo item in _viewModel.SelectedImagesInCurrentAlbum)
                    {
                        selectedImages.Add(item as BaseModel);
                    }
                }
                else
                {
                    foreach (SFImageAlbumInfo item in _viewModel.SelectedAlbumImages)
                    {
                        selectedImages.Add(item as BaseModel);
                    }
                }

            }
            return selectedImages;
        }

        /// <summary>
        /// The four Loaded handlers reload only when their list belongs to the active tab and, for
        /// the two album lists, is the one currently visible, so hidden lists never trigger
        /// requests.
        /// </summary>
        private void allPhotoList_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.tabControl.SelectedItem == allPhotoTabItem)
            {
                ReloadView();
            }
        }

        private void cameraPhotoList_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.tabControl.SelectedItem == cameraPhotoTabItem)
            { 
                ReloadView(); 
            }
        }

        private void albumPhotoList_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.tabControl.SelectedItem == AlbumPhotoTabItem)
            {
                if (this.albumPhotoList.Visibility == Visibility.Visible)
                {
                    ReloadView();
                }

            }
        }

        private void albumPhotoDetailList_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.tabControl.SelectedItem == AlbumPhotoTabItem)
            {
                if (this.albumPhotoDetailList.Visibility == Visibility.Visible)
                {
                    ReloadView();
                }
            }
        }

        /// <summary>
        /// Removes albums with no images under _countLocker. After a removal i is stepped back so
        /// the item that moved into slot i is also checked: counts [0, 0, 3] remove index 0,
        /// recheck index 0 and remove it, then keep the remaining album.
        /// </summary>
        private void RemoveEmptyAlbums()
        {
            lock (_countLocker)
            {
                for (int i = 0; i < this._viewModel.AllAlbumPhotoInfos.Count; i++)
                {
                    if (this._viewModel.AllAlbumPhotoInfos[i].imageInfos.Count <= 0)
                    {
                        this._viewModel.AllAlbumPhotoInfos.Remove(this._viewModel.AllAlbumPhotoInfos[i]);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// The host shows the control itself as the plugin's view.
        /// </summary>
        public FrameworkElement GetPluginView()
        {
            return this;
        }

        /// <summary>
        /// Used by this view to send the host the image count and a request to switch to the
        /// unconnected tab.
        /// </summary>
        public event NotifyPluginInfo NotifyCurPluginInfo;

        public void Dispose()
        {
        }
        /// <summary>
        /// 获取当前视图
        /// </summary>
        private SFListView GetCurrentListView()
        {
            if (this.tabControl.SelectedItem == cameraPhotoTabItem)
            {
                return this.cameraPhotoList;
            }
            else if (this.tabControl.SelectedItem == allPhotoTabItem)
            {
                return this.allPhotoList;
            }
            else if (this.albumPhotoList.Visibility == Visibility.Visible)
            {
                return this.albumPhotoList;
            }
            return this.albumPhotoDetailList;
        }

        /// <summary>
        /// Clears the selected items on the list control of the current view.
        /// </summary>
        private void ClearSelection()
        {
            this.GetCurrentListView().SelectedItems.Clear();
        }

        private void ResetSelection()
        {
            ClearSelection();
        }

        #region Right Menu
        /// <summary>
        /// Looked up from resources on every access; SetupContextMenu clears and refills its items
        /// each time the menu is needed.
        /// </summary>
        public ContextMenu PictureContextMenu
        {
            get
            {
                return FindResource("PictureContextMenu") as ContextMenu;
            }
        }

        /// <summary>
        /// Resource that SetupContextMenu passes to MenuHelper to set up the paste entry when
        /// nothing is selected.
        /// </summary>
        private ContextMenu GetNewContextMenu()
        {
            return this.FindResource("EmplyRightMenu") as ContextMenu;
        }

        /// <summary>
        /// In the album grid, Open acts like a double-click and opens the selected album (a null
        /// event skips its click-source check). Elsewhere it opens a preview for the selected image
        /// unless that image is disabled, then clears the selection.
        /// </summary>
        private void OpenMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this._viewModel.SelectedItem == null)
                {
                    return;
                }

                if (this.tabControl.SelectedItem == AlbumPhotoTabItem
                    && this.albumPhotoList.Visibility == Visibility.Visible)
                {
                    albumPhotoList_MouseDoubleClick(null, null);
                }
                else //相片页面
                {
                    if (((SFImageInfo)(this._viewModel.SelectedItem)).IsDisable)
                    {
                        return;
                    }
                    this.previewImageView = new SFPreviewImageView();
                    this.previewImageView.DisplayPreviewImageView(SFModelType.PictureType, this._viewModel);

                    ClearSelection();
                }
            }
            catch (Exception error)
            {
                Log.Message("OpenMenuItem_Click:" + error.Message);
            }
        }
        #endregion

        #region key evetn
        /// <summary>
        /// Keys are handled only while WPFVisualTreeHelper.MainPhotoView has exactly one child.
        /// Enter first ends an album rename if one is in progress; Ctrl shortcuts check only the
        /// left Ctrl key.
        /// </summary>
        private void main_photoView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (WPFVisualTreeHelper.MainPhotoView.Children.Count == 1)
            {
                if (e.Key == Key.Return) //回车
                {
                    if (this._viewModel.SelectedAlbum != null && this._viewModel.SelectedAlbum.IsEditing)
                    {
                        this._viewModel.SelectedAlbum.IsEditing = false;
                        return;
                    }
                    OpenMenuItem_Click(null, null);
                }
                if (e.Key == Key.Delete) //删除
                {
                    DeleteMenuItem_Click(null, null);
                    e.Handled = true;
                }
                if (e.Key == Key.V && Keyboard.IsKeyDown(Key.LeftCtrl))
                {
                    // A null target means the FromWin folder could not be created, so the paste is
                    // abandoned. GetPasteTargetDir is evaluated here and again inside
                    // CopyFileToDeviceFromClipboard.
                    string targetDir = GetPasteTargetDir();
                    if (targetDir == null)
                    {
                        return;
                    }
                    ClearSelection();
                    CopyFileToDeviceFromClipboard();
                }
                // Ctrl+C exports the selection to a local folder chosen in a dialog, rather than
                // copying to the clipboard.
                if (e.Key == Key.C && Keyboard.IsKeyDown(Key.LeftCtrl))
                {
                    ExportMenuItem_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Device folder that pasted or dropped files go to. All photos and virtual albums use the
        /// FromWin folder, the camera tab uses the camera folder, and a real album uses its own
        /// path with a trailing "/". Returns null only when the FromWin folder had to be created
        /// and creation failed.
        /// </summary>
        private string GetPasteTargetDir()
        {
            if (this.tabControl.SelectedItem == allPhotoTabItem)
            {
                return DevicePaths.FromWinDir;
            }
            else if (this.tabControl.SelectedItem == cameraPhotoTabItem)
            {
                return DevicePaths.CameraDir;
            }
            else
            {
                if (this.albumPhotoList.Visibility != Visibility.Visible)
                {
                    if (this._viewModel.SelectedAlbum.IsVirtualAlbum)
                    {
                        return DevicePaths.FromWinDir;
                    }
                    else
                    {
                        return this._viewModel.SelectedAlbum.Path + "/";
                    }
                }
                else //相簿页
                {
                    // In the album grid, the FromWin folder that pastes go to is created on the
                    // device if no album already has that path. A failure aborts the paste.
                    var fromWindow = this._viewModel.AllAlbumPhotoInfos.FirstOrDefault(x => FilePathHelper.PathCompare(x.Path, DevicePaths.FromWinDir));
                    if (fromWindow == null && !PhotoLocalSource.Instance.MkdirOnDevice(SFModelType.PictureType, DevicePaths.PhoneRoot, "FromWin"))
                    {
                        MsgBox.ShowMsg("创建 文件夹 失败!", null);
                        return null;
                    }
                    return DevicePaths.FromWinDir;
                }
            }
        }

        /// <summary>
        /// Runs the prompt on the UI thread and returns the user's choice to ShutdownGuard.
        /// Confirming returns true; confirming with the checkbox also stores the
        /// WIFI_FILESIZE_NOTIP setting as TRUE. Any other answer returns false.
        /// </summary>
        private bool ShowMsg()
        {
            return this.Dispatcher.Invoke(() =>
            {
                string title = System.Windows.Application.Current.Resources["It is recommended to use the usb cable to connect"] as string;
                string message = System.Windows.Application.Current.Resources["The file size is too big"] as string;
                string continueText = System.Windows.Application.Current.Resources["Continue To Use Wifi"] as string;
                string notRemindText = System.Windows.Application.Current.Resources["Do not remind again"] as string;
                CheckboxMsgUserDecision decision = SFMessageCheckBoxEx.Show(title, message, continueText, notRemindText);
                if (decision == CheckboxMsgUserDecision.CheckBoxOK)
                {
                    return true;
                }
                if (decision == CheckboxMsgUserDecision.CheckBoxRightTopOk)
                {
                    SFAppSettings.UpdateGeneralSetting(SFAppSettingKeys.WIFI_FILESIZE_NOTIP.ToString(), SFAppSettingValues.TRUE.ToString());
                    return true;
                }
                return false;
            });
        }

        #endregion


        /// <summary>
        /// The four selection handlers act only when the selection reaches exactly one item or the
        /// whole list. With 40 camera photos, selecting the first updates the drag adorner,
        /// selections of 2 to 39 do nothing, and selecting all 40 updates the adorner and sends the
        /// status counts. Other counts are refreshed in tabControl_MouseLeftButtonUp.
        /// </summary>
        private void _SelectedImages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_viewModel.SelectedCameraImages.Count == 1 || _viewModel.SelectedCameraImages.Count == _viewModel.CameraPhotoInfos.Count)
            {
                List<BaseModel> selects = GetSelectedList();
                adornerView.ChangedMovingItems(selects, SFModelType.PictureType);
                if (_viewModel.SelectedCameraImages.Count == _viewModel.CameraPhotoInfos.Count)
                {
                    Messenger.Default.Send<List<int>>(_viewModel.ItemCounts, "StatusInfo");
                }
            }
        }


        private void _SelectedAllImages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_viewModel.SelectedAllImages.Count == 1 || _viewModel.SelectedAllImages.Count == _viewModel.AllPhotoInfos.Count)
            {
                List<BaseModel> selects = GetSelectedList();
                adornerView.ChangedMovingItems(selects, SFModelType.PictureType);
                if (_viewModel.SelectedAllImages.Count == _viewModel.AllPhotoInfos.Count)
                {
                    Messenger.Default.Send<List<int>>(_viewModel.ItemCounts, "StatusInfo");
                }
            }
        }

        private void _SelectedAlbumImages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_viewModel.SelectedAlbumImages.Count == 1 || _viewModel.SelectedAlbumImages.Count == _viewModel.AllAlbumPhotoInfos.Count)
            {
                List<BaseModel> selects = GetSelectedList();
                adornerView.ChangedMovingItems(selects, SFModelType.PictureType);
                if (_viewModel.SelectedAlbumImages.Count == _viewModel.AllAlbumPhotoInfos.Count)
                {
                    Messenger.Default.Send<List<int>>(_viewModel.ItemCounts, "StatusInfo");
                }
            }
        }

        /// <summary>
        /// Compares against PictureInfosWithSelectedAlbum, the image list of the album opened in
        /// the detail view.
        /// </summary>
        private void _SelectedImagesInCurrentAlbum_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_viewModel.SelectedImagesInCurrentAlbum.Count == 1 || _viewModel.SelectedImagesInCurrentAlbum.Count == _viewModel.PictureInfosWithSelectedAlbum.Count)
            {
                List<BaseModel> selects = GetSelectedList();
                adornerView.ChangedMovingItems(selects, SFModelType.PictureType);
                if (_viewModel.SelectedImagesInCurrentAlbum.Count == _viewModel.PictureInfosWithSelectedAlbum.Count)
                {
                    Messenger.Default.Send<List<int>>(_viewModel.ItemCounts, "StatusInfo");
                }
            }
        }
        #region Drag&Drop
        /// <summary>
        /// Lets the shared helper decide the allowed drop effect for picture files.
        /// </summary>
        private void MediaView_DragEnter(object sender, DragEventArgs e)
        {
            DragAndDropHelper.DragEnter(e, this, SFModelType.PictureType);
        }

        /// <summary>
        /// The target folder is resolved before the drop, and a failed FromWin creation cancels it.
        /// A copy drop clears the current selection first.
        /// </summary>
        private void MediaView_Drop(object sender, DragEventArgs e)
        {
            string path = GetPasteTargetDir();
            if (path == null)
            {
                return;
            }
            if (e.Effects == DragDropEffects.Copy)
            {
                ClearSelection();
            }
            DragAndDropHelper.Drop(e, this, path, SFModelType.PictureType);
        }

        private void MediaView_DragOver(object sender, DragEventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Prepares a possible drag on mouse down. A double-click is ignored so a drag doesn't
        /// start twice, and the star image keeps its own click. The name of the clicked album or
        /// image is stored in ShutdownGuard.SyncRoot.
        /// </summary>
        private void VideoView_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount > 1)//避免双击事件触发两次拖拽
            {
                return;
            }
            DragAndDropHelper.ClearDragData();

            if (sender is ListView)
            {
                if (e.OriginalSource is System.Windows.Controls.Image && ((System.Windows.Controls.Image)e.OriginalSource).Name == "star")
                {
                    return;
                }


                ListViewItem item = ItemsControl.ContainerFromElement((ListView)sender, e.OriginalSource as DependencyObject) as ListViewItem;
                if (item != null)
                {
                    if (this.tabControl.SelectedItem == AlbumPhotoTabItem && !this._viewModel.IsAlbumDetailPicture)
                    {
                        SFImageAlbumInfo selectedAlbumInfo = item.DataContext as SFImageAlbumInfo;
                        if (selectedAlbumInfo != null)
                        {
                            ShutdownGuard.SyncRoot = selectedAlbumInfo.Name;
                            if (selectedAlbumInfo.IsEditing)
                            {
                                return;
                            }
                            // A left click on the name text of the only selected album starts a
                            // rename, but only for a non-virtual album and while no sync is
                            // running.
                            if (e.LeftButton == MouseButtonState.Pressed &&
                                e.OriginalSource is System.Windows.Controls.TextBlock
                                && this._viewModel.SelectedAlbumImages != null
                                && this._viewModel.SelectedAlbumImages.Count == 1
                                && !this._viewModel.SelectedAlbumImages[0].IsVirtualAlbum
                                && !SyncClient.Instance.IsInSyncing)
                            {
                                this._viewModel.SelectedAlbumImages[0].IsEditing = true;
                            }
                        }
                    }
                    else
                    {
                        SFImageInfo selectedImageInfo = item.DataContext as SFImageInfo;
                        if (selectedImageInfo != null)
                        {
                            ShutdownGuard.SyncRoot = selectedImageInfo.Name;
                        }
                    }

                    // Marking the event handled on an already selected item keeps a
                    // multi-selection intact, so the whole selection can be dragged.
                    if (item.IsSelected)
                    {
                        e.Handled = true;
                    }

                    //选中才进行拖拽
                    DragAndDropHelper.bIsDraging = true;
                }

            }
        }

        /// <summary>
        /// A drag starts only after a mouse-down on an item set bIsDraging and while the left
        /// button is held. Toggle buttons are ignored, and the dragged set is the whole current
        /// selection with the hovered item as the anchor model.
        /// </summary>
        private void VideoView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!DragAndDropHelper.bIsDraging)
            {
                return;
            }
            if (e.LeftButton != MouseButtonState.Pressed) //只有鼠标左键是点击状态才拖拽
            {
                return;
            }

            if (e.OriginalSource is System.Windows.Controls.Primitives.ToggleButton)
            {
                return;
            }
            ListViewItem item = ItemsControl.ContainerFromElement((ListView)sender, e.OriginalSource as DependencyObject) as ListViewItem;
            BaseModel model = new BaseModel();
            if (item != null)
            {
                model = item.DataContext as BaseModel;
            }
            if (model != null && model.Path != null)
            {
                DragAndDropHelper.InitDragAndDropInfoWhenCopyFromDevice(e, this.GetSelectedList(), gridAdorner, model);
            }
        }

        /// <summary>
        /// SelectionChanged also bubbles up from the ListViews inside the tabs, so only events
        /// whose source is the TabControl itself are handled. The toolbar is reset, per-tab
        /// controls and grouping are applied, and focus is set at Render priority so the list
        /// exists first; thumbnails are then reloaded.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isFinishLoaded == false)
            {
                return;
            }
            if (e.Source is System.Windows.Controls.TabControl)
            {
                this.photoNavView.Visibility = Visibility.Visible;
                this.backBtn.Visibility = Visibility.Collapsed;
                this.bdAlbumName.Visibility = Visibility.Collapsed;
                this.btnNew.Visibility = Visibility.Collapsed;
                this.btnSyncSetting.Visibility = Visibility.Visible;
                if (((Selector)sender).SelectedItem == allPhotoTabItem)
                {
                    photoNavView_SelectedChangedEvent();
                    this._viewModel.SelectedTabItemName = "AllPictures";
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.allPhotoList.Focus();
                    }), System.Windows.Threading.DispatcherPriority.Render);
                }
                else if (((Selector)sender).SelectedItem == cameraPhotoTabItem)
                {
                    photoNavView_SelectedChangedEvent();
                    this._viewModel.SelectedTabItemName = "CameraPhotos";
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.cameraPhotoList.Focus();
                    }), System.Windows.Threading.DispatcherPriority.Render);
                }
                else if (((Selector)sender).SelectedItem == AlbumPhotoTabItem)
                {
                    this._viewModel.SelectedTabItemName = "AlbumPhotos";
                    if (this.albumPhotoList.Visibility == Visibility.Visible)
                    {
                        this.photoNavView.Visibility = Visibility.Collapsed;
                        btnNew.Visibility = Visibility.Visible;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.albumPhotoList.Focus();
                        }), System.Windows.Threading.DispatcherPriority.Render);
                    }
                    else
                    {
                        photoNavView_SelectedChangedEvent();
                        this.backBtn.Visibility = Visibility.Visible;
                        this.bdAlbumName.Visibility = Visibility.Visible;
                        // Re-entering the tab while an album is open shows the full album name;
                        // the double-click path shows a shortened one.
                        this.txtAlbumName.Text = _viewModel.SelectedAlbum.Name;
                        this.btnSyncSetting.Visibility = Visibility.Collapsed;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.albumPhotoDetailList.Focus();
                        }), System.Windows.Threading.DispatcherPriority.Render);
                    }
                }
                SetFocusToView();
                ReloadView();
            }
        }

        #region 删除
        /// <summary>
        /// Deleting is blocked while sync runs. Selected albums are expanded into their images; an
        /// empty album is removed from the list directly. Example: album A (3 images) plus one of
        /// those images gives 4 entries, reduced to 3 by Distinct before DeleteMultipleCommand runs
        /// as the current session.
        /// </summary>
        private void DeleteMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (SyncClient.Instance.IsInSyncing)
            {
                return;
            }

            List<BaseModel> selectedImages = GetSelectedList();
            if (selectedImages != null && selectedImages.Count > 0)
            {
                List<BaseModel> list = new List<BaseModel>();
                for (int i = 0; i < selectedImages.Count; i++)
                {
                    if (selectedImages[i].IsDirectory)
                    {
                        SFImageAlbumInfo item = selectedImages[i] as SFImageAlbumInfo;
                        if (item != null)
                        {
                            if (item.imageInfos.Count > 0)
                            {
                                list.AddRange(item.imageInfos.ToList<SFImageInfo>());
                            }
                            else
                            {
                                this._viewModel.AllAlbumPhotoInfos.Remove(item);
                            }
                        }
                    }
                    else
                    {
                        list.Add(selectedImages[i]);
                    }
                }
                list = list.Distinct().ToList();
                DeleteMultipleCommand deleteCommand = new DeleteMultipleCommand(list);
                ShutdownGuard.Instance.SetSession(deleteCommand);
                deleteCommand.Start();
            }
        }
        /// <summary>
        /// Runs when the "deleteSelectedItemFromUI" message arrives with the items that were
        /// deleted, removes each from the view model and refreshes the status counts.
        /// </summary>
        private void deleteItemsEvent(List<BaseModel> delList)
        {
            Log.Message("Delete Photo Info called: PhotoView_deleteItemsEvent");
            foreach (BaseModel item in delList)
            {
                this._viewModel.DeletedPhotoInfo(item);
            }

            Messenger.Default.Send<List<int>>(this.GetItemCount(), "StatusInfo");
        }

        private void OnDeleteSelectedItemFromUI(List<BaseModel> delList)
        {
            deleteItemsEvent(delList);
        }
        #endregion
        #region 导出到本地
        /// <summary>
        /// Exports the selection to a folder picked in a dialog that opens on the desktop. Nothing
        /// happens with an empty selection or a cancelled dialog.
        /// </summary>
        private void ExportMenuItem_Click(object sender, RoutedEventArgs e)
        {
            List<BaseModel> selectedImages = GetSelectedList();
            if (selectedImages != null && selectedImages.Count > 0)
            {
                CommonOpenFileDialog dialogFile = new CommonOpenFileDialog();
                dialogFile.IsFolderPicker = true;
                dialogFile.DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (dialogFile.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    String targetDir = dialogFile.FileName;
                    new LocalFileExportTask(selectedImages, targetDir, SFModelType.PictureType).Start();
                }
            }
        }

        /// <summary>
        /// Callback from _dragAndDropHandler when album-grid items are dropped onto a folder. The
        /// selection is read at drop time on the UI thread.
        /// </summary>
        private void ExportSelectedToFolder(string targetDir)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                new LocalFileExportTask(GetSelectedList(), targetDir, SFModelType.PictureType).Start();
            });
        }
        #endregion
        #region 复制粘贴
        /// <summary>
        /// Wired to the MenuImport entry; the upload task becomes the current session, so closing
        /// the window cancels it.
        /// </summary>
        private void CopyMenuItem_Click(object sender, RoutedEventArgs e)
        {
            List<BaseModel> selectedImages = GetSelectedList();
            if (selectedImages != null && selectedImages.Count > 0)
            {
                FileUploadTask exportTask = new FileUploadTask(selectedImages);
                ShutdownGuard.Instance.SetSession(exportTask);
                exportTask.Start();
            }
        }
        #endregion

        #region 粘贴
        private void PasteMenuItem_Click(object sender, RoutedEventArgs e)
        {
            CopyFileToDeviceFromClipboard();
        }

        /// <summary>
        /// Imports files from the clipboard into the device folder chosen by GetPasteTargetDir.
        /// Nothing is imported when that folder is null or the clipboard has no matching files.
        /// </summary>
        private void CopyFileToDeviceFromClipboard()
        {
            string targetDir = GetPasteTargetDir();
            if (targetDir == null)
            {
                return;
            }
            ClearSelection();

            Log.Message("CopyFileToDeviceFromClipboard : " + targetDir);

            var files = FileSyncHelper.GetClipboardFiles(SFModelType.PictureType);
            if (files != null && files.Count > 0)
            {
                new LocalFileImportTask(SFModelType.PictureType, targetDir, files.ToArray()).Start();
            }
        }
        #endregion

        /// <summary>
        /// A running auto sync with the phone connected keeps the bar; in every other case a
        /// visible bar is closed.
        /// </summary>
        private void groupByChangedTimer_Tick(object sender, System.EventArgs e)
        {
            if (SyncClient.Instance.IsInSyncing
                && SyncClient.Instance.IsPhoneConnected()
                && SyncClient.Instance.GetAutoSync())
            {
                return;
            }
            if ((progressBar.Visibility == Visibility.Visible))
            {
                CloseProgressBar();
                return;
            }
        }

        /// <summary>
        /// Asks for confirmation using the phone's name; the OK and Cancel labels map to Yes and
        /// No. On Yes, auto sync is switched off before the running sync is cancelled.
        /// </summary>
        private void CancelSync(object sender, RoutedEventArgs e)
        {
            string message = string.Format(System.Windows.Application.Current.Resources["CancelSyncConfirmContet"] as string,
                SyncClient.Instance.GetPhoneName());
            if (SFMessageBoxEx.Show(System.Windows.Window.GetWindow(this), message,
                System.Windows.Application.Current.Resources["Prompt"] as string,
                MessageBoxButton.YesNo, new List<string> { System.Windows.Application.Current.Resources["OK"] as string, System.Windows.Application.Current.Resources["Cancel"] as string },
                MessageBoxImage.None, WindowStartupLocation.CenterOwner) == MessageBoxResult.Yes)
            {
                Log.Message("User cancel sync.");
                SyncClient.Instance.SetSyncSetting(new SyncSetting { IsAutoSync = false });
                SyncClient.Instance.CancelFileSync();
                this._viewModel.IsInSyncing = false;
            }
        }

        private void SyncSetting_Click(object sender, RoutedEventArgs e)
        {
            SyncClient.Instance.OpenSyncSettingWindow();
        }

        /// <summary>
        /// The same button opens sync settings when a phone is connected, and otherwise asks the
        /// host to show the unconnected tab.
        /// </summary>
        private void BtnConnectDevice_Click(object sender, RoutedEventArgs e)
        {
            if (this.isPhoneConnected)
            {
                SyncClient.Instance.OpenSyncSettingWindow();
                return;
            }
            NotifyCurPluginInfo?.Invoke(PluginInfoTypeEnum.SelectUnconnectTab, null);
        }

        /// <summary>
        /// The progress bar, its text and its close button replace the status bar text while sync
        /// runs.
        /// </summary>
        private void showProgressBar(int currentValue, int totalValue)
        {
            this.progressBar.Value = currentValue;
            this.progressBar.Maximum = totalValue;
            this.progressBar.Visibility = Visibility.Visible;
            this.txtSyncProgressStatuText.Visibility = Visibility.Visible;
            this.progressBarClose.Visibility = Visibility.Visible;
            this.statusBarInfo.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Value and Maximum are both reset to 0 and the status bar text comes back.
        /// </summary>
        private void CloseProgressBar()
        {
            this.progressBar.Value = 0;
            this.progressBar.Maximum = 0;
            this.txtSyncProgressStatuText.Visibility = Visibility.Collapsed;
            this.progressBar.Visibility = Visibility.Collapsed;
            this.progressBarClose.Visibility = Visibility.Collapsed;
            this.statusBarInfo.Visibility = Visibility.Visible;
        }

        #region 上下文菜单
        private void ListView_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            SetupContextMenu();
        }

        /// <summary>
        /// Rebuilds PictureContextMenu from the current selection. isVirtualSameAlbum is true only
        /// inside an opened virtual album, so the menu builder can adjust its items. When nothing
        /// is selected, the paste entry is set up on the empty-area menu instead.
        /// </summary>
        private void SetupContextMenu()
        {
            PictureContextMenu.Items.Clear();
            IRightMenuClick irc = new RightMenuClick();
            bool isVirtualSameAlbum = false;
            if (this._viewModel.SelectedAlbum != null && this._viewModel.SelectedAlbum.IsVirtualAlbum && this._viewModel.IsAlbumDetailPicture)
            {
                isVirtualSameAlbum = true;
            }
            if (irc != null)
            {
                irc.AddMenuItem(PictureContextMenu, SideBarViewType.Photo, this.GetSelectedList(), isVirtualSameAlbum);
            }
            RegisterDataChangedMenu(PictureContextMenu);
            if (GetSelectedList().Count == 0)
            {
                IxdaLia.Album.ContextMenus.MenuHelper.SetupPasteItemWithModelType(SFModelType.PictureType, GetNewContextMenu());
            }
        }

        /// <summary>
        /// Attaches handlers by each item's Tag, which must be a MenuType; untagged items and
        /// non-MenuItem entries are skipped.
        /// </summary>
        private void RegisterDataChangedMenu(ContextMenu contextMenu)
        {

            foreach (var item in contextMenu.Items)
            {
                if (item is MenuItem)
                {
                    MenuItem menu = item as MenuItem;
                    if (menu.Tag != null)
                    {
                        switch ((MenuType)menu.Tag)
                        {
                            case MenuType.MenuOpen:
                                menu.Click += OpenMenuItem_Click;
                                break;
                            case MenuType.ExportMenu:
                                menu.Click += ExportMenuItem_Click;
                                break;
                            case MenuType.MenuDelete:
                                menu.Click += DeleteMenuItem_Click;
                                break;
                            case MenuType.MenuImport:
                                menu.Click += CopyMenuItem_Click;
                                break;
                            default:
                                break;
                        }
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// Opens the selected album. A real double-click counts only on an image or border, while a
        /// null event (from OpenMenuItem_Click) skips that check. The recycle bin opens its own
        /// view. Any other album switches to the detail list, which is then scrolled to the top.
        /// </summary>
        private void albumPhotoList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this._viewModel.SelectedAlbum == null)
            {
                return;
            }
            if (e != null && !(e.OriginalSource is System.Windows.Controls.Image || e.OriginalSource is Border))
            {
                return;
            }
            if (this._viewModel.SelectedAlbum.OrderIndex == AlbumHelper.RECYCLEBIN)
            {
                this.OpenRecyclBin();
            }
            else
            {
                this.albumPhotoList.Visibility = Visibility.Hidden;
                this.albumPhotoDetailList.Visibility = Visibility.Visible;
                photoNavView.Visibility = Visibility.Visible;
                this.bdAlbumName.Visibility = Visibility.Visible;
                this.txtAlbumName.Text = StringLenHepler.Ins.GetCurrentTextDisplay(this._viewModel.SelectedAlbum.Name, 290, 16d);
                btnNew.Visibility = Visibility.Collapsed;
                this.backBtn.Visibility = Visibility.Visible;
                this.btnSyncSetting.Visibility = Visibility.Collapsed;

                // The detail source must be set before grouping is applied, so the grouping acts
                // on this album's images.
                SetAlbumPhotoInfosWithSelectedAlbum();
                photoNavView_SelectedChangedEvent();
                this.pnlDir.Visibility = Visibility.Visible;
                if (this._viewModel.SelectedAlbum != null)
                {
                    this.currentDirLabel.Text = this._viewModel.SelectedAlbum.Name;
                }

                ReportHelper.OpendirActionRecorder(SFModelType.PictureType);
                if (isScrollChanged)
                {
                    ReloadView();
                }
                // The list's first visual child is expected to be a Decorator wrapping its
                // ScrollViewer; if either is missing the scroll reset is skipped.
                Decorator albumDetailBorder = VisualTreeHelper.GetChild(this.albumPhotoDetailList, 0) as Decorator;
                if (albumDetailBorder != null)
                {
                    ScrollViewer albumDetailContainer = albumDetailBorder.Child as ScrollViewer;
                    if (albumDetailContainer != null)
                    {
                        albumDetailContainer.ScrollToVerticalOffset(0);
                    }
                }
            }
        }

        /// <summary>
        /// Points the detail list at the selected album's image collection and marks detail mode,
        /// which ReloadView and grouping check.
        /// </summary>
        private void SetAlbumPhotoInfosWithSelectedAlbum()
        {
            this._viewModel.PictureInfosWithSelectedAlbum = this._viewModel.SelectedAlbum.imageInfos;
            this._viewModel.IsAlbumDetailPicture = true;
        }

        /// <summary>
        /// Handles the "BackToAlbumsView" message; it goes back only when an album is open.
        /// </summary>
        private void BackToAlbumView(bool obj)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (this.albumPhotoList.Visibility != Visibility.Visible)
                {
                    this.backBtn_Click(null, null);
                }
            }));
        }
        /// <summary>
        /// 返回上层目录主页
        /// </summary>
        private void backBtn_Click(object sender, RoutedEventArgs e)
        {
            this.albumPhotoList.Visibility = Visibility.Visible;
            this.albumPhotoDetailList.Visibility = Visibility.Hidden;
            photoNavView.Visibility = Visibility.Collapsed;
            btnNew.Visibility = Visibility.Visible;
            backBtn.Visibility = Visibility.Collapsed;
            bdAlbumName.Visibility = Visibility.Collapsed;
            this.btnSyncSetting.Visibility = Visibility.Visible;
            ResetSelection();
            this._viewModel.IsAlbumDetailPicture = false;
            this._viewModel.SelectedAlbum = null;
            pnlDir.Visibility = Visibility.Collapsed;
            ReloadView();
            Messenger.Default.Send<List<int>>(this.GetItemCount(), "StatusInfo");
        }

        #region 创建文件夹
        /// <summary>
        /// After CreateNewAlbum, the first album with IsSelected set is selected in the grid by
        /// index; if none is flagged, nothing is selected.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            this._viewModel.CreateNewAlbum();

            var selectedAlbums = this._viewModel.AllAlbumPhotoInfos.Where(x => x.IsSelected).ToList();
            if (selectedAlbums.Count <= 0)
            {
                return;
            }
            int index = this._viewModel.AllAlbumPhotoInfos.IndexOf(selectedAlbums[0]);
            this.albumPhotoList.SelectedIndex = index;
        }
        #endregion

        private void InitPhotoNavView()
        {
            photoNavView.SelectedChangedEvent += photoNavView_SelectedChangedEvent;
        }

        /// <summary>
        /// Applies the grouping picked in photoNavView to the current list: index 0 removes it, 1
        /// groups by week and 2 by month. The camera tab (SelectedIndex 1) and an opened camera
        /// album group by take date. Only the first group description is used, and it is replaced
        /// only when the property differs, so picking the same option again does not regroup.
        /// </summary>
        private void photoNavView_SelectedChangedEvent()
        {
            if (tabControl == null)
            {
                return;
            }
            ListCollectionView sourceView = null;
            try
            {
                // No list or no ItemsSource leaves grouping unchanged; a default view that is not
                // a ListCollectionView throws, and the error is logged.
                if (this.GetCurrentListView() == null || this.GetCurrentListView().ItemsSource == null) return;
                sourceView = (ListCollectionView)CollectionViewSource.GetDefaultView(this.GetCurrentListView().ItemsSource);

                //不分组
                if (photoNavView.SelectedIndex == 0 && sourceView.GroupDescriptions.Count != 0)
                {
                    sourceView.GroupDescriptions.RemoveAt(0);
                }
                //按 周 分
                if (photoNavView.SelectedIndex == 1)
                {
                    string groupByProperty = "ShowWeekDate";
                    if (tabControl.SelectedIndex == 1 || (this._viewModel.SelectedAlbum != null && this._viewModel.IsAlbumDetailPicture && this._viewModel.SelectedAlbum.OrderIndex == AlbumHelper.CAMERAALBUM))
                    {
                        groupByProperty = "TakeDateWeekDate";
                    }

                    if (sourceView.GroupDescriptions.Count == 0 || (sourceView.GroupDescriptions[0] as PropertyGroupDescription).PropertyName != groupByProperty)
                    {
                        PropertyGroupDescription timeGroup = new PropertyGroupDescription(groupByProperty);
                        if (sourceView.GroupDescriptions.Count != 0)
                        {
                            sourceView.GroupDescriptions[0] = timeGroup;
                        }
                        else
                        {
                            sourceView.GroupDescriptions.Add(timeGroup);
                        }

                    }
                }
                //按月分
                if (photoNavView.SelectedIndex == 2)
                {
                    string groupByProperty = "ShowMonthDate";
                    if (tabControl.SelectedIndex == 1 || (this._viewModel.SelectedAlbum != null && this._viewModel.IsAlbumDetailPicture && this._viewModel.SelectedAlbum.OrderIndex == AlbumHelper.CAMERAALBUM))
                    {
                        groupByProperty = "TakeDateMonthDate";
                    }
                    if (sourceView.GroupDescriptions.Count == 0 || (sourceView.GroupDescriptions[0] as PropertyGroupDescription).PropertyName != groupByProperty)
                    {
                        PropertyGroupDescription timeGroup = new PropertyGroupDescription(groupByProperty);
                        if (sourceView.GroupDescriptions.Count != 0)
                        {
                            sourceView.GroupDescriptions[0] = timeGroup;
                        }
                        else
                        {
                            sourceView.GroupDescriptions.Add(timeGroup);
                        }
                    }
                }

                this.GetCurrentListView().Focus();
            }
            catch (System.Exception e)
            {
                Log.Message("PhotoView----PopupBtn_selectedTypeEvent---Error: " + e.Message);
            }
        }

        #region 时间按钮
        /// <summary>
        /// 弹出时间按钮列表
        /// </summary>
        private List<PopupInfo> UpdateSortByTimeViewList()
        {
            List<PopupInfo> popupInfolist = new List<PopupInfo>();
            popupInfolist.Add
                (new PopupInfo
                {
                    Index = 0,
                    Icon = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/album_default.png", UriKind.RelativeOrAbsolute)),
                    Title = System.Windows.Application.Current.Resources["PhotoTabTimeNone"] as string,
                }
                );
            popupInfolist.Add
                (new PopupInfo
                {
                    Index = 1,
                    Icon = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/album_week.png", UriKind.RelativeOrAbsolute)),
                    Title = System.Windows.Application.Current.Resources["PhotoTabTimeWeek"] as string,
                }
                );
            popupInfolist.Add
                (new PopupInfo
                {
                    Index = 2,
                    Icon = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/album_month.png", UriKind.RelativeOrAbsolute)),
                    Title = System.Windows.Application.Current.Resources["PhotoTabTimeMonth"] as string,
                }
                );
            return popupInfolist;
        }
        #endregion

        /// <summary>
        /// The root folder button behaves the same as the back button.
        /// </summary>
        private void rootDirButton_Click(object sender, RoutedEventArgs e)
        {
            backBtn_Click(sender, e);
        }

        /// <summary>
        /// Refreshes the drag adorner and status counts after every click, covering the selection
        /// sizes the CollectionChanged handlers skip.
        /// </summary>
        private void tabControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            List<BaseModel> selects = GetSelectedList();
            adornerView.ChangedMovingItems(selects, SFModelType.PictureType);

            Messenger.Default.Send<List<int>>(this.GetItemCount(), "StatusInfo");
        }

        /// <summary>
        /// Makes the current list focusable before focusing it, so keyboard shortcuts reach it.
        /// </summary>
        private void SetFocusToView()
        {
            this.GetCurrentListView().Focusable = true;
            this.GetCurrentListView().Focus();
        }

        /// <summary>
        /// Detail mode is set before the recycle bin view takes the view model; the work is timed
        /// under the name OpenRecycleBinView.
        /// </summary>
        private void OpenRecyclBin()
        {
            IxdaLia.Infrastructure.Utils.RunWithTimeRecord(() =>
            {
                PhotoRecycleBinView recycleBinView = new PhotoRecycleBinView();
                this._viewModel.IsAlbumDetailPicture = true;
                recycleBinView.LoadViewModel(this._viewModel);
            }, "OpenRecycleBinView");
        }

        /// <summary>
        /// 双击时执行第一个可用的菜单项
        /// </summary>
        private void photoList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            bool isFirst = true;
            SetupContextMenu();
            PictureContextMenu.RaiseEvent(new RoutedEventArgs(ContextMenu.OpenedEvent, PictureContextMenu));
            for (int i = 0; i < PictureContextMenu.Items.Count; i++)
            {
                if (PictureContextMenu.Items[i] is MenuItem)
                {
                    MenuItem menu = PictureContextMenu.Items[i] as MenuItem;
                    if (menu.IsEnabled & isFirst && menu.Visibility == Visibility.Visible)
                    {
                        isFirst = false;
                        menu.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent, menu));
                    }
                }
            }
        }
    }
}
