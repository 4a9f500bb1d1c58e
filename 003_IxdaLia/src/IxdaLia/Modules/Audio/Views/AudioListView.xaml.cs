/*
 * Code-behind for a WPF song list. It builds the right-click menu for the selected songs and sends
 * its open, folder, delete and export items, and the Return, Delete and Ctrl+C keys, either to
 * FileOperationHelper or to a PlayMusic message. Clicking a column header sorts the list view by a
 * property chosen from the header's localized text. A worker task then copies the sorted items
 * back into the view model's SongsInfo and announces the new order. Column visibility is kept as a
 * list of tokens in an XML file: loading and the column menu's Initialized handler read it, and
 * each column menu click changes one column's width and rewrites the file.
 */
using IxdaLia.ContextMenus;
using IxdaLia.Core;
using IxdaLia.Core.ContextMenus;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Localization;
using IxdaLia.Modules.Audio.Config;
using IxdaLia.Modules.Audio.ViewModels;
using IxdaLia.UICommon.Controls;
using IxdaLia.UICommon.Enums;
using IxdaLia.UICommon.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using IxdaLia.UICommon.ContextMenus;
using GalaSoft.MvvmLight.Messaging;
using System.IO;

namespace IxdaLia.Modules.Audio.Views
{
    /// <summary>
    /// AudioListView.xaml 的交互逻辑
    /// </summary>
    public partial class AudioListView : UserControl
    {
        /// <summary>
        /// Widths given to each column when it is shown; a hidden column gets width 0 instead. Both
        /// the saved-state loader and the column menu handlers use these values, so changing one
        /// changes the shown width on both paths.
        /// </summary>
        private readonly double AlbumMaxWidth = 200;
        private readonly double TimeWidth = 110;
        private readonly double SizeWidth = 100;
        private readonly double YearWidth = 100;
        private readonly double GenreWidth = 120;
        private readonly double ArtistWidth = 180;
        private readonly double KindWidth = 120;
        private readonly double TrackWidth = 120;
        private readonly double PathWidth = 250;

        /// <summary>
        /// Looked up from the control's resources on every access, so the right-click handler and
        /// AttachButtonClick work on the same resource menu. FindResource throws if the key is not
        /// found.
        /// </summary>
        public System.Windows.Controls.ContextMenu AudioListContextMenu
        {
            get
            {
                return FindResource("AudioListMenu") as ContextMenu;
            }
        }

        /// <summary>
        /// Null when the DataContext is some other type. The handlers below dereference it without
        /// a check, so they rely on the view being bound to an AudioRightViewViewModel.
        /// </summary>
        private AudioRightViewViewModel ViewModel
        {
            get { return DataContext as AudioRightViewViewModel; }
        }

        /// <summary>
        /// Set by DeleteMenuItemClick and passed to FileOperationHelper as the callback to run
        /// after deletion.
        /// </summary>
        event Action<List<BaseModel>> DeleteCompleted;
        /// <summary>
        /// Position in SongsInfo of the first selected song when a delete starts; the delete
        /// callback reads it to choose the next selection.
        /// </summary>
        int currentIndex;

        public AudioListView()
        {
            // Settings file for column visibility, under IxdaLia in the user's
            // LocalApplicationData folder. It is assigned before InitializeComponent, so the path
            // is already set for any handler that runs while the XAML loads.
            fileSavePath = string.Format(@"{0}\IxdaLia\SongsSetting.xml", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            InitializeComponent();
            // handledEventsToo is true, so the column-width clamp also receives Thumb drag events
            // that the header has already marked handled.
            this.MusicList.AddHandler(Thumb.DragDeltaEvent, new DragDeltaEventHandler(ColumnHeader_DragDelta), true);
        }

        private void AudioListView_OnMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The shared menu is emptied and refilled on each right-click, so its items follow the
            // current selection.
            AudioListContextMenu.Items.Clear();
            IRightMenuClick rightMenuClick = new RightMenuClick();
            if (rightMenuClick != null)
            {
                var models = ViewModel.SelectedSongsInList.Select(p => p as BaseModel).ToList();
                // With nothing selected the method returns here, leaving the menu empty and no
                // click handlers attached.
                if (models == null || models.Count <= 0) return;
                // AddMenuItem fills the menu for the Mp3 view type; AttachButtonClick then reads
                // the MenuType stored in each item's Tag.
                rightMenuClick.AddMenuItem(AudioListContextMenu, SideBarViewType.Mp3, models);
            }
            AttachButtonClick(AudioListContextMenu);
        }

        /// <summary>
        /// Wires each menu item's Click event by the MenuType in its Tag. Types without a case get
        /// no handler here, and entries that are not MenuItem are skipped.
        /// </summary>
        private void AttachButtonClick(ContextMenu items)
        {
            foreach (var item in items.Items)
            {
                if (item is MenuItem)
                {
                    MenuItem mItem = (MenuItem)item;
                    // Returns at the first MenuItem whose Tag is null, so items after it are left
                    // unwired.
                    if (mItem.Tag == null) return;
                    MenuType itemType = (MenuType)mItem.Tag;
                    switch (itemType)
                    {
                        case MenuType.MenuOpen:
                            mItem.Click += OpenFileMenuItemClick;
                            break;
                        case MenuType.OpenDirectory:
                            mItem.Click += OpenFloderMenuItemClick;
                            break;
                        case MenuType.Delete:
                            mItem.Click += DeleteMenuItemClick;
                            break;
                        case MenuType.ExportMenu:
                            mItem.Click += CopyMenuItemClick;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the whole SongsInfo list plus the selected song under the PlayMusic token through
        /// the MVVM Light messenger, to whichever recipient is registered for that token. Because
        /// FreshData rewrites SongsInfo in view order, after a sort the list sent follows the order
        /// shown on screen.
        /// </summary>
        private void OpenFileMenuItemClick(object sender, RoutedEventArgs e)
        {
            var listData = ViewModel.SongsInfo.ToList();
            Messenger.Default.Send(new Tuple<List<SFSongInfo>, SFSongInfo>(listData,
                ViewModel.SelectedSongInfo), Messages.PlayMusic);
        }

        /// <summary>
        /// Also reached from the Delete key with null arguments, which it does not use.
        /// </summary>
        public void DeleteMenuItemClick(object sender, RoutedEventArgs e)
        {
            var deleteSongs = ViewModel.SelectedSongsInList.Select(p => p as BaseModel).ToList();
            if (deleteSongs != null && deleteSongs.Count > 0)
            {
                // The position of the first selected song is remembered so that the selection can
                // be put back at that position once deletion completes.
                var selectedSongInfo = ViewModel.SongsInfo.FirstOrDefault(P => P.Id == deleteSongs[0].Id);
                currentIndex = ViewModel.SongsInfo.IndexOf(selectedSongInfo);
                // IsDeleteFileFromDevice decides, given the count, whether to go ahead; when it
                // returns false nothing is deleted and no callback is set.
                if (FileOperationHelper.IsDeleteFileFromDevice(SFModelType.AudioType, deleteSongs.Count))
                {
                    // The event field is replaced on each confirmed delete, so only this delete's
                    // handler is passed on.
                    DeleteCompleted = new Action<List<BaseModel>>(p =>
                    {
                        ViewModel.AudioDeleteItemsEvent(p);
                        // After AudioDeleteItemsEvent has updated SongsInfo, the remembered index
                        // is reused. Example with five songs and one removed: deleting index 1
                        // leaves four, 4 >= 2, so SongsInfo[1] is selected; deleting index 4
                        // leaves four, 4 >= 5 fails, so the last song is selected.
                        ViewModel.SelectedSongInfo = ViewModel.SongsInfo.Count >= currentIndex + 1 ? ViewModel.SongsInfo[currentIndex] : ViewModel.SongsInfo.LastOrDefault();
                    });
                    FileOperationHelper.DeleteFilesFromDevice(SFModelType.AudioType, deleteSongs, DeleteCompleted);
                }
            }
        }

        private void CopyMenuItemClick(object sender, RoutedEventArgs e)
        {
            // Exits when there is no selection, so Ctrl+C with nothing selected does nothing.
            if (ViewModel.SelectedSongsInList == null || ViewModel.SelectedSongsInList.Count <= 0) return;
            var models = ViewModel.SelectedSongsInList.Select(p => p as BaseModel).ToList();
            FileOperationHelper.CopyFilesToTargetPath(models, SFModelType.AudioType);
        }

        private void OpenFloderMenuItemClick(object sender, RoutedEventArgs e)
        {
            // Uses only the single SelectedSongInfo, not the multi-selection that delete and
            // export use.
            if (ViewModel.SelectedSongInfo == null) return;
            FileOperationHelper.OpenFile(ViewModel.SelectedSongInfo, SFModelType.AudioType);
        }

        private void MusicList_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Return goes to the same handler as the OpenDirectory menu item, not to the play path
            // that a double-click takes.
            if (e.Key == Key.Return)
                this.OpenFloderMenuItemClick(null, null);

            // Marked handled so the key stops routing further; Return and Ctrl+C are left
            // unhandled.
            if (e.Key == Key.Delete)
            {
                this.DeleteMenuItemClick(null, null);
                e.Handled = true;
            }

            // HasFlag tests only that Control is held, so Ctrl+Shift+C also reaches the export
            // handler.
            if (e.Key == Key.C && Keyboard.Modifiers.HasFlag(ModifierKeys.Control))
                this.CopyMenuItemClick(null, null);
        }

        private void MusicList_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Plays only when the element under the pointer belongs to a song row; double-clicks
            // elsewhere carry another DataContext and are ignored.
            var datacontext = (e.OriginalSource as FrameworkElement).DataContext;
            if (datacontext is SFSongInfo)
            {
                OpenFileMenuItemClick(sender, e);
            }
        }

        /// <summary>
        /// Sort state kept between header clicks: the direction and, below, the header currently
        /// sorted on.
        /// </summary>
        ListSortDirection descDirection;

        private GridViewColumnHeader listViewSortCol = null;

        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;
            if (headerClicked == null || headerClicked.Column == null) return;
            // Clicking the same header again flips the direction. A new header starts ascending,
            // and the old header's arrow is replaced by the None template.
            if (listViewSortCol == headerClicked)
            {
                descDirection = (descDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending);
            }
            else
            {
                if (listViewSortCol != null && listViewSortCol.Column != null)
                {
                    listViewSortCol.Column.HeaderTemplate = this.Resources["None"] as DataTemplate;
                }
                listViewSortCol = headerClicked;
                descDirection = ListSortDirection.Ascending;
            }
            if (descDirection == ListSortDirection.Descending)
            {
                headerClicked.Column.HeaderTemplate = this.Resources["ArrowDown"] as DataTemplate;
            }
            else
            {
                headerClicked.Column.HeaderTemplate = this.Resources["ArrowUp"] as DataTemplate;
            }
            // The header's text is the lookup key, so sorting only works while header content
            // matches the localized strings GetTagContentName compares against.
            var tagStr = ((ContentControl)listViewSortCol.Column.Header).Content.ToString();
            if (tagStr != null)
            {
                var contentBinding = GetTagContentName(tagStr);
                // A header with no mapped property leaves the sort unchanged, although its arrow
                // template was already updated above.
                if (contentBinding == null) return;
                var cvs = System.Windows.Data.CollectionViewSource.GetDefaultView(MusicList.ItemsSource) as ListCollectionView;
                // DeferRefresh turns the clear and the add into a single refresh. Only one
                // SortDescription is kept, so the list sorts by one column at a time.
                using (cvs.DeferRefresh())
                {
                    cvs.SortDescriptions.Clear();
                    cvs.SortDescriptions.Add(new SortDescription(contentBinding, descDirection));
                }
                // Runs FreshData on a worker thread, so this handler returns before the sorted
                // order is copied into the view model.
                Task.Factory.StartNew(FreshData);
            }
        }

        /// <summary>
        /// Maps a header's text to the SFSongInfo property to sort by, comparing it with strings
        /// held in application resources. It returns null for any other text;
        /// listViewTagSongSpaceAdjust has no entry here, so that header never sorts.
        /// </summary>
        private string GetTagContentName(string tagStr)
        {
            if (tagStr == Application.Current.Resources["listViewTagSongName"] as string)
                return "SongName";
            if (tagStr == Application.Current.Resources["listViewTagSongYear"] as string)
                return "PublishTimeFormat";
            if (tagStr == Application.Current.Resources["listViewTagSongTime"] as string)
                return "SongTimeFormat";
            if (tagStr == Application.Current.Resources["listViewTagSongArtist"] as string)
                return "ArtistName";
            if (tagStr == Application.Current.Resources["listViewTagSongAlbum"] as string)
                return "AlbumName";
            if (tagStr == Application.Current.Resources["listViewTagSongSize"] as string)
                return "SongSizeFormat";
            if (tagStr == Application.Current.Resources["listViewTagSongGenre"] as string)
                return "GenreName";
            if (tagStr == Application.Current.Resources["listViewTagSongKind"] as string)
                return "FileType";
            if (tagStr == Application.Current.Resources["listViewTagSongTrack"] as string)
                return "TrackNum";
            if (tagStr == Application.Current.Resources["listViewTagSongPath"] as string)
                return "FullPath";
            return null;
        }

        /// <summary>
        /// Keeps a resized column's width within its limits.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColumnHeader_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // Only drags of a Thumb inside a GridViewColumnHeader template are handled, which is
            // the header's resize grip; other thumbs pass through.
            Thumb myThumb = e.OriginalSource as Thumb;
            if (myThumb != null && myThumb.TemplatedParent is GridViewColumnHeader)
            {
                GridViewColumnHeader header = myThumb.TemplatedParent as GridViewColumnHeader;
                if (header.Column == null || header.Column.Header == null) return;
                if (!(header.Column.Header is ContentControl)) return;
                if ((header.Column.Header as ContentControl).Content == null) return;
                // Limits used for columns that match no branch below, which pins those columns at
                // 100.
                double maxWidth = 100;
                double minWidth = 100;
                if ((header.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["listViewTagSongName"] as string)
                {
                    maxWidth = 1000;
                    minWidth = 80;
                }
                else if ((header.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["listViewTagSongTime"] as string)
                {
                    maxWidth = 150;
                    minWidth = 80;
                }
                else if ((header.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["listViewTagSongArtist"] as string)
                {
                    maxWidth = 1000;
                    minWidth = 90;
                }
                else if ((header.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["listViewTagSongAlbum"] as string)
                {
                    maxWidth = 1000;
                    minWidth = 80;
                }
                else if ((header.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["listViewTagSongSize"] as string)
                {
                    maxWidth = 1000;
                    minWidth = 80;
                }
                else if ((header.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["listViewTagSongSpaceAdjust"] as string)
                {
                    maxWidth = 250;
                    minWidth = 80;
                }
                else if ((header.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["listViewTagSongGenre"] as string)
                {
                    maxWidth = 250;
                    minWidth = 80;
                }
                else if ((header.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["listViewTagSongKind"] as string)
                {
                    maxWidth = 250;
                    minWidth = 80;
                }
                else if ((header.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["listViewTagSongTrack"] as string)
                {
                    maxWidth = 250;
                    minWidth = 100;
                }
                else if ((header.Column.Header as ContentControl).Content.ToString() == Application.Current.Resources["listViewTagSongPath"] as string)
                {
                    maxWidth = 800;
                    minWidth = 80;
                }
                // Checked after the drag has been applied. Example: the time column dragged to 60
                // is below its minimum of 80, so Width becomes 80 and the item view is refreshed;
                // dragged to 200 it exceeds 150 and is set back to 150 without a refresh.
                if (header.Column.ActualWidth < minWidth)
                {
                    header.Column.Width = minWidth;
                    System.Windows.Data.CollectionViewSource.GetDefaultView(MusicList.ItemsSource).Refresh();
                }
                if (header.Column.ActualWidth > maxWidth)
                {
                    header.Column.Width = maxWidth;
                }
            }
        }

        string fileSavePath;
        /// <summary>
        /// Applies the saved column layout each time the control is loaded.
        /// </summary>
        private void AudioListView_OnLoaded(object sender, RoutedEventArgs e)
        {
            ReadAndDealxmlState();
        }

        /// <summary>
        /// When the file exists and XmlHelper returns a list, every optional column is hidden first
        /// and each token in the list then shows its own column. Columns not listed stay hidden,
        /// and an empty list hides them all. The tokens are the strings SaveState writes and the
        /// column menu items carry in Tag.
        /// </summary>
        private void ReadAndDealxmlState()
        {
            if (File.Exists(fileSavePath))
            {
                var apps = XmlHelper.QueryElementByFile(fileSavePath);

                if (apps != null)
                {
                    //隐藏全部
                    songAlbum.Width = 0d;
                    // With IsHitTestVisible false, the zero-width header takes no mouse input, so
                    // it can be neither sorted nor dragged wider.
                    songAlbumHeader.IsHitTestVisible = false;
                    songSize.Width = 0d;
                    songSizeHeader.IsHitTestVisible = false;
                    songYear.Width = 0d;
                    songYearHeader.IsHitTestVisible = false;
                    songTime.Width = 0d;
                    songTimeHeader.IsHitTestVisible = false;
                    songGenre.Width = 0d;
                    songGenreHeader.IsHitTestVisible = false;
                    songArtist.Width = 0d;
                    songArtistHeader.IsHitTestVisible = false;
                    songKind.Width = 0d;
                    songKindHeader.IsHitTestVisible = false;
                    songTrack.Width = 0d;
                    songTrackHeader.IsHitTestVisible = false;
                    songPath.Width = 0d;
                    songPathHeader.IsHitTestVisible = false;

                    // Tokens that match no branch are ignored; a repeated token just sets the same
                    // width again.
                    foreach (var word in apps)
                    {
                        if (word == "专辑")
                        {
                            songAlbum.Width = AlbumMaxWidth;
                            songAlbumHeader.IsHitTestVisible = true;
                        }
                        if (word == "大小")
                        {
                            songSize.Width = SizeWidth;
                            songSizeHeader.IsHitTestVisible = true;
                        }
                        if (word == "年份")
                        {
                            songYear.Width = YearWidth;
                            songYearHeader.IsHitTestVisible = true;
                        }
                        if (word == "时长")
                        {
                            songTime.Width = TimeWidth;
                            songTimeHeader.IsHitTestVisible = true;
                        }
                        if (word == "流派")
                        {
                            songGenre.Width = GenreWidth;
                            songGenreHeader.IsHitTestVisible = true;
                        }
                        if (word == "歌手")
                        {
                            songArtist.Width = ArtistWidth;
                            songArtistHeader.IsHitTestVisible = true;
                        }
                        if (word == "种类")
                        {
                            songKind.Width = KindWidth;
                            songKindHeader.IsHitTestVisible = true;
                        }
                        if (word == "位置")
                        {
                            songTrack.Width = TrackWidth;
                            songTrackHeader.IsHitTestVisible = true;
                        }
                        if (word == "路径")
                        {
                            songPath.Width = PathWidth;
                            songPathHeader.IsHitTestVisible = true;
                        }
                    }
                    return;
                }
            }
            // With no file or no list, the default layout shows album, size, year and time and
            // hides the rest. Only the hidden columns' headers are changed here; the four shown
            // columns keep their current hit-test setting.
            songAlbum.Width = AlbumMaxWidth;
            songSize.Width = SizeWidth;
            songYear.Width = YearWidth;
            songTime.Width = TimeWidth;
            songGenre.Width = 0d;
            songGenreHeader.IsHitTestVisible = false;
            songArtist.Width = 0d;
            songArtistHeader.IsHitTestVisible = false;
            songKind.Width = 0d;
            songKindHeader.IsHitTestVisible = false;
            songTrack.Width = 0d;
            songTrackHeader.IsHitTestVisible = false;
            songPath.Width = 0d;
            songPathHeader.IsHitTestVisible = false;
        }
        /// <summary>
        /// Sets the column menu's check marks from the same saved list by matching each MenuItem's
        /// Tag text against it. With no file or no list, the four default tokens are checked, the
        /// same columns ReadAndDealxmlState shows by default. It only ever sets IsChecked to true.
        /// </summary>
        private void AudioListViewContextMenu_Initialized(object sender, EventArgs e)
        {
            if (File.Exists(fileSavePath))
            {
                var apps = XmlHelper.QueryElementByFile(fileSavePath);
                if (apps != null)
                {
                    foreach (var item in (sender as ContextMenu).Items)
                    {
                        if (item is MenuItem && apps.Contains((item as MenuItem).Tag.ToString()))
                        {
                            (item as MenuItem).IsChecked = true;
                        }
                    }
                    return;
                }
            }

            //默认勾中专辑，大小，年份，时长
            foreach (var item in (sender as ContextMenu).Items)
            {
                if (item is MenuItem && new string[] { "专辑", "大小", "年份", "时长" }.Contains((item as MenuItem).Tag.ToString()))
                {
                    (item as MenuItem).IsChecked = true;
                }
            }
        }

        /// <summary>
        /// A width above 0 is the visibility test, matching the 0 width that the hide paths set.
        /// Token order in the file follows this fixed sequence, not the order in which columns were
        /// shown.
        /// </summary>
        private void SaveState()
        {
            var list = new List<string>();
            if (songAlbum.Width > 0d) list.Add("专辑");
            if (songSize.Width > 0d) list.Add("大小");
            if (songYear.Width > 0d) list.Add("年份");
            if (songTime.Width > 0d) list.Add("时长");
            if (songGenre.Width > 0d) list.Add("流派");
            if (songArtist.Width > 0d) list.Add("歌手");
            if (songKind.Width > 0d) list.Add("种类");
            if (songTrack.Width > 0d) list.Add("位置");
            if (songPath.Width > 0d) list.Add("路径");
            XmlHelper.CreateElementByObjects(fileSavePath, list);
        }

        #region Attri
        /// <summary>
        /// Each handler below reads the item's IsChecked as it stands when Click is raised, shows
        /// or hides one column, then saves the whole layout, so the file follows every toggle.
        /// </summary>
        private void TimeMI_OnClick(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                songTime.Width = this.TimeWidth;
                songTimeHeader.IsHitTestVisible = true;
            }
            else
            {
                songTime.Width = 0d;
                songTimeHeader.IsHitTestVisible = false;
            }
            SaveState();
        }

        private void ArtistMI_OnClick(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                songArtist.Width = ArtistWidth;
                songArtistHeader.IsHitTestVisible = true;
            }
            else
            {
                songArtist.Width = 0d;
                songArtistHeader.IsHitTestVisible = false;
            }
            SaveState();
        }

        private void AlbumMI_OnClick(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                songAlbum.Width = AlbumMaxWidth;
                songAlbumHeader.IsHitTestVisible = true;
            }
            else
            {
                songAlbum.Width = 0d;
                songAlbumHeader.IsHitTestVisible = false;
            }
            SaveState();
        }

        private void GenreMI_OnClick(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                songGenre.Width = GenreWidth;
                songGenreHeader.IsHitTestVisible = true;
            }
            else
            {
                songGenre.Width = 0d;
                songGenreHeader.IsHitTestVisible = false;
            }
            SaveState();
        }

        private void YearMI_OnClick(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                songYear.Width = YearWidth;
                songYearHeader.IsHitTestVisible = true;
            }
            else
            {
                songYear.Width = 0d;
                songYearHeader.IsHitTestVisible = false;
            }
            SaveState();
        }

        private void KindMI_OnClick(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                songKind.Width = KindWidth;
                songKindHeader.IsHitTestVisible = true;
            }
            else
            {
                songKind.Width = 0d;
                songKindHeader.IsHitTestVisible = false;
            }
            SaveState();
        }

        private void TrackPosition_OnClick(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                songTrack.Width = TrackWidth;
                songTrackHeader.IsHitTestVisible = true;
            }
            else
            {
                songTrack.Width = 0d;
                songTrackHeader.IsHitTestVisible = false;
            }
            SaveState();
        }

        private void LocalPathMI_OnClick(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                songPath.Width = PathWidth;
                songPathHeader.IsHitTestVisible = true;
            }
            else
            {
                songPath.Width = 0d;
                songPathHeader.IsHitTestVisible = false;
            }
            SaveState();

        }

        private void SizeMI_OnClick(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                songSize.Width = SizeWidth;
                songSizeHeader.IsHitTestVisible = true;
            }
            else
            {
                songSize.Width = 0d;
                songSizeHeader.IsHitTestVisible = false;
            }
            SaveState();
        }

        #endregion

        /// <summary>
        /// Waits one second on the worker thread, then on the UI thread builds a new collection
        /// that replaces SongsInfo. The FreshSongsListFinished message carries that list and the
        /// selected song. An empty list leaves SongsInfo unchanged and sends nothing.
        /// </summary>
        private void FreshData()
        {
            Thread.Sleep(1000);
            Application.Current.Dispatcher.Invoke(() =>
            {
                ObservableCollection<SFSongInfo> newOC = new ObservableCollection<SFSongInfo>();
                // Items are read through the list's view, so the copy is in the current sorted
                // order; entries that are not SFSongInfo are skipped.
                foreach (var song in MusicList.Items)
                {
                    var sfsong = song as SFSongInfo;
                    if (sfsong != null)
                        newOC.Add(sfsong);
                }
                if (newOC.Count > 0)
                {
                    ViewModel.SongsInfo = newOC;
                    Messenger.Default.Send(new Tuple<List<SFSongInfo>, SFSongInfo>(newOC.ToList(),
               ViewModel.SelectedSongInfo), Messages.FreshSongsListFinished);
                }
            });
        }
    }
}
