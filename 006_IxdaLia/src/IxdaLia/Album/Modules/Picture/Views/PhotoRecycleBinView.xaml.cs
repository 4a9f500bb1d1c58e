/*
 * Shows the photos in the recycle bin as a list and lets the user view details of, restore,
 * permanently delete or clear them. LoadViewModel must run before the other handlers, since they
 * all read the PhotoViewModel it stores; it fills the bound list on a background task.
 * Right-clicking rebuilds the context menu from the current selection and attaches click handlers
 * by each item's Tag. Scrolling asks the view model for the images of the visible items, and
 * PhotoRecycleBinView_StatusInfoChanged keeps the count text current. When the bin is empty, or
 * the user goes back, btnBack_Click takes the view out of MainPhotoView and clears Current.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using System.Linq;
using AlbumDeleteCommands;
using DeleteCompletedMenu;
using FileDetailMenu;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Album.ContextMenus;
using IxdaLia.ContextMenus;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.Infrastructure;
using IxdaLia.UICommon;
using IxdaLia.Core.Enum;
using IxdaLia.UICommon.Controls;
using IxdaLia.UICommon.Enums;
using IxdaLia.Modules.Picture.ViewModels;
using RecoveryMenu;
using RecycleBin;
using System.Threading.Tasks;

namespace IxdaLia.Album.Modules.Picture.Views
{
    /// <summary>
    /// Interaction logic for PhotoRecycleBinView.xaml
    /// </summary>
    public partial class PhotoRecycleBinView : UserControl
    {
        #region Member
        /// <summary>
        /// Last constructed instance, set by the constructor and set back to null by btnBack_Click,
        /// so it is null once the view has been left.
        /// </summary>
        public static PhotoRecycleBinView Current;
        private PhotoViewModel _photoViewModel;
        /// <summary>
        /// Collection bound to PhotoListView. Each LoadViewModel call replaces it with a new one
        /// that is filled from a worker thread.
        /// </summary>
        private ObservableCollection<SFImageInfo> _photoInfos;
        /// <summary>
        /// Starts true. It is false only while the left button is held on the scrollbar's "BgThumb"
        /// border, which stops the scroll handler from requesting images mid-drag.
        /// </summary>
        private bool _bIsScrolling = true;

        /// <summary>
        /// FindResource runs on each access and throws if the resource is missing. Every caller
        /// sees the same menu instance from the control's resources.
        /// </summary>
        public ContextMenu PictureContextMenu
        {
            get
            {
                return FindResource("RecycleContextMenu") as ContextMenu;
            }
        }

        private ContextMenu EmptyContextMenu
        {
            get
            {
                return FindResource("EmplyRightMenu") as ContextMenu;
            }
        }

        #endregion
        #region constructor function
        /// <summary>
        /// Besides hooking up its own handlers, the constructor lets the "BackToAlbumsView" message
        /// close this view.
        /// </summary>
        public PhotoRecycleBinView()
        {
            this.InitializeComponent();
            //加载到mainphotoview的按钮通知列表
            WPFVisualTreeHelper.MainPhotoView.Children.Add(this);

            // Drag and drop into the list is handled by DragAndDropHelper as FileType. Drags out
            // of it are started by the preview mouse down/move pair below.
            PhotoListView.DragEnter += this.OnPhotoListViewDragEnter;
            PhotoListView.DragLeave += DragAndDropHelper.DragLeave;
            PhotoListView.DragOver += this.OnPhotoListViewDragOver;
            PhotoListView.Drop += this.OnPhotoListViewDrop;
            PhotoListView.PreviewMouseDown += this.OnListPreviewMouseDown;
            PhotoListView.PreviewMouseMove += this.OnListPreviewMouseMove;
            PhotoListView.PreviewMouseUp += DragAndDropHelper.PreviewMouseUp;
          
            this.MouseLeftButtonUp += PhotoRecycleBinView_MouseLeftButtonUp;
            PhotoListView.SelectionChanged += PhotoListView_SelectionChanged;
            PhotoListView.PreviewMouseRightButtonUp += PhotoListViewControl_PreviewMouseRightButtonUp;
            Messenger.Default.Register<bool>(this, "BackToAlbumsView", ClosedPreviewImageView);

            Current = this;
        }
        #endregion
        #region static function
        private void ClosedPreviewImageView(bool c)
        {
            // Invoke runs WindowBackToAlbum on the UI thread, whichever thread sent the message,
            // because btnBack_Click touches visual tree elements.
            Dispatcher.Invoke(new Action(WindowBackToAlbum));
        }

        private void WindowBackToAlbum()
        {
            btnBack_Click(null, null);
        }

        private void PhotoListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PhotoRecycleBinView_StatusInfoChanged();
        }
        #endregion

        #region public function
        internal void RemoveItem(SFImageInfo item)
        {
            _photoInfos.Remove(item);
        }
        #endregion

        #region Events
        /// <summary>
        /// Shows the recycle bin contents of photoViewModel. The count text is set at once, and the
        /// list itself is filled asynchronously.
        /// </summary>
        internal void LoadViewModel(PhotoViewModel photoViewModel)
        {
            Messenger.Default.Send(false, "StatusBarInfoVisibility");

            // The initial count text is written only when both the bin list and its selection list
            // exist. Otherwise txtPage keeps its previous text.
            if (photoViewModel.RecycleBinPhotoInfos != null && photoViewModel.SelectedImagesInRecycleBin != null)
            {
                txtPage.Text = photoViewModel.RecycleBinPhotoInfos.Count.ToString() + Application.Current.Resources["Nape"];
            }
            _photoViewModel = photoViewModel;
            _photoInfos = new ObservableCollection<SFImageInfo>();
            var lockobj = new object();
            var dataStoreBinding = new Binding()
            {
                Source = _photoInfos,
                IsAsync = true
            };
            PhotoListView.SetBinding(ItemsControl.ItemsSourceProperty, dataStoreBinding);
            // Registering lockobj lets WPF read _photoInfos under the same lock that the worker
            // task holds while adding. Without it, adding from a non-UI thread would throw.
            BindingOperations.EnableCollectionSynchronization(_photoInfos, lockobj);
            // Captured in a local so the task keeps filling this collection even if a later
            // LoadViewModel call replaces _photoInfos.
            var photoInfos = _photoInfos;
            // ToList takes a snapshot on the calling thread, so the task does not enumerate the
            // view model's collection while it changes.
            var sourceInfos = photoViewModel.RecycleBinPhotoInfos?.ToList();
            Task.Run(() =>
            {
                lock (lockobj)
                {
                    foreach (var photoInfo in sourceInfos)
                    {
                        photoInfos.Add(photoInfo);
                    }
                }
            });
        }

        private void PhotoListViewControl_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            PhotoListViewControl_PreviewMouseRightButtonUp();
        }

        /// <summary>
        /// Runs on every right-button release over the list, so the menu always reflects the
        /// selection at that moment.
        /// </summary>
        private void PhotoListViewControl_PreviewMouseRightButtonUp()
        {
            SetRecycleBinContextMenu();
            BindContextMenuItems(PictureContextMenu);
            MenuHelper.SetupPasteItemWithModelType(SFModelType.PictureType, EmptyContextMenu);
        }
        /// <summary>
        /// 设置右键菜单项
        /// </summary>
        private void SetRecycleBinContextMenu()
        {
            // Clearing first means each right-click builds a fresh set of menu items. Handlers
            // from a previous opening therefore stay on discarded items.
            PictureContextMenu.Items.Clear();

            // The detail and delete items get this list at build time. Later selection changes do
            // not reach them until the next right-click.
            List<BaseModel> selectedItems = GetSelectedItems();

            PictureContextMenu.Items.Add(new FileDetailMenuItem(selectedItems));

            PictureContextMenu.Items.Add(new Separator());

            //向右键菜单对象添加新的菜单项（清理被选中图片）
            PictureContextMenu.Items.Add(new DeleteCompletedMenuItem(selectedItems));

            PictureContextMenu.Items.Add(new RecoveryMenuItem());
        }

        /// <summary>
        /// Attaches a Click handler to each MenuItem according to its Tag. Separators are skipped,
        /// and the first MenuItem with no Tag ends the loop, so items after it get no handler.
        /// </summary>
        private void BindContextMenuItems(ContextMenu contextMenu)
        {
            foreach (object item in contextMenu.Items)
            {
                var menuItem = item as MenuItem;
                if (menuItem == null)
                {
                    continue;
                }
                if (menuItem.Tag == null)
                {
                    return;
                }
                // Tag must hold a MenuType value or this cast throws. MenuRestore restores;
                // MenuDelete deletes for good.
                switch ((MenuType)menuItem.Tag)
                {
                    case MenuType.ViewDetail:
                        menuItem.Click += ViewDetailMenu_Click;
                        break;
                    case MenuType.MenuRestore:
                        menuItem.Click += RestoreMenu_Click;
                        break;
                    case MenuType.MenuDelete:
                        menuItem.Click += DeleteCompletedMenu_Click;
                        break;
                }
            }
        }

        private void ViewDetailMenu_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            // Shows details only for the first selected image. It relies on at least one image
            // being selected when the menu is used.
            AlbumHeaderWindow.ShowImageDetails(Application.Current.MainWindow, _photoViewModel.SelectedImagesInRecycleBin[0]);
        }

        private void RestoreMenu_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            // The status text is refreshed right after Start, not when the restore task finishes.
            new RestoreRecycleBinTask(GetSelectedItems()).Start();
            PhotoRecycleBinView_StatusInfoChanged();
        }

        private void DeleteCompletedMenu_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            // Both the dialog title and the content are formatted with the number of selected
            // images, e.g. 3 selected puts "3" into each format string.
            var info = string.Format(Application.Current.Resources["DeleteCompletedTitleFormat"] as string, _photoViewModel.SelectedImagesInRecycleBin.Count().ToString());
            var content = string.Format(string.Format(Application.Current.Resources["DeleteCompletedContentFormat"] as string, _photoViewModel.SelectedImagesInRecycleBin.Count().ToString()));
            var buttonTexts = new List<string>() { Application.Current.Resources["DeleteCompletedButtonText"] as string, Application.Current.Resources["Cancel"] as string };
            var result = SFMessageBoxEx.Show(Application.Current.MainWindow, info, content, MessageBoxButton.OKCancel, buttonTexts, MessageBoxImage.None);
            // The selection is read after the dialog closes, so it is the selection at
            // confirmation time that gets deleted.
            List<BaseModel> selitem = GetSelectedItems();
            // Deletion happens only when the user confirms. Cancel or closing the dialog leaves
            // the bin unchanged.
            if (result == MessageBoxResult.OK)
            {
                AlbumDeleteCommand clear = new AlbumDeleteCommand(selitem);
                clear.Start();
                PhotoRecycleBinView_StatusInfoChanged();
            }
        }

        private void OnPhotoListViewDrop(object sender, DragEventArgs e)
        {
            DragAndDropHelper.Drop(e, this, string.Empty, SFModelType.FileType);
        }

        private void OnPhotoListViewDragOver(object sender, DragEventArgs e)
        {
            DragAndDropHelper.DragOver(this, e, SFModelType.FileType);
        }

        private void OnPhotoListViewDragEnter(object sender, DragEventArgs e)
        {
            DragAndDropHelper.DragEnter(e, this, SFModelType.FileType);
        }

        /// <summary>
        /// On any left-button release, passes the current selection to adornerView as picture items
        /// and broadcasts the view model's item counts on "StatusInfo".
        /// </summary>
        private void PhotoRecycleBinView_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            List<BaseModel> selectedItems = GetSelectedItems();

            adornerView.ChangedMovingItems(selectedItems, SFModelType.PictureType);
            Messenger.Default.Send(_photoViewModel.ItemCounts, "StatusInfo");

        }

        private void OnListPreviewMouseMove(object sender, MouseEventArgs e)
        {
            // A drag can begin only after OnListPreviewMouseDown has set bIsDraging on a list item
            // and while the left button is still down.
            if (DragAndDropHelper.bIsDraging == false)
            {
                return;
            }

            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }
            // Presses on a ToggleButton inside an item are left to that button and never start a
            // drag.
            if (e.OriginalSource is ToggleButton) return;
            var listViewItem = (sender as ListView).ContainerFromElement(e.OriginalSource as DependencyObject) as ListViewItem;
            // If the pointer is not over an item container, draggedItem stays this new BaseModel,
            // and the Path check below decides whether a drag starts.
            BaseModel draggedItem = new BaseModel();
            if (listViewItem != null)
            {
                draggedItem = listViewItem.DataContext as BaseModel;
            }
       
        
            if (draggedItem != null && draggedItem.Path != null)
            {
                DragAndDropHelper.InitDragAndDropInfoWhenCopyFromDevice(e, GetSelectedItems(), this.gridAdorner, draggedItem);
            }

            // The adorner grid is collapsed after every qualifying move, whether or not a drag was
            // started.
            this.gridAdorner.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Copies the view model's selected recycle bin images into a new list. The foreach casts
        /// each element to SFImageInfo, so other element types would throw.
        /// </summary>
        private List<BaseModel> GetSelectedItems()
        {
            List<BaseModel> movingItems = new List<BaseModel>();

            foreach (SFImageInfo item in _photoViewModel.SelectedImagesInRecycleBin)
            {
                movingItems.Add(item as BaseModel);
            }
            return movingItems;
        }

        /// <summary>
        /// PhotoListView鼠标按钮按下事件处理
        /// 用于拖拽操作的判断处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnListPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Double clicks are left for PhotoListView_MouseDoubleClick and do not reset drag
            // data.
            if (e.ClickCount > 1) return;
            DragAndDropHelper.ClearDragData();

            if (!(sender is ListView)) return;

            if ((sender as ListView).ContainerFromElement(e.OriginalSource as DependencyObject) as ListViewItem != null)
            {
                var selectItem = (sender as ListView).ContainerFromElement(e.OriginalSource as DependencyObject) as ListViewItem;

                if (selectItem.IsSelected == true)
                {
                    // Marking the press handled on an already selected item stops the ListView
                    // from collapsing a multi-selection to this one item, so the whole selection
                    // can be dragged.
                    e.Handled = true;
                }
                //开始拖动选中的item
                //如果离开listbox控件区域，开始Drag
                AppCore.ShutdownGuard.SyncRoot = (selectItem.DataContext as SFImageInfo).Name;
                DragAndDropHelper.bIsDraging = true;
            }
        }
        #endregion

        #region 页面的相关按键点击事件
        /// <summary>
        /// 返回手机浏览界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Restores the status bar and takes the view out of MainPhotoView. Callers pass null
            // sender and args, which this handler does not read.
            Messenger.Default.Send(true, "StatusBarInfoVisibility");
            _photoViewModel.IsAlbumDetailPicture = false;
            WPFVisualTreeHelper.MainPhotoView.Children.Remove(this);
            Messenger.Default.Send(true, "ClosedPreviewImageView");
            Current = null;
        }

        /// <summary>
        /// 清空回收站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearup_Click(object sender, RoutedEventArgs e)
        {
            var info = Application.Current.Resources["CleanRecycleAlert"] as string;
            var subContent = Application.Current.Resources["ComfirmCleanRecycleBin"] as string;
            var buttonTexts = new List<string>() { Application.Current.Resources["CleanRecycleButtonText"] as string, Application.Current.Resources["Cancel"] as string };
            var result = SFMessageBoxEx.Show(Application.Current.MainWindow, info, subContent, MessageBoxButton.OKCancel, buttonTexts, MessageBoxImage.None);
            if (result == MessageBoxResult.OK)
            {
                // The recycle bin album is the one whose OrderIndex equals AlbumHelper.RECYCLEBIN.
                // If none exists, nothing is deleted even after confirmation.
                var recycleBinAlbum = _photoViewModel.AllAlbumPhotoInfos.FirstOrDefault(x => x.OrderIndex == IxdaLia.Album.Core.AlbumHelper.RECYCLEBIN);
                if (recycleBinAlbum == null)
                {
                    return;
                }
                List<BaseModel> items = new List<BaseModel>();
                // Clearing deletes every image in the recycle bin album, not just the current
                // selection.
                foreach (var image in recycleBinAlbum.imageInfos)
                {
                    items.Add(image);
                }
                AlbumDeleteCommand clear = new AlbumDeleteCommand(items);
                // The handler runs after the delete command finishes and either leaves the view or
                // updates the count.
                clear.AddFinishedHandler(TruncatePhotoRecycleBin);
                clear.Start();
            }
        }

        /// <summary>
        /// Images in the recycle bin cannot be opened. A double click only shows a prompt naming
        /// the first selected image, and nothing happens if nothing is selected.
        /// </summary>
        private void PhotoListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (_photoViewModel.SelectedImagesInRecycleBin.FirstOrDefault() == null)
            {
                return;
            }
            var info = String.Format(Application.Current.Resources["CannotOpenInRecycleBinFormat"] as string, (_photoViewModel.SelectedImagesInRecycleBin.FirstOrDefault() as BaseModel).Name);
            var title = Application.Current.Resources["Prompt"] as string;
            SFMessageBox.Show(Application.Current.MainWindow, info, title, false);
        }


        private void TruncatePhotoRecycleBin()
        {
            // An empty list after clearing sends the user back. Otherwise only the count text is
            // refreshed.
            if (PhotoListView.Items.Count == 0)
            {
                btnBack_Click(null, null);
                return;
            }
            PhotoRecycleBinView_StatusInfoChanged();
        }
        #endregion
        #region
        private void ScrollViewer_ScrollChanged(object sender, RoutedEventArgs e)
        {
            if (!this._bIsScrolling)
            {
                return;
            }
            ScrollingPhotoThumbnailImage();

        }
        private void ScrollViewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only a press on the element named "BgThumb" pauses the thumbnail requests.
            if (e.MouseDevice.DirectlyOver is Border && ((Border)e.MouseDevice.DirectlyOver).Name == "BgThumb")
            {
                this._bIsScrolling = false;
            }
        }
        private void ScrollViewer_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this._bIsScrolling = true;
            // Releasing over a Thumb or RepeatButton triggers one refresh, so images for the
            // scroll position reached while paused are still requested.
            if (e.MouseDevice.DirectlyOver is Thumb || e.MouseDevice.DirectlyOver is RepeatButton)
            {
                ScrollViewer_ScrollChanged(sender, e);
            }

        }

        /// <summary>
        /// Requests images for the items currently visible. The request is skipped when the bin is
        /// empty, the list has no FrameworkElement parent, or no visible enabled image is found.
        /// </summary>
        private void RefreshRecycleBinPhoto()
        {
            if (_photoViewModel.RecycleBinPhotoInfos == null || _photoViewModel.RecycleBinPhotoInfos.Count == 0)
            {
                return;
            }
            List<int> ids = new List<int>();

            var parent = VisualTreeHelper.GetParent(PhotoListView) as FrameworkElement;
            if (parent == null)
            {
                return;
            }
            foreach (var item in ListBoxHelper.GetVisibleItemsFromListbox(this.PhotoListView, parent))
            {
                // Disabled images and items that are not SFImageInfo are left out of the request.
                if ((item is SFImageInfo) && !((SFImageInfo)item).IsDisable)
                {
                    ids.Add((item as SFImageInfo).Id);
                }
            }
            if (ids.Count > 0)
            {
                _photoViewModel.RequestAlbumDetailPhoto(ids);
            }
        }


        private void ScrollingPhotoThumbnailImage()
        {
            try
            {

                // Nothing is requested until AppCore.ShutdownGuard.Instance reports it is
                // initialized. Any exception in this method is caught and ignored.
                if (!AppCore.ShutdownGuard.Instance.IsInitialized)
                {
                    return;
                }

                
                // Marks that the image preview view is not showing. Visible images are requested
                // only while IsAlbumDetailPicture is true, and btnBack_Click sets it to false.
                _photoViewModel.IsPreviewImageView = false;
                if (_photoViewModel.IsAlbumDetailPicture)
                {
                    RefreshRecycleBinPhoto();
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion
        /// <summary>
        /// Rewrites txtPage from the list's selection count and the bin total, and leaves the view
        /// once the bin is empty.
        /// </summary>
        private void PhotoRecycleBinView_StatusInfoChanged()
        {
            // The counts are read now and captured by the queued actions, which update txtPage
            // later on the UI thread.
            var itemsCount = PhotoListView.SelectedItems.Count;
            int allCount = _photoViewModel.RecycleBinPhotoInfos.Count;
            var itemText = Application.Current.Resources["items"] as string;
            try
            {
                if (itemsCount == 0)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                       {
                           txtPage.Text = allCount.ToString() + itemText;
                       }));
                }
                else
                {
                    string selectText = Application.Current.Resources["Selected"] as string;
                    string totalText = Application.Current.Resources["Total"] as string;
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // With 3 of 10 selected this gives the "Selected" text, then "3", the
                        // "items" text, "(", the "Total" text, "10", the "items" text and ")".
                        txtPage.Text = selectText + itemsCount.ToString() + itemText + "(" + totalText + allCount + itemText + ")" ;
                    }));
                }

            }
            catch (Exception ex)
            {
                Log.Message(string.Format("PhotoRecycleBinView_StatusInfoChanged:{0}", ex.Message));
            }
            // The check uses the count read at the start of the method, so reaching zero leaves
            // the view even though the text update is still queued.
            if (allCount == 0)
            {
                btnBack_Click(null, null);
            }
        }

    }
}
