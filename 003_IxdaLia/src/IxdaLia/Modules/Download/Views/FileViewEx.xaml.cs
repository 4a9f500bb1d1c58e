/*
 * Drives a WPF control that browses files on a connected device in one of two modes, the download
 * view or the general file view, chosen by setting IsDownloadView. It shows one folder in both a
 * grid list and a tree list, and only one of the two is visible at a time. Setting IsDownloadView
 * creates the DownloadViewModel and makes it the DataContext, so it must be set before any handler
 * reads vm. Mouse, keyboard, context-menu and drag-drop handlers read the selection from vm and
 * pass it to FileOperationHelper and DragAndDropHelper, with DevPath as the device folder to write
 * into. Opening a folder sets vm.LastSelectedFileDir, calls QueryDownloadFiles and refreshes the
 * breadcrumb, and column sorting keeps its state in _lastHeadUI and _lastDirection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using IxdaLia.ContextMenus;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Interface;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.File;
using IxdaLia.Infrastructure;
using IxdaLia.Modules.Download.ViewModels;
using IxdaLia.PhoneSuiteResources.Controls;
using IxdaLia.UI.Main;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Controls;
using IxdaLia.UICommon.Enums;
using IxdaLia.UICommon.Message;
using IxdaLia.UICommon.Resource;
using IxdaLia.UICommon.TreeList;
using GalaSoft.MvvmLight.Messaging;
using System.ComponentModel;
using System.Collections.ObjectModel;
using IxdaLia.FileSync;
using IxdaLia.Communicator.Data;
using IxdaLia.Framework.SystemLog;
using IxdaLia.DAL;
using IxdaLia.Framework.Logger;
using IxdaLia.Communicator.Device;
using IxdaLia.DataContract.Models;
using IxdaLia.Communicator.Settings;
using IxdaLia.UICommon.PopupDialog;
using System.Collections.Specialized;

namespace IxdaLia.Modules.Download.Views
{
    /// <summary>
    /// FileViewEx.xaml 的交互逻辑
    /// </summary>
    public partial class FileViewEx : UserControl
    {
        /// <summary>
        /// View model used by every handler. It stays null until IsDownloadView is set, and each
        /// set replaces it with a new instance.
        /// </summary>
        public DownloadViewModel vm;

        /// <summary>
        /// Callback handed to FileOperationHelper.DeleteFilesFromDevice. DeleteMenuItem_Click
        /// removes RemoveFromCollection and then adds it again, so it is subscribed once no matter
        /// how many deletes run.
        /// </summary>
        private event Action<List<BaseModel>> deleteFile;

        /// <summary>
        /// 当前排序方向
        /// </summary>
        private ListSortDirection _lastDirection;

        /// <summary>
        /// 上一次点击的列头
        /// </summary>
        private GridViewColumnHeader _lastHeadUI;

        /// <summary>
        /// 标识：是否是下载页普通文件视图
        /// </summary>
        bool isDownloadView = false;

        /// <summary>
        /// Wires both views to the same drag, drop, breadcrumb and column-resize handlers, then
        /// subscribes to messenger tokens so other modules can drive this view.
        /// </summary>
        public FileViewEx()
        {
            InitializeComponent();

            // The grid and the tree share the press and move handlers, so a drag can start from
            // either view. Releasing the mouse is left to DragAndDropHelper.
            downloadGridList.PreviewMouseDown += listView_PreviewMouseDown;
            downloadGridList.PreviewMouseMove += listView_PreviewMouseMove;
            downloadGridList.PreviewMouseUp += DragAndDropHelper.PreviewMouseUp;
            downloadTreeView.PreviewMouseDown += listView_PreviewMouseDown;
            downloadTreeView.PreviewMouseMove += listView_PreviewMouseMove;
            downloadTreeView.PreviewMouseUp += DragAndDropHelper.PreviewMouseUp;

            // Both views accept drops from outside. Enter, over and drop go through local wrappers
            // that add the current model type and DevPath, while leaving goes straight to the
            // helper.
            downloadTreeView.DragEnter += listView_DragEnter;
            downloadTreeView.Drop += listView_Drop;
            downloadTreeView.DragOver += listView_DragOver;
            downloadTreeView.DragLeave += DragAndDropHelper.DragLeave;
            downloadGridList.DragEnter += listView_DragEnter;
            downloadGridList.Drop += listView_Drop;
            downloadGridList.DragOver += listView_DragOver;
            downloadGridList.DragLeave += DragAndDropHelper.DragLeave;

            // Clicking a breadcrumb segment jumps straight to that folder through
            // PathView_ChangePath.
            pathView.ChangePath += PathView_ChangePath;

            // The handler is added with handledEventsToo set to true. The column width clamp
            // therefore still runs when the header's resize thumb has already marked DragDelta as
            // handled.
            downloadTreeView.AddHandler(System.Windows.Controls.Primitives.Thumb.DragDeltaEvent, new System.Windows.Controls.Primitives.DragDeltaEventHandler(ColumnThumb_DragDelta), true);

            // Each registration is keyed by a string token and uses this control as recipient.
            // None of the three handlers reads the bool payload, so the message works only as a
            // trigger.
            Messenger.Default.Register<bool>(this, "FileViewExLocateSelectedItem", LocateSelectedItem, false);
            Messenger.Default.Register<bool>(this, "FileViewExRefreshThumbnail", RefreshVisibleThumbnail, false);
            Messenger.Default.Register<bool>(this, "FileViewExScrollToTop", ScrollGridToTop, false);
        }
       
        /// <summary>
        /// Picks the mode and builds everything that depends on it. It must run once before the
        /// control is used, because vm, DataContext, the breadcrumb root and the empty-state text
        /// all come from here.
        /// </summary>
        public bool IsDownloadView 
        {
            get { return isDownloadView; }
            set
            {
                isDownloadView = value;

                // True selects DownloadType and false selects FileType. The view model later uses
                // this type for queries and file operations.
                var modelType = value ? SFModelType.DownloadType : SFModelType.FileType;
                vm = new DownloadViewModel(modelType);              
               
                this.DataContext = vm;

                // Starts the breadcrumb at the root label from GetTipName, with no folder model.
                pathView.SetPathNames(GetTipName(), null, isDownloadView,externalStorageButtton.IsChecked.Value);

                // The internal/external storage switch appears only in the file view, and only
                // when an SD card directory is known.
                if (!isDownloadView && !string.IsNullOrWhiteSpace(DataSource.Current.SDCardDir))
                {
                    classSwitchStackPanel.Visibility = Visibility.Visible;
                }

                // Selection changes feed the drag adorner and the item counts.
                vm.SelectedFiles.CollectionChanged += SelectedDownList_CollectionChanged;

                // Fills the empty-state placeholder once, based on the mode that was just chosen.
                EmptyViewRegedit();
            }
        }

        /// <summary>
        /// 重新加载文件列表，外部存储视图下不加载
        /// </summary>
        /// <param name="modelType"></param>
        public void ReloadFileData(SFModelType modelType)
        {
            // While the external storage tab is active, reloading is skipped and the SD card
            // listing stays as it is.
            if (classSwitchStackPanel.Visibility == Visibility.Visible && externalStorageButtton.IsChecked == true)
            {
                return;
            }
            vm.QueryDownloadFiles(modelType);
        }

        /// <summary>
        /// 当前目录有变化时刷新或重新监听
        /// </summary>
        /// <param name="modelType"></param>
        internal void RefreshCurrentFolder(SFModelType modelType)
        {
            // At the root a full reload runs. In a subfolder the folder watch is registered again
            // instead, using SDCardType when the external tab is active and the given type
            // otherwise.
            if (vm.IsRootDir)
            {
                ReloadFileData(modelType);
                return;
            }
            if (classSwitchStackPanel.Visibility == Visibility.Visible && externalStorageButtton.IsChecked == true)
            {
                DataSource.Current.RegisterWatchFolderChange(vm.LastSelectedFileDir, SFModelType.SDCardType, false);
                return;
            }
            DataSource.Current.RegisterWatchFolderChange(vm.LastSelectedFileDir, modelType, false);
        }

        #region 消息处理

        /// <summary>
        /// Brings the selected item into view in both the grid and the tree. ContainerFromItem
        /// returns null for items that have no generated container, so those views are left
        /// unchanged.
        /// </summary>
        private void LocateSelectedItem(bool obj)
        {
            if (vm.SelectedDownloadInfo != null)
            {
                var downloadGridItem = downloadGridList.ItemContainerGenerator.ContainerFromItem(vm.SelectedDownloadInfo) as ListBoxItem;
                if (downloadGridItem != null)
                {
                    downloadGridItem.BringIntoView();
                }
                var downloadTreeItem = downloadTreeView.ItemContainerGenerator.ContainerFromItem(vm.SelectedDownloadInfo) as TreeListViewItem;
                if (downloadTreeItem != null)
                {
                    downloadTreeItem.BringIntoView();
                }
            }
        }

        /// <summary>
        /// Scrolls only the grid list to its first item, and does nothing when the list is empty.
        /// </summary>
        private void ScrollGridToTop(bool obj)
        {
            if (downloadGridList.Items.Count > 0)
            {
                downloadGridList.ScrollIntoView(downloadGridList.Items[0]);
            }
        }

        private void RefreshVisibleThumbnail(bool obj)
        {
            // Its only effect is the thumbnail request inside GetVisibleItemsGridView; the
            // returned list is not used.
            GetVisibleItemsGridView();
        }

        #endregion

        #region 菜单相关

        /// <summary>
        /// Looked up by resource key on every access, so all callers work on whatever instance the
        /// resource lookup returns.
        /// </summary>
        public ContextMenu DownloadContextMenu
        {
            get
            {
                return this.FindResource("DownloadContextMenu") as ContextMenu;
            }
        }

        ContextMenu PasteContextMenu
        {
            get
            {
                return this.FindResource("PasteContextMenu") as ContextMenu;
            }
        }

        /// <summary>
        /// 根据选中项生成右键菜单
        /// </summary>
        private void AddMenuItems()
        {
            // Clears the menu and lets RightMenuClick fill it for the current selection. Click
            // handlers are attached only when something is selected. The paste menu is set up for
            // the current mode every time.
            DownloadContextMenu.Items.Clear();
            var models = new List<BaseModel>();
            // The items are copied into a List of BaseModel because RightMenuClick expects the
            // base type.
            vm.SelectedDownloadInfos.ForEach(d => models.Add(d));
            if (models.Count > 0)
            {
                IRightMenuClick rightMenuClick = new RightMenuClick();
                rightMenuClick.AddMenuItem(DownloadContextMenu, SideBarViewType.Download, models);
                AddMenuItemEvents(DownloadContextMenu);
            }
            MenuHelper.SetupPasteItemWithModelType(IsDownloadView ? SFModelType.DownloadType : SFModelType.FileType, PasteContextMenu);
        }

        /// <summary>
        /// 为菜单项绑定点击事件
        /// </summary>
        /// <param name="contextMenu"></param>
        private void AddMenuItemEvents(ContextMenu contextMenu)
        {
            // Maps each item's MenuType Tag to its handler: open, rename, export (copy) and
            // delete. Items with any other MenuType get no handler here.
            foreach (var item in contextMenu.Items)
            {
                if (item is MenuItem)
                {
                    var menuItem = (MenuItem)item;
                    if (menuItem.Tag == null)
                        return;
                    switch ((MenuType)menuItem.Tag)
                    {
                        case MenuType.MenuOpen:
                            menuItem.Click += OpenMenuItem_Click;
                            break;
                        case MenuType.MenuRename:
                            menuItem.Click += RenameMenuItem_Click;
                            break;
                        case MenuType.ExportMenu:
                            menuItem.Click += CopyMenuItem_Click;
                            break;
                        case MenuType.Delete:
                            menuItem.Click += DeleteMenuItem_Click;
                            break;
                    }
                }
            }
        }
        #endregion


        #region 点击事件
       
        /// <summary>
        /// The Tag string chooses the action. "NewFolder" creates a folder and "PasteFile" pastes
        /// from the clipboard. Any other tag is treated as a sort key such as
        /// "TreeViewFileNameSort": it is checked, stored as the view model's default and applied
        /// through ListSortByTag.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            string sortType = ((MenuItem)e.OriginalSource).Tag.ToString();
            if (sortType == "NewFolder")     //新建文件夹
            {
                vm.CreatNewFolder();
            }
            else if(sortType=="PasteFile")   //粘贴文件
            {
                // Clears the selection first, then pastes into the current folder given by
                // DevPath.
                vm.UnCheckedAllFiles();
                FileOperationHelper.CopyFileToDeviceFromClipboard(vm.CurrentModelType, DevPath);
            }
            else
            {
                ((MenuItem)e.OriginalSource).IsChecked = true;
                vm.defaultSortType = sortType;
                ListSortByTag(sortType);
            }

        }

        #endregion

        #region 右键选中相关

        /// <summary>
        /// When the click lands on an item that is not yet selected, every selected item is
        /// deselected and leaves edit mode, and then the clicked item is selected. A following
        /// context menu then acts on that one item.
        /// </summary>
        private void ListView_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (((FrameworkElement)e.OriginalSource).DataContext is SFFileShowModel
                && !(((FrameworkElement)e.OriginalSource).DataContext as SFFileShowModel).IsSelected)
            {
                foreach (var item in vm.SelectedDownloadInfos)
                {
                    item.IsSelected = false;                   
                    if (item.IsEditing)
                    {
                        item.IsEditing = false;                        
                    }
                    
                }

                (((FrameworkElement)e.OriginalSource).DataContext as SFFileShowModel).IsSelected = true;              
            }
        }

        #endregion

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            //右键双击也会触发
            if (e.ChangedButton != MouseButton.Left) return;
            // Only clicks that land on a file model count. In the grid the ListViewItem under the
            // mouse is found, in the tree the TreeViewItem, and the default menu is positioned on
            // it.
            var originalItem = ((FrameworkElement)e.OriginalSource).DataContext as SFFileShowModel;
            if (originalItem == null)
                return;

            if (gridViewButton.IsChecked.Value)
            {
                var view = (ListView)sender;
                ListViewItem listViewItem = ListBoxHelper.GetListBoxItem(view, e.GetPosition(view));
                if (listViewItem == null)
                    return;

                DownloadContextMenu.PlacementTarget = listViewItem;
            }
            else
            {
                var treeViewItem = WPFVisualTreeHelper.GetTreeViewItemFromDependencyObject(e.OriginalSource as DependencyObject);
                if (treeViewItem == null)
                    return;
                DownloadContextMenu.PlacementTarget = treeViewItem;
            }

            // Builds the context menu for the selection and raises Opened without showing it, so
            // the menu items can update their enabled and visible state.
            AddMenuItems();
           
            DownloadContextMenu.RaiseEvent(new RoutedEventArgs(ContextMenu.OpenedEvent, DownloadContextMenu));

            // Clicks only the first menu item that is enabled and visible, which makes it the
            // double-click action. For example, if the first item is disabled and the second is
            // Open, Open runs.
            var shouldDefault = true;
            for (int i = 0; i < DownloadContextMenu.Items.Count; i++)
            {
                if (DownloadContextMenu.Items[i] is MenuItem)
                {
                    var item = DownloadContextMenu.Items[i] as MenuItem;

                    if (item.IsEnabled && shouldDefault &&item.Visibility==Visibility.Visible)
                    {
                        shouldDefault = false;
                        item.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent, item));
                    }
                }
            }
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Rebuilds the menu on right-button release, so it matches the selection just made on
            // mouse down.
            AddMenuItems();
        }
        #region 菜单Item栏位相关事件

        /// <summary>
        /// 打开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Open does one of three things. An item being edited has its rename committed, a
            // folder is entered, and a file is opened with the default method.
            var item = new SFFileShowModel();
            if (vm.SelectedDownloadInfo == null)
                return;
            item = vm.SelectedDownloadInfo;
            //重命名？
            if (vm.SelectedDownloadInfo.IsEditing)
            {
                // A rename runs only when the edited name differs from the file name in Path. A
                // blank name or a failed device rename puts the old name back. On success Path is
                // rebuilt, for example "/a/b.txt" renamed to "c.txt" becomes "/a/c.txt".
                if (FilePathHelper.GetFileName(item.Path) != item.Name)
                {
                    if (string.IsNullOrWhiteSpace(item.Name.Trim()) || !FileOperationHelper.RenameFileOnDevice(vm.CurrentModelType, item.Path, item.Name))
                    {
                        item.Name = FilePathHelper.GetFileName(item.Path);
                    }
                    else
                    {
                        item.Path = FilePathHelper.GetDirectoryName(item.Path) + "/" + item.Name;
                    }
                }
                item.IsEditing = false;
                return;
            }

            //切换视图或者前往下一级目录？
            if (item.IsDirectory)
            {
                // Entering a folder makes it the current directory and shows the back button. The
                // listing is reloaded, the breadcrumb is updated, the action is reported only in
                // grid mode, and the storage switch is hidden because it only applies at the root.
                vm.LastSelectedFileDir = item;


                backBtn.Visibility = System.Windows.Visibility.Visible;
                vm.QueryDownloadFiles(vm.CurrentModelType);
                pathView.SetPathNames(vm.LastSelectedFileDir.Path, vm.LastSelectedFileDir, IsDownloadView,externalStorageButtton.IsChecked.Value);

                if (downloadGridList.Visibility == System.Windows.Visibility.Visible)
                {
                    ReportHelper.OpendirActionRecorder(vm.CurrentModelType);
                }

                if (classSwitchStackPanel.Visibility == Visibility.Visible)
                {
                    classSwitchStackPanel.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                FileOperationHelper.OpenFile(item, vm.CurrentModelType, FileOperationHelper.OpenWay.DefaultWay, null);
            }
        }

        /// <summary>
        /// 复制事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Hands the whole selection to FileOperationHelper to copy to a target path on the
            // computer.
            var selectedItems = new List<BaseModel>();
            vm.SelectedDownloadInfos.ForEach(d => selectedItems.Add(d));
            FileOperationHelper.CopyFilesToTargetPath(selectedItems, vm.CurrentModelType);
        }

        /// <summary>
        /// 删除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // A single system file in the selection cancels the whole delete without a prompt.
            var selectedItems = new List<BaseModel>();
            vm.SelectedDownloadInfos.ForEach(d => selectedItems.Add(d));

            foreach (var item in selectedItems)
            {
                if (item.IsSystemFile)
                    return;
            }

            // FileOperationHelper asks for confirmation using the item count, and only then
            // deletes. It reports the deleted models back through the deleteFile callback.
            if (FileOperationHelper.IsDeleteFileFromDevice(vm.CurrentModelType, selectedItems.Count))
            {
                deleteFile -= RemoveFromCollection;
                deleteFile += RemoveFromCollection;

                FileOperationHelper.DeleteFilesFromDevice(vm.CurrentModelType, selectedItems, deleteFile);
            }
        }

        /// <summary>
        /// Removes each deleted model from the current folder collection through the view model,
        /// then recounts once at the end.
        /// </summary>
        private void RemoveFromCollection(List<BaseModel> models)
        {
            foreach (var item in models)
            {
                vm.DeletedFileInfos(item, vm.CurrPathDownloadInfos);
            }

            vm.RefreshItemCounts();
        }
        /// <summary>
        /// 重命名事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RenameMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Rename needs exactly one selected item that is not flagged IsNoRename. It only
            // switches that item into edit mode; the commit happens later in OpenMenuItem_Click.
            if (vm.SelectedDownloadInfos == null || vm.SelectedDownloadInfos.Count != 1)
                return;
            if (vm.SelectedDownloadInfos[0].IsNoRename)
                return;
            if (!vm.SelectedDownloadInfos[0].IsEditing)
                vm.SelectedDownloadInfos[0].IsEditing = true;

           
        }
        #endregion

        /// <summary>
        /// Keyboard shortcuts for the list. Enter opens an item or commits a rename. Delete removes
        /// the selection, except when a single selected item is being edited. Ctrl+V, Ctrl+C and
        /// Ctrl+A are skipped when the event comes from a TextBox, so the rename box keeps its
        /// normal shortcuts.
        /// </summary>
        private void Grid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var textBox = e.OriginalSource as DependencyObject;
            if (e.Key == Key.Return)
                OpenMenuItem_Click(null, null);

            if (e.Key == Key.Delete)
            {
                if (vm.SelectedDownloadInfos == null || vm.SelectedDownloadInfos.Count == 1)
                {
                    if (vm.SelectedDownloadInfos[0].IsEditing)
                        return;
                }
                DeleteMenuItem_Click(null, null);
                // Marks Delete as handled so the list does not process the key again.
                e.Handled = true;
            }
            if (e.Key == Key.V && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && !textBox.GetType().ToString().Contains("TextBox"))
            {
                vm.UnCheckedAllFiles();
                FileOperationHelper.CopyFileToDeviceFromClipboard(vm.CurrentModelType, DevPath);
            }

            if (e.Key == Key.C && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && !textBox.GetType().ToString().Contains("TextBox"))
            {
                CopyMenuItem_Click(null, null);
            }

            // Ctrl+A selects everything only in tree mode, including the children of expanded
            // folders.
            if (treeViewButton.IsChecked.Value && e.Key == Key.A && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && !textBox.GetType().ToString().Contains("TextBox"))
            {
                ListBoxCheckedTreeView(vm.CurrPathDownloadInfos);
            }

        }



        #region 双击进入文件夹及面包屑路径

        /// <summary>
        /// The breadcrumb passes the folder model that was clicked. It becomes the current
        /// directory, the listing is queried again and the path and back button are refreshed.
        /// </summary>
        private void PathView_ChangePath(SFFileShowModel model)
        {
            //返回某一个文件夹时，从该文件夹列出文件
            vm.LastSelectedFileDir = model;
            vm.QueryDownloadFiles(vm.CurrentModelType);
            RefreshPath();
           
        }


        #endregion

        /// <summary>
        /// With exactly one item selected, the drag adorner gets the selection and the counts are
        /// refreshed. The counts are also refreshed when every item in the folder is selected; for
        /// example, 5 of 5 selected triggers it and 4 of 5 does not.
        /// </summary>
        private void SelectedDownList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (vm.SelectedFiles.Count == 1)
            {
                var selectedItems = new List<BaseModel>();
                vm.SelectedDownloadInfos.ForEach(d => selectedItems.Add(d));
                adornerView.ChangedMovingItems(selectedItems, vm.CurrentModelType);                              
                vm.RefreshItemCounts();              
            }

            if(vm.SelectedFiles.Count==vm.CurrPathDownloadInfos.Count)
            {
                vm.RefreshItemCounts();
            }
        }

        #region MouseDown和MouseMove事件组合调用实现拖拽功能
        /// <summary>
        /// 按下鼠标时选中并计数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The second press of a double-click returns here, so a drag is not armed again and
            // the double-click handler can run.
            if(e.ClickCount > 1)
            {
                return;
            }
            // Clears any drag data left over before the drag is set up again for the item under
            // the pointer.
            DragAndDropHelper.ClearDragData();
            if (sender is TreeView)
            {
                var treeView = sender as TreeView;
                var treeViewItem = WPFVisualTreeHelper.GetTreeViewItemClicked((FrameworkElement)e.OriginalSource, treeView);
                if (treeViewItem != null)
                {
                    var model = treeViewItem.DataContext as SFFileShowModel;
                    JudgeMouseStatus(model, treeViewItem.IsSelected, e);
                }

            }
            else if (sender is ListView)
            {
                var listView = sender as ListView;
                // In the grid the container is found from the element under the pointer, because
                // e.OriginalSource is usually a child inside the item's template.
                ListBoxItem listViewItem = ListView.ContainerFromElement(listView as ListBox, e.OriginalSource as DependencyObject) as ListBoxItem;
                if (listViewItem != null)
                {
                    var model = listViewItem.DataContext as SFFileShowModel;
                    JudgeMouseStatus(model, listViewItem.IsSelected, e);
                }
            }
        }

        /// <summary>
        /// 取消选中的Item
        /// </summary>
        private void RegainUnselectedItem()
        {
            // Deselects the tree container of the current item, after moving focus to the tree,
            // and then clears all selections in the view model.
            var trvItem = downloadTreeView.ItemContainerGenerator.ContainerFromItem(vm.SelectedDownloadInfo) as TreeListViewItem;
            if (trvItem != null)
            {
                downloadTreeView.Focus();
                trvItem.IsSelected = false;
            }

            vm.UnCheckedAllFiles();
        }

        /// <summary>
        /// Prepares a drag from the pressed item. An item in edit mode stops here so its text box
        /// keeps the mouse.
        /// </summary>
        private void JudgeMouseStatus(SFFileShowModel model, bool isSelected, MouseButtonEventArgs e)
        {
            if (model.IsEditing) return;
            // Pressing an already selected item marks the event as handled, so the list keeps the
            // current selection for the drag. A press on the name text of the only selected item
            // that can be renamed also starts rename.
            if (isSelected && e.LeftButton == MouseButtonState.Pressed)
            {
                if (e.OriginalSource is TextBlock && vm.SelectedDownloadInfos != null && vm.SelectedDownloadInfos.Count == 1 && !vm.SelectedDownloadInfos[0].IsNoRename)
                {
                    vm.SelectedDownloadInfos[0].IsEditing = true;
                }
                e.Handled = true;
            }

            // Arms the drag. It records the item name, replaces any earlier handlers on
            // App.TargetPathEvent with CopyFilesToDevice and sets the shared dragging flag that
            // the move handler checks.
            App.DragData = model.Name;
            App.RemoveAllEvents();
            App.TargetPathEvent += CopyFilesToDevice;
            DragAndDropHelper.bIsDraging = true;
        }

        /// <summary>
        /// 复制文件到目标路径
        /// </summary>
        /// <param name="targetPath"></param>
        /// <param name="targetTempPath"></param>
        private void CopyFilesToDevice(string targetPath, string targetTempPath)
        {
            // Runs when a drop target reports where the selection should go. It copies the
            // selected device files to targetPath, using targetTempPath, on the UI dispatcher, and
            // then clears the dragging flag.
            var selectedItems = new List<BaseModel>();
            vm.SelectedDownloadInfos.ForEach(p => selectedItems.Add(p));
            Application.Current.Dispatcher.Invoke(() => FileOperationHelper.CopyFilesWithTargetPath(selectedItems, vm.CurrentModelType, targetPath, targetTempPath));
            DragAndDropHelper.bIsDraging = false;
        }

        /// <summary>
        /// 鼠标滑动时的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_PreviewMouseMove(object sender, MouseEventArgs e)
        {

            // Does nothing unless a mouse-down has armed a drag. Presses on toggle buttons such as
            // tree expanders never start a drag.
            if (!DragAndDropHelper.bIsDraging)
                return;
            if (e.OriginalSource is System.Windows.Controls.Primitives.ToggleButton)
            {
                return;
            }
            SFFileShowModel item = new SFFileShowModel();
            if (sender is TreeView)
            {
                var treeViewItem = WPFVisualTreeHelper.GetTreeViewItemClicked((FrameworkElement)e.OriginalSource, (TreeListView)sender);
                if (treeViewItem != null)
                {
                    item = treeViewItem.DataContext as SFFileShowModel;
                }
            }
            else
            {
                ListViewItem listViewItem = ListView.ContainerFromElement(sender as ListView, e.OriginalSource as DependencyObject) as ListViewItem;
                if (listViewItem != null)
                {
                    item = listViewItem.DataContext as SFFileShowModel;
                }
            }

            // Starts the drag only for an item that has a Path and is not being edited, passing
            // the number of selected files and the adorner to show.
            if (item != null && item.Path != null)
            {
                if (item.IsEditing) return;
                DragAndDropHelper.InitDragAndDropInfoWhenCopyFromDevice(e, vm.SelectedFiles.Count, gridAdorner, item);
            }

        }

        #endregion

        #region Drop功能

        /// <summary>
        /// listView拖拽进入操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            // Passes the current model type on so the helper can decide whether this view accepts
            // the dragged data.
            DragAndDropHelper.DragEnter(e, this, vm.CurrentModelType);
        }

        /// <summary>
        /// 将选中文件拖到文件浏览器界面松开鼠标，执行文件复制操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_Drop(object sender, DragEventArgs e)
        {
            // When the drop is a copy, the selection is cleared so the new files arrive without
            // old items still selected. The helper then copies into DevPath.
            if (e.Effects == DragDropEffects.Copy)
            {
                vm.UnCheckedAllFiles();
            }
            DragAndDropHelper.Drop(e, this, DevPath, vm.CurrentModelType);
        }

        /// <summary>
        /// 拖拽并经过的情况下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DragOver(object sender, DragEventArgs e)
        {
            DragAndDropHelper.DragOver(this, e, vm.CurrentModelType);
        }

        #endregion



        private void backBtn_Click(object sender, RoutedEventArgs e)
        {
            // Moves up to the parent folder, reloads and refreshes the breadcrumb. The back button
            // is hidden once the root is reached.
            vm.LastSelectedFileDir = vm.LastSelectedFileDir.Parent;
            vm.QueryDownloadFiles(vm.CurrentModelType);
                       
            RefreshPath();
           
            backBtn.Visibility = vm.IsRootDir ? Visibility.Hidden : Visibility.Visible;
        }

        #region 下载文件面包屑
        /// <summary>
        /// Root label for the breadcrumb: "download" in the download view and "guide" in the file
        /// view.
        /// </summary>
        string GetTipName()
        {
            if (IsDownloadView)
            {
                return "download";
            }
            else
            {
                return "guide";
            }
        }
        /// <summary>
        /// A null current folder means the root. In that case the breadcrumb shows the mode's
        /// label, and the storage switch appears again in the file view when an SD card is known.
        /// Otherwise the breadcrumb follows the folder's path.
        /// </summary>
        void RefreshPath()
        {
            if (vm.LastSelectedFileDir == null)
            {
                pathView.SetPathNames(GetTipName(), null, IsDownloadView, externalStorageButtton.IsChecked.Value);
                if (classSwitchStackPanel.Visibility != Visibility.Visible && !string.IsNullOrWhiteSpace(DataSource.Current.SDCardDir) && !IsDownloadView)
                {
                    classSwitchStackPanel.Visibility = Visibility.Visible;
                }
            }
            else
            {
                pathView.SetPathNames(vm.LastSelectedFileDir.Path, vm.LastSelectedFileDir, IsDownloadView, externalStorageButtton.IsChecked.Value);
            }
            backBtn.Visibility = vm.IsRootDir ? Visibility.Hidden : Visibility.Visible;
        }
        #endregion

        /// <summary>
        /// Folder path on the device that pastes and drops write into, always ending in a slash.
        /// For example, a current folder "/DCIM" gives "/DCIM/", and no folder, or one with a null
        /// path, gives "/".
        /// </summary>
        public string DevPath
        {
            get
            {
                string result = vm.CurrentModelType == SFModelType.DownloadType ? @"/" : "/";
                if (vm.LastSelectedFileDir != null && vm.LastSelectedFileDir.Path != null)
                {
                    result = vm.LastSelectedFileDir.Path + "/";
                }
                return result;
            }
        }

        #region UI实时变化

        /// <summary>
        /// 文件框，当搜索内容为空时，呈现暂无内容提示
        /// </summary>
        private void EmptyViewRegedit()
        {
            // Sets the placeholder only once, while its icon is still empty, using the image and
            // texts that match the mode.
            if (emptyView.ImageIcon == null)
            {
                if (IsDownloadView)
                {
                    emptyView.ImageIcon = "/IxdaLia;Component/Resource/Media/default_page_history.png";
                    emptyView.MainContent = Application.Current.Resources["download_file_empty_history_main_string"] as string;
                    emptyView.DetailContent = Application.Current.Resources["download_file_empty_history_detail_string"] as string;
                }
                else
                {
                    emptyView.ImageIcon = "/IxdaLia;component/Resource/Media/default_page_file.png";
                    emptyView.MainContent = Application.Current.Resources["file_file_empty_main_string"] as string;
                    emptyView.DetailContent = Application.Current.Resources["file_file_empty_detail_string"] as string;
                }
            }
        }




        /// <summary>
        /// 多选treeview
        /// </summary>
        /// <param name="list"></param>
        private void ListBoxCheckedTreeView(ObservableCollection<SFFileShowModel> list)
        {
            // Selects every item and goes down only into expanded folders, so collapsed children
            // stay unselected.
            foreach (var item in list)
            {
                item.IsSelected = true;
                if (item.Children != null && item.IsExpanded)
                {
                    ListBoxCheckedTreeView(item.Children);
                }
            }
        }

        #endregion

        /// <summary>
        /// Called when the SD card state changes. On removal, a visible switch falls back to
        /// internal storage and is hidden. If a transfer had to be closed, a message tells the user
        /// the device was removed. On insertion the switch is shown again.
        /// </summary>
        internal void ChangeClassSwitchStackPanelVisibility(bool sdCardRemoved)
        {
            if (sdCardRemoved)
            {
                if (classSwitchStackPanel.Visibility == Visibility.Visible)
                {
                    if (externalStorageButtton.IsChecked == true)
                    {
                        internalStorageButtton.IsChecked = true;
                    }
                    classSwitchStackPanel.Visibility = Visibility.Hidden;
                    if (FileOperationHelper.CloseCurrentFransfer())
                    {
                        MsgBox.ShowMsg(Application.Current.Resources["im_s_interruption_deviceremove"] as string, null);
                    }
                }
            }
            else if (classSwitchStackPanel.Visibility != Visibility.Visible)
            {
                classSwitchStackPanel.Visibility = Visibility.Visible;
            }
        }

        #region 图片缩略图请求
        /// <summary>
        /// 请求可见项的缩略图
        /// </summary>
        /// <returns>可见项</returns>
        private List<object> GetVisibleItemsGridView()
        {
            // Returns null when the grid is empty. Otherwise it collects the paths of visible
            // image or video items that still lack a thumbnail, requests them in one batch and
            // returns all visible items.
            if (downloadGridList.Items.Count <= 0) return null;
           
            var parent = VisualTreeHelper.GetParent(downloadGridList) as FrameworkElement;

            var visibleItems = ListBoxHelper.GetVisibleItemsFromListbox(downloadGridList, parent);
            var list = new List<string>();

            foreach (var item in visibleItems)
            {
                if (item is SFFileShowModel)
                {
                    var model = item as SFFileShowModel;
                    if (MediaHelper.IsImageOrVideo(model.Name) && model.Thumbnail == null)
                    {
                        list.Add((item as SFFileShowModel).Path);
                    }
                }
            }

            if (list.Count > 0)
            {
                vm.RequestCurrThumbnail(list);
            }

            return visibleItems;
        }

        #endregion
        #region 排序功能
        /// <summary>
        /// 根据用户选择的Tag进行列表的排序
        /// </summary>
        /// <param name="sortType"></param>
        private void ListSortByTag(string sortType)
        {
            // Turns a sort tag into the header's display text, finds that header in the tree's
            // visual tree and runs the same path as a header click. Clicking the header that is
            // already active reverses the direction.
            GridViewColumnHeader gridViewColumnHeader = WPFVisualTreeHelper.GetVisualChildren<GridViewColumnHeader>(downloadTreeView).ToList()
                .Find(h => h.Column != null && ((ContentControl)h.Column.Header).Content.ToString() == SortTypeToZH(sortType));
            if (gridViewColumnHeader != null)
            {
                ListViewGridViewColumnHeaderClick(gridViewColumnHeader);
            }
        }

        /// <summary>
        /// 点击列头排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            // Sorts by the clicked header, then updates the Sort By menu check marks to match.
            var headerClicked = e.OriginalSource as GridViewColumnHeader;
            if (headerClicked != null)
            {
                ListViewGridViewColumnHeaderClick(headerClicked);
                ListViewChangeTreeViewContextMenuItemStatus(headerClicked);
            }
        }

        /// <summary>
        /// 限制列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColumnThumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            // Keeps each column's width within a range by its header text: Name 270 to 1000, Time
            // and Size 80 to 250, Kind and Duration 130 to 250, and any other column exactly 100.
            // For example, dragging Name to 200 snaps back to 270.
            var thumb = e.OriginalSource as System.Windows.Controls.Primitives.Thumb;
            if (thumb.TemplatedParent is GridViewColumnHeader)
            {
                var header = thumb.TemplatedParent as GridViewColumnHeader;
                double maxWidth = 100;
                double minWidth = 100;
                string headerText = ((ContentControl)header.Column.Header).Content.ToString();
                if (headerText == Application.Current.Resources["DownloadFileListSortName"] as string)
                {
                    maxWidth = 1000;
                    minWidth = 270;
                }
                else if (headerText == Application.Current.Resources["DownloadFileListSortTime"] as string)
                {
                    maxWidth = 250;
                    minWidth = 80;
                }
                else if (headerText == Application.Current.Resources["DownloadFileListSortSize"] as string)
                {
                    maxWidth = 250;
                    minWidth = 80;
                }
                else if (headerText == Application.Current.Resources["DownloadFileListSortKind"] as string)
                {
                    maxWidth = 250;
                    minWidth = 130;
                }
                else if (headerText == Application.Current.Resources["DownloadFileListSortDuration"] as string)
                {
                    maxWidth = 250;
                    minWidth = 130;
                }

                if (header.Column.ActualWidth < minWidth)
                {
                    header.Column.Width = minWidth;
                }
                if (header.Column.ActualWidth > maxWidth)
                {
                    header.Column.Width = maxWidth;
                }
            }
        }


        /// <summary>
        /// 显示滑鼠目前所选的栏位的箭头符号
        /// </summary>
        /// <param name="_lastHeaderClicked"></param>
        private void ListViewChangeTreeViewContextMenuItemStatus(GridViewColumnHeader _lastHeaderClicked)
        {
            // Finds the Sort By submenu and checks only the child whose Tag matches the clicked
            // column's sort key, unchecking the others.
            foreach (MenuItem item in this.downloadTreeView.ContextMenu.Items)
            {
                if (item.Header.ToString() == Application.Current.Resources["Download_File_ContextMenu_Sort_By"] as string && item.Items.Count > 0)
                {
                    if (_lastHeaderClicked?.Column != null)
                    {
                        string sortType = SortTypeFromZH(((ContentControl)_lastHeaderClicked?.Column?.Header).Content?.ToString());
                        foreach (MenuItem childItem in item.Items)
                        {
                            if (childItem.Tag.ToString() == sortType)
                            {
                                childItem.IsChecked = true;
                            }
                            else
                            {
                                childItem.IsChecked = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 进行列表排序
        /// </summary>
        /// <param name="_lastHeaderClicked">listview中gridview里中的某一列</param>
        private void ListViewGridViewColumnHeaderClick(GridViewColumnHeader _lastHeaderClicked)
        {
            // Sorts the tree by the column. Clicking the same header again reverses the direction.
            // Clicking a new one resets the old header to the default template and starts at
            // ascending. For example, clicking Name twice gives ascending, then descending.
            if (_lastHeaderClicked == null || _lastHeaderClicked.Column == null)
            {
                return;
            }

            if (_lastHeadUI == _lastHeaderClicked)
            {
                _lastDirection = _lastDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            }
            else
            {
                if (_lastHeadUI != null && _lastHeadUI.Column != null)
                {
                    _lastHeadUI.Column.HeaderTemplate = this.Resources["DefaultHeaderTemplate"] as DataTemplate;

                }
                _lastHeadUI = _lastHeaderClicked;
                _lastDirection = ListSortDirection.Ascending;
            }

            // Shows an up or down arrow template on the active header.
            if (_lastDirection == ListSortDirection.Ascending)
            {
                _lastHeaderClicked.Column.HeaderTemplate = this.Resources["ArrowUp"] as DataTemplate;

            }
            else
            {
                _lastHeaderClicked.Column.HeaderTemplate = this.Resources["ArrowDown"] as DataTemplate;
            }
            //进行排序
            string sortBy = ((ContentControl)_lastHeadUI.Column.Header).Content.ToString();
            if (sortBy != null)
            {
                // A header with no known sort property returns here, after the arrow has already
                // been updated, and the sort is left unchanged.
                string sortProperty = SortPropertyFromZH(sortBy);
                if (sortProperty == null)
                {
                    return;
                }
                // Stores the sort key and direction in the view model, then replaces every sort
                // description on the default view of the tree's items with the one chosen here.
                SetDefaultSortType(sortProperty);
                vm.sortDirection = _lastDirection;
                ListCollectionView lastDataView = (ListCollectionView)CollectionViewSource.GetDefaultView(downloadTreeView.ItemsSource);
                lastDataView.SortDescriptions.Clear();
                lastDataView.SortDescriptions.Add(new SortDescription(sortProperty, _lastDirection));
            }
        }

        /// <summary>
        /// 根据简体中文获取标志符
        /// </summary>
        /// <param name="sortContent"></param>
        /// <returns></returns>
        private string SortTypeFromZH(string sortContent)
        {
            // Turns header text from the localized resources into a sort key. Unknown text gives
            // an empty string.
            if (sortContent == Application.Current.Resources["DownloadFileListSortName"] as string)
            {
                return "TreeViewFileNameSort";
            }
            else if (sortContent == Application.Current.Resources["DownloadFileListSortTime"] as string)
            {
                return "TreeViewModifyTimeSort";
            }
            else if (sortContent == Application.Current.Resources["DownloadFileListSortSize"] as string)
            {
                return "TreeViewSizeSort";
            }
            else if (sortContent == Application.Current.Resources["DownloadFileListSortKind"] as string)
            {
                return "TreeViewTypeSort";
            }
            else if (sortContent == Application.Current.Resources["DownloadFileListSortDuration"] as string)
            {
                return "TreeViewDurSort";
            }
            return string.Empty;
        }

        /// <summary>
        /// 根据标志符获取简体中文
        /// </summary>
        /// <param name="sortContent"></param>
        /// <returns></returns>
        private string SortTypeToZH(string sortContent)
        {
            // The reverse mapping, from sort key to header text. An unknown key falls back to the
            // Time header.
            if (sortContent == "TreeViewFileNameSort")
            {
                return Application.Current.Resources["DownloadFileListSortName"] as string;
            }
            else if (sortContent == "TreeViewDurSort")
            {
                return Application.Current.Resources["DownloadFileListSortDuration"] as string;
            }
            else if (sortContent == "TreeViewTypeSort")
            {
                return Application.Current.Resources["DownloadFileListSortKind"] as string;
            }
            else if (sortContent == "TreeViewModifyTimeSort")
            {
                return Application.Current.Resources["DownloadFileListSortTime"] as string;
            }
            else if (sortContent == "TreeViewSizeSort")
            {
                return Application.Current.Resources["DownloadFileListSortSize"] as string;
            }
            return Application.Current.Resources["DownloadFileListSortTime"] as string;
        }

        /// <summary>
        /// 根据列头文字获取排序属性名
        /// </summary>
        /// <param name="sortContent"></param>
        /// <returns></returns>
        private string SortPropertyFromZH(string sortContent)
        {
            // Turns header text into the model property used by the SortDescription. The Duration
            // header maps to DirSizeStr, and unknown text gives null.
            if (sortContent == Application.Current.Resources["DownloadFileListSortName"] as string)
            {
                return "Name";
            }
            else if (sortContent == Application.Current.Resources["DownloadFileListSortTime"] as string)
            {
                return "ModifyTimeStr";
            }
            else if (sortContent == Application.Current.Resources["DownloadFileListSortSize"] as string)
            {
                return "Length";
            }
            else if (sortContent == Application.Current.Resources["DownloadFileListSortKind"] as string)
            {
                return "ExtensionName";
            }
            else if (sortContent == Application.Current.Resources["DownloadFileListSortDuration"] as string)
            {
                return "DirSizeStr";
            }
            return null;
        }

        /// <summary>
        /// 根据排序属性名记录默认排序标志符
        /// </summary>
        /// <param name="sortProperty"></param>
        private void SetDefaultSortType(string sortProperty)
        {
            // Stores the sort key that matches the property, so it agrees with the keys from
            // SortTypeFromZH. Any other property leaves the stored value as it was.
            if (sortProperty == "Name")
            {
                vm.defaultSortType = "TreeViewFileNameSort";
            }
            else if (sortProperty == "ModifyTimeStr")
            {
                vm.defaultSortType = "TreeViewModifyTimeSort";
            }
            else if (sortProperty == "ExtensionName")
            {
                vm.defaultSortType = "TreeViewTypeSort";
            }
            else if (sortProperty == "DirSizeStr")
            {
                vm.defaultSortType = "TreeViewDurSort";
            }
            else if (sortProperty == "Length")
            {
                vm.defaultSortType = "TreeViewSizeSort";
            }
        }


        #endregion

        #region 内部/外部存储切换

        /// <summary>
        /// Internal storage tab: goes back to the root and lists FileType files. Nothing happens in
        /// the download view, or while vm is still null before IsDownloadView is set.
        /// </summary>
        private void DownloadModelTypeChangeForRecent(object sender, RoutedEventArgs e)
        {
            if (IsDownloadView)
            {
                return;
            }
            if (vm == null)
            {
                return;
            }
            vm.LastSelectedFileDir = null;
            vm.QueryDownloadFiles(SFModelType.FileType);
            RefreshPath();
        }

        /// <summary>
        /// External storage tab: goes back to the root and lists the SD card with SDCardType.
        /// </summary>
        private void DownloadModelTypeChangeForMost(object sender, RoutedEventArgs e)
        {
            if (IsDownloadView)
            {
                return;
            }
            vm.LastSelectedFileDir = null;
            vm.QueryDownloadFiles(SFModelType.SDCardType);
            RefreshPath();
        }
        #endregion

        /// <summary>
        /// Keeps the hidden view roughly in step with the scrolled one. Scrolling down follows the
        /// last visible item and scrolling up the first, and that item's container is brought into
        /// view in the other view. Scrolling the grid also requests thumbnails.
        /// </summary>
        private void downloadGridList_ScrollChanged(object sender, System.Windows.Controls.ScrollChangedEventArgs e)
        {

            List<object> visibleItems = new List<object>();
            if (sender is ListView)
            {
                visibleItems = GetVisibleItemsGridView();
            }
            else
            {
                var parentTree = VisualTreeHelper.GetParent(downloadTreeView) as FrameworkElement;
                visibleItems = WPFVisualTreeHelper.GetVisibleItemsFromListbox(downloadTreeView, parentTree);
            }
            if (visibleItems != null && visibleItems.Count > 0)
            {
                SFFileShowModel model;
                if (e.VerticalChange > 0)
                {
                    model = visibleItems.LastOrDefault() as SFFileShowModel;
                }
                else
                {
                    model = visibleItems.FirstOrDefault() as SFFileShowModel;
                }
                if (sender is TreeListView)
                {
                    var downloadGridItem = downloadGridList.ItemContainerGenerator.ContainerFromItem(model) as ListBoxItem;
                    if (downloadGridItem != null)
                    {
                        downloadGridItem.BringIntoView();
                    }
                }
                else if (sender is ListView)

                {
                    // The tree's layout is updated first so that containers exist for
                    // ContainerFromItem to find.
                    downloadTreeView.UpdateLayout();
                    var downloadTreeItem = downloadTreeView.ItemContainerGenerator.ContainerFromItem(model) as TreeListViewItem;
                    if (downloadTreeItem != null)
                    {
                        downloadTreeItem.BringIntoView();
                    }

                }
            }
        }

        /// <summary>
        /// Ignored when the mouse is over nothing. In the tree, a single selected item that is not
        /// in the top-level folder list, such as a nested child, becomes SelectedDownloadInfo. The
        /// adorner and counts are then refreshed.
        /// </summary>
        private void downloadTreeView_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (e.MouseDevice.DirectlyOver == null)
                return;
            if (sender is TreeView)
            {
                if (vm.SelectedDownloadInfos.Count == 1 && !vm.CurrPathDownloadInfos.Contains(vm.SelectedDownloadInfos[0]))
                {
                    vm.SelectedDownloadInfo = vm.SelectedDownloadInfos[0];
                }
            }
            var selectedItems = new List<BaseModel>();
            vm.SelectedDownloadInfos.ForEach(d => selectedItems.Add(d));
            adornerView.ChangedMovingItems(selectedItems, vm.CurrentModelType);
            vm.RefreshItemCounts();
        }
        #region 视图切换事件

        /// <summary>
        /// Checked can fire before the named elements exist, so those cases are skipped. The two
        /// buttons are kept exclusive, and the grid is shown and focused and requests thumbnails
        /// for its visible items.
        /// </summary>
        private void gridViewButton_Checked(object sender, RoutedEventArgs e)
        {
            if (downloadTreeView == null || downloadGridList == null)
            {
                return;
            }
            treeViewButton.IsChecked = false;
            vm.IsGridView = true;
            downloadTreeView.Visibility = Visibility.Collapsed;
            downloadGridList.Visibility = Visibility.Visible;
            downloadGridList.Focus();
            backBtn.Visibility = vm.IsRootDir ? Visibility.Hidden : Visibility.Visible;
            GetVisibleItemsGridView();
        }

        /// <summary>
        /// Shows and focuses the tree and unchecks the grid button. The back button is updated in
        /// the same way as in grid mode.
        /// </summary>
        private void treeViewButton_Checked(object sender, RoutedEventArgs e)
        {
            if (downloadTreeView == null || downloadGridList == null)
            {
                return;
            }
            gridViewButton.IsChecked = false;
            vm.IsGridView = false;
            downloadTreeView.Visibility = Visibility.Visible;
            downloadTreeView.Focus();
            downloadGridList.Visibility = Visibility.Collapsed;
            backBtn.Visibility = vm.IsRootDir ? Visibility.Hidden : Visibility.Visible;
        }
        #endregion

    }
}
