/*
 * Code-behind for a WPF control that shows audio folders and their files in a tree list with grid
 * columns, and turns mouse, keyboard and context-menu input into play, open, copy and delete
 * actions. Every action reads the current selection from the view model's SelectedAudioFoldInfos
 * and hands the work to the view model, FileOperationHelper or the Messenger. Delete is split in
 * two: DeleteMenuItemClick saves the selected folder and file positions in two fields, and
 * OnDeleteFoldItemsSucceed reads them after the removal to choose what to select next. Two more
 * fields hold the sort column and direction between header clicks, and a drag handler keeps column
 * widths within fixed limits.
 */
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Modules.Audio.ViewModels;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.UICommon.TreeList;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using IxdaLia.Infrastructure;
using System.Windows.Data;
using IxdaLia.ContextMenus;
using IxdaLia.UICommon.Enums;
using IxdaLia.UICommon.Helpers.Feedback;

namespace IxdaLia.Modules.Audio.Views
{
    /// <summary>
    /// AudioFolderView.xaml 的交互逻辑
    /// </summary>
    public partial class AudioFolderView : UserControl
    {
        /// <summary>
        /// 删除后的回调
        /// </summary>
        private event Action<List<BaseModel>> deleteItemsSucceedCallback;
        /// <summary>
        /// Position in Vm.AudioFolds of the folder that was selected when a delete started, or -1
        /// when none was found; written by DeleteMenuItemClick and read by
        /// OnDeleteFoldItemsSucceed.
        /// </summary>
        private int selectedFoldIndex;
        /// <summary>
        /// Position of the selected file within its folder's Children, or -1 when the first
        /// selected item is a folder or is not inside an expanded folder; this -1 decides which
        /// branch the delete callback takes.
        /// </summary>
        private int selecteFileIndex;
        private AudioRightViewViewModel Vm => DataContext as AudioRightViewViewModel;
        /// <summary>
        /// Sort state kept across header clicks: a second click on the same header flips the
        /// direction, and _lastSortedColumn records which header currently shows an arrow template.
        /// </summary>
        private ListSortDirection _sortDirection = ListSortDirection.Ascending;
        private GridViewColumnHeader _lastSortedColumn = null;
        /// <summary>
        /// 右键菜单 ContextMenu
        /// </summary>
        public ContextMenu AudioListContextMenu => FindResource("AudioListMenu") as ContextMenu;

        public AudioFolderView()
        {
            this.selectedFoldIndex = -1;
            this.selecteFileIndex = -1;
            this.InitializeComponent();
            // Listens for Thumb drags with handledEventsToo set to true, so resize drags on the
            // column headers reach the width clamp even when the header has already marked the
            // event handled.
            this.foldTreeView.AddHandler(System.Windows.Controls.Primitives.Thumb.DragDeltaEvent, new DragDeltaEventHandler(this.GridViewColumnHeader_SizeChanged), true);
        }

        private void foldTreeView_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The menu is rebuilt on right-button release, after the preview right-button-down
            // handler has fixed the selection it is built from.
            this.foldTreeView_MouseRightButtonUp();
        }

        /// <summary>
        /// 右键菜单处理
        /// </summary>
        private void foldTreeView_MouseRightButtonUp()
        {
            // Clearing first means each right click builds the menu from scratch instead of adding
            // to the items of the last click.
            this.AudioListContextMenu.Items.Clear();
            IRightMenuClick rightMenuClick = new RightMenuClick();
            if (rightMenuClick != null)
            {
                var items = Vm.SelectedAudioFoldInfos.Select(p => p as BaseModel).ToList();
                // With nothing selected the method returns here, leaving the menu empty and
                // attaching no handlers.
                if (items == null || items.Count <= 0)
                {
                    return;
                }
                rightMenuClick.AddMenuItem(AudioListContextMenu, SideBarViewType.AudioView, items);
            }
            AttachEventForRightMenu(AudioListContextMenu);
        }

        private void AttachEventForRightMenu(ContextMenu c)
        {
            // Wires each MenuItem's Click to a handler chosen by the MenuType in its Tag. Entries
            // that are not MenuItems are skipped, and types other than the four listed get no
            // handler. The method returns at the first MenuItem whose Tag is null, so any items
            // after it are left unwired.
            foreach (var item in c.Items)
            {
                if (item is MenuItem)
                {
                    var menuItem = (MenuItem) item;
                    if (menuItem.Tag == null)
                    {
                        return;
                    }
                    var menutype = (MenuType) menuItem.Tag;
                   
                    switch (menutype)
                    {
                        case MenuType.Play:
                            menuItem.Click += PlayerMenuItemClick;
                            break;
                        case MenuType.OpenDirectory:
                            menuItem.Click += OpenMenuItemClick;
                            break;
                        case MenuType.ExportMenu:
                            menuItem.Click += CopyMenuItemClick;
                            break;
                        case MenuType.Delete:
                            menuItem.Click += DeleteMenuItemClick;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a play list and a starting song, then sends both as a tuple under the PlaySongs
        /// token. For a folder, its children are matched by Id against Vm.SongsInfo in child order.
        /// For example, children A, B, C where only B is missing from SongsInfo give the list [A,
        /// C], starting at A.
        /// </summary>
        private void PlayerMenuItemClick(object c,RoutedEventArgs e)
        {
            if (Vm.SelectedAudioFoldInfos.FirstOrDefault() != null)
            {
                var songItems = new List<SFSongInfo>();
                SFSongInfo songInfo;
                if (Vm.SelectedAudioFoldInfos.First().IsDirectory)
                {
                    foreach (var item in Vm.SelectedAudioFoldInfos.First().Children)
                    {
                        var audio = Vm.SongsInfo.FirstOrDefault(p => p.Id == item.Id);
                        if (audio != null)
                        {
                            songItems.Add(audio);
                        }
                    }

                    // A folder whose children match no song sends no message.
                    if (songItems.Count == 0)
                    {
                        return;
                    }
                    //这是一个文件夹的双击操作，找到第一个，然后从songsinfo里面找到匹配列表里面的第一个
                    songInfo = songItems.First();
                }
                else
                {
                    // A single file becomes a one-song list whose starting song is that same song.
                    songInfo = Vm.SongsInfo.FirstOrDefault(p => p.Id == Vm.SelectedAudioFoldInfos.First().Id);
                    songItems = new List<SFSongInfo>() {songInfo};
                }
                Messenger.Default.Send(
                    new Tuple<List<SFSongInfo>, SFSongInfo>(songItems,songInfo),
                    FolderViewMessengerTokens.PlaySongs);
            }
        }

        #region delete for new architeture

        /// <summary>
        /// 删除方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DeleteMenuItemClick(object sender, RoutedEventArgs e)
        {
            // Both indices are reset first, so positions saved by an earlier delete cannot reach
            // this delete's callback.
            selectedFoldIndex = -1;
            selecteFileIndex = -1;
            //获取选中的Items
            var itemlist = Vm.SelectedAudioFoldInfos.Select(p => p as BaseModel).ToList();
            if (itemlist.Count == 0)
            {
                return;
            }

            //得到当前选中的Item在foldinfo里面的位置
            if ((itemlist[0]).IsDirectory)
            {
                // A selected folder is located among the top-level folders only; the file index
                // stays -1, so the callback reselects a folder.
                selectedFoldIndex = Vm.AudioFolds.IndexOf(itemlist[0] as SFFoldInfo);
            }
            else
            {
                // For a file, only expanded folders are searched for a selected child with the
                // same Id. The break leaves only the inner loop, so the outer scan continues over
                // the remaining folders.
                foreach (var item in Vm.AudioFolds)
                {
                    if (item.IsDirectory && item.IsExpanded)
                    {
                        //展开的文件夹
                        foreach (var child in item.Children)
                        {
                            if (child.IsSelected && child.Id == itemlist[0].Id)
                            {
                                selectedFoldIndex = Vm.AudioFolds.IndexOf(item);
                                selecteFileIndex = item.Children.IndexOf(child);
                                break;
                            }
                        }
                    }
                }
            }

            // Folders are expanded into their children and Contains skips repeats. For example,
            // selecting folder F with children a and b together with file a yields [a, b].
            var filesToDelete = new List<BaseModel>();

            //如果是文件则直接加入List等待删除
            //如果是文件夹 则将该文件夹下的所有文件加入到List
            for (var i = 0; i < itemlist.Count; i++)
            {
                if (itemlist[i].IsDirectory)
                {
                    foreach (var item in (itemlist[i] as SFFoldInfo).Children)
                    {
                        if (!filesToDelete.Contains(item))
                            filesToDelete.Add(item);
                    }
                }
                else
                {
                    if (!filesToDelete.Contains(itemlist[i]))
                        filesToDelete.Add(itemlist[i]);
                }
            }

            // The confirmation counts the selected items as the user sees them, folders counted
            // once, while filesToDelete, the expanded list of files, is what is actually deleted.
            var toDeleteItemList =
                Vm.SelectedAudioFoldInfos.Select(p => p as BaseModel)
                    .ToList();

            // Nothing is deleted unless this call returns true for the counted selection.
            if (FileOperationHelper.IsDeleteFileFromDevice(SFModelType.AudioType, toDeleteItemList.Count))
            {
                // Removing before adding keeps exactly one subscription of
                // OnDeleteFoldItemsSucceed however many deletes run, so each successful delete
                // triggers a single reselection.
                deleteItemsSucceedCallback -= OnDeleteFoldItemsSucceed;
                deleteItemsSucceedCallback += new Action<List<BaseModel>>(OnDeleteFoldItemsSucceed);
                FileOperationHelper.DeleteFilesFromDevice(SFModelType.AudioType, filesToDelete, deleteItemsSucceedCallback);
            }
        }

        /// <summary>
        /// 删除后的回调方法
        /// </summary>
        /// <param name="list"></param>
        private void OnDeleteFoldItemsSucceed(List<BaseModel> list)
        {
            // The view model removes the deleted items first, so the index checks below run
            // against the collections as they are after the delete.
            Vm.AudioDeleteItemsEvent(list);
            // Folder case: with folders [A, B, C], deleting C (index 2) leaves two folders, so
            // Count 2 < 3 and the last folder, B, is selected. A saved index of -1 also falls
            // through to selecting the last folder.
            if (selecteFileIndex == -1)
            {
                //如果删除的是一个文件夹则找到未删除之前的文件夹位置 将该位置的文件夹选中
                if (selectedFoldIndex >= 0 && Vm.AudioFolds.Count >= selectedFoldIndex+1)
                {
                    foreach (var item in Vm.AudioFolds)
                    {
                        item.IsSelected = false;
                    }
                    // Before the delete, selectedFoldIndex held the removed folder's position, so
                    // after removal the folder that moved up into that slot is selected. The index
                    // >= 0 and Count >= index+1 guards keep the indexer in range.
                    Vm.AudioFolds[selectedFoldIndex].IsSelected = true;
                }
                else if (Vm.AudioFolds.LastOrDefault() != null)
                {
                    //如果已经没有下一个文件夹则选中最后一个
                    Vm.AudioFolds.LastOrDefault().IsSelected = true;
                }
            }
            else
            {
                //文件被删除则选中删除之前选中的文件所在位置的文件
                if (Vm.AudioFolds.Count >= selectedFoldIndex + 1)
                {
                    // File case: the same slot in the same folder is reselected. With children [x,
                    // y, z], deleting y (index 1) leaves [x, z] and selects z; deleting z (index
                    // 2) leaves [x, y] and selects y as the last child.
                    var selectFold = Vm.AudioFolds[selectedFoldIndex];
                    if (selectFold.Children.Count >= selecteFileIndex + 1)
                    {
                        foreach (var item in selectFold.Children)
                        {
                            item.IsSelected = false;
                        }
                        selectFold.Children[selecteFileIndex].IsSelected = true;
                    }
                    else if (selectFold.Children.LastOrDefault() != null)
                    {
                        //如果已经没有下一个文件则选中最后一个
                        selectFold.Children.LastOrDefault().IsSelected = true;
                    }
                }
                else if (Vm.AudioFolds.LastOrDefault() != null)
                {
                    // Reached when the folder count is now at or below the saved folder index, for
                    // example after the folder itself was removed; the last folder is selected.
                    Vm.AudioFolds.LastOrDefault().IsSelected = true;
                }
            }
        }

        #endregion

        private void CopyMenuItemClick(object c, RoutedEventArgs e)
        {
            if (Vm.SelectedAudioFoldInfos == null || Vm.SelectedAudioFoldInfos.Count <= 0)
            {
                return;
            }
            var selectItemList = Vm.SelectedAudioFoldInfos.ToList();
            // A folder whose path equals the directory of a selected file is dropped from the
            // selection, so that file is copied on its own instead of together with the whole
            // folder. Find removes only the first folder with that path.
            var fileList = selectItemList.FindAll(p => !p.IsDirectory);
            if (fileList != null && fileList.Count > 0)
            {
                foreach (var item in fileList)
                {
                    var folder = selectItemList.Find(p => p.Path == FilePathHelper.GetDirectoryName(item.Path));
                    if (folder != null)
                    {
                        selectItemList.Remove(folder);
                    }
                }
            }
            var itemsToCopy = new List<BaseModel>();
            foreach (var item in selectItemList)
            {
                if (item.IsDirectory)
                {
                    itemsToCopy.Add(item);
                }
                else
                {
                    // Each file carries a destination folder derived through FilePathHelper from
                    // its own directory path; folders are passed on unchanged.
                    item.DestFolderWhenDownload = FilePathHelper.GetFileName(FilePathHelper.GetDirectoryName(item.Path));
                    itemsToCopy.Add(item);
                }
            }
            FileOperationHelper.CopyFilesToTargetPath(itemsToCopy, SFModelType.AudioType);
        }


        private void OpenMenuItemClick(object c, RoutedEventArgs e)
        {
            // Opening acts only on a single selection: a folder is expanded in the tree and the
            // action is recorded, while a file is opened through FileOperationHelper.
            if (Vm.SelectedAudioFoldInfos.Count != 1)
            {
                return;
            }
            if (Vm.SelectedAudioFoldInfos.First() != null)
            {
                if (Vm.SelectedAudioFoldInfos.First().IsDirectory)
                {
                    Vm.SelectedAudioFoldInfos.First().IsExpanded = true;
                    ReportHelper.OpendirActionRecorder(SFModelType.AudioType);
                }
                else
                {
                    FileOperationHelper.OpenFile(Vm.SelectedAudioFoldInfos.First(), SFModelType.AudioType);
                }
            }
        }

        #region Events
        private void foldTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            // The handlers called below are passed null for sender and arguments; none of them
            // reads either.
            if (e.Key == Key.Return)
            {
                OpenMenuItemClick(null,null);
            }
            if (e.Key == Key.Delete)
            {
                // Delete is marked handled so the tree does not also process the key.
                DeleteMenuItemClick(null,null);
                e.Handled = true;
            }
            // The modifier test masks only Control, so Ctrl+Shift+A also selects all.
            if (Key.A == e.Key && (Keyboard.Modifiers & (ModifierKeys.Control))== (ModifierKeys.Control))
            {
                RecuriveSelected(Vm.AudioFolds);
                // Counts are refreshed after the bulk selection so the view model's totals match
                // the new IsSelected values.
                Vm.RefreshItemCounts();
            }
            //add for ctrl c
            if (Key.C == e.Key && (Keyboard.Modifiers & (ModifierKeys.Control))== (ModifierKeys.Control))
            {
                CopyMenuItemClick(null, null);
            }

        }
        /// <summary>
        /// Selects every item at this level and descends only into expanded folders, so the
        /// children of collapsed folders stay unselected.
        /// </summary>
        private void RecuriveSelected(ObservableCollection<SFFoldInfo> list)
        {
            foreach (var item in list)
            {
                item.IsSelected = true;
                if (item.Children != null && item.IsExpanded)
                {
                    RecuriveSelected(item.Children);
                }
            }
        }

        /// <summary>
        /// Same as opening except that a double-clicked file is played instead of opened.
        /// </summary>
        private void foldTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (Vm.SelectedAudioFoldInfos.Count != 1)
            {
                return;
            }
            if (Vm.SelectedAudioFoldInfos.First() != null)
            {
                if (Vm.SelectedAudioFoldInfos.First().IsDirectory)
                {
                    Vm.SelectedAudioFoldInfos.First().IsExpanded = true;
                    ReportHelper.OpendirActionRecorder(SFModelType.AudioType);
                }
                else
                {
                    PlayerMenuItemClick(null, null);
                }
            }
        }

        private void foldTreeView_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var fe = e.OriginalSource as FrameworkElement;
            // Right-clicking a row that is not selected makes it the only selection before the
            // menu is built; right-clicking a row that is already selected keeps a multi-selection
            // intact.
            if (fe.DataContext is SFFoldInfo && !(fe.DataContext as SFFoldInfo).IsSelected)
            {
                foreach (var item in Vm.SelectedAudioFoldInfos)
                {
                    item.IsSelected = false;
                }
                (fe.DataContext as SFFoldInfo).IsSelected = true;
            }
        }

        private void foldTreeView_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A single selection that is not a top-level folder, meaning a file, becomes the view
            // model's SelectedFile.
            if (this.Vm.SelectedAudioFoldInfos.Count == 1 && !this.Vm.AudioFolds.Contains(this.Vm.SelectedAudioFoldInfos[0]))
            {
                this.Vm.SelectedFile = this.Vm.SelectedAudioFoldInfos[0];
            }
            // A plain click, with neither Ctrl nor Shift held, deselects everything except the
            // clicked row, leaving it as the only selection.
            if ((Keyboard.Modifiers & (ModifierKeys.Control)) != (ModifierKeys.Control) && (Keyboard.Modifiers & (ModifierKeys.Shift)) != (ModifierKeys.Shift) && (e.OriginalSource as FrameworkElement).DataContext is SFFoldInfo)
            {
                foreach (var item in Vm.SelectedAudioFoldInfos)
                {
                    if (item != (e.OriginalSource as FrameworkElement).DataContext as SFFoldInfo)
                    {
                        item.IsSelected = false;
                    }
                }
            }
            Vm.RefreshItemCounts();
            // Focus is returned to the tree so Enter, Delete, Ctrl+A and Ctrl+C reach
            // foldTreeView_KeyDown.
            foldTreeView.Focus();
        }
        private void GridViewColumnHeader_SizeChanged(object sender, DragDeltaEventArgs e)
        {
            var thumb = e.OriginalSource as Thumb;
            if (thumb.TemplatedParent is GridViewColumnHeader)
            {
                //控制宽度
                var head = thumb.TemplatedParent as GridViewColumnHeader;
                // Unknown columns get 100 for both limits, so they stay 100 wide. Headers are
                // matched by comparing their text with localized resource strings: title 400–800,
                // length 90–150, singer 80–250.
                double maxWidth = 100, minWidth = 100;
                if ((head.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["AudioTitleName"] as string)
                {
                    maxWidth = 800;
                    minWidth = 400;
                }
                else if ((head.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["AudioLengthName"] as string)
                {
                    maxWidth = 150;
                    minWidth = 90;
                }
                else if ((head.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["AudioSingerName"] as string)
                {
                    maxWidth = 250;
                    minWidth = 80;
                }
                if (head.Column.ActualWidth < minWidth)
                {
                    head.Column.Width = minWidth;
                }
                // For example, dragging the title column to 900 gives an ActualWidth of 900, which
                // is over 800, so Width is set to 800.
                if (head.Column.ActualWidth > maxWidth)
                {
                    head.Column.Width = maxWidth;
                }
            }
        }
        /// <summary>
        /// 点击列头排序  高亮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyListBoxColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            var columnheaderclicked = e.OriginalSource as GridViewColumnHeader;
            if (columnheaderclicked == null || columnheaderclicked.Column == null)
            {
                return;
            }
            // Clicking Title sorts ascending; clicking it again sorts descending; then clicking
            // Length resets Title to the normal arrow and sorts ascending by Duration.
            if (_lastSortedColumn == columnheaderclicked)
            {
                _sortDirection = _sortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            }
            else
            {
                if (_lastSortedColumn != null && _lastSortedColumn.Column!=null)
                {
                    _lastSortedColumn.Column.HeaderTemplate = this.Resources["HeaderTemplateArrowNormal"] as DataTemplate;
                }
                _lastSortedColumn = columnheaderclicked;
                _sortDirection = ListSortDirection.Ascending;
            }
            // 设置列头的标识
            if (_sortDirection == ListSortDirection.Ascending)
            {
                // The arrow template is set before the header is checked, so a header outside the
                // known columns still shows an arrow even though it does not sort.
                columnheaderclicked.Column.HeaderTemplate = this.Resources["HeaderTemplateArrowUp"] as DataTemplate;
            }
            else
            {
                columnheaderclicked.Column.HeaderTemplate = this.Resources["HeaderTemplateArrowDown"] as DataTemplate;
            }

            //开始排序
            string header = (_lastSortedColumn.Column.Header as ContentControl).Content.ToString();
            if (header != null)
            {
                // sortBy is null for a header outside the three known columns; such a header
                // does not sort.
                string sortBy = this.GetBindingForGridViewColumn(header);
                if (sortBy == null)
                {
                    return;
                }
                ListCollectionView lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(foldTreeView.ItemsSource);
                // Clearing first leaves exactly one sort description, so the new sort replaces the
                // previous one instead of adding to it.
                lcv.SortDescriptions.Clear();
                lcv.SortDescriptions.Add(new SortDescription(sortBy, _sortDirection));
            }
        }

        
        // 获取GridViewColumn的Name => 用来确定列头的Binding
        private string GetBindingForGridViewColumn(string gridViewColumnHeader)
        {
            // Maps localized header text to the item property the view sorts by, and returns null
            // for any other header.
            if (gridViewColumnHeader == Application.Current.Resources["AudioTitleName"] as string)
            {
                return "Name";
            }
            else if (gridViewColumnHeader == Application.Current.Resources["AudioLengthName"] as string)
            {
                return "Duration";
            }
            else if (gridViewColumnHeader == Application.Current.Resources["AudioSingerName"] as string)
            {
                return "Artist";
            }
            return null;
        }
        #endregion
    }

   
}
