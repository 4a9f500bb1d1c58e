/*
 * Code-behind for an audio panel with five tabs: song list, folder, album, artist and genre. The
 * constructor creates the view model, subscribes to tab-change and search messages, and attaches
 * the same drop-target handlers to all five views. Only the list view also gets the mouse handlers
 * that start a drag from the device to the PC. ConvertListSFSongInfoToBaseModel turns whatever is
 * selected on the active tab into BaseModel items, which feed the drag adorner, the drag count and
 * the copy callback. Drag state moves from mouse-down to mouse-move to the copy callback through
 * App.DragData, App.TargetPathEvent and DragAndDropHelper.bIsDraging, and isLoading mutes
 * tab-selection handling until construction ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Base;
using IxdaLia.ContextMenus;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Modules.Audio.ViewModels;
using IxdaLia.UI.Main;
using IxdaLia.UICommon.Controls;
using IxdaLia.UICommon.Enums;
using IxdaLia.UICommon.TreeList;

namespace IxdaLia.Modules.Audio.Views
{
    /// <summary>
    /// AudioRightView.xaml 的交互逻辑
    /// </summary>
    public partial class AudioRightView : HSPCSuiteControl
    {
        /// <summary>
        /// True only while the constructor runs, so that audioTabControl_SelectionChanged ignores
        /// any selection events raised before the view model and handlers are in place.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// Created once in InitializeViewModel and used as this control's DataContext; its artist
        /// and genre sub view models are bound to the matching child views.
        /// </summary>
        private AudioRightViewViewModel audioModuleViewModel;

        public AudioRightView()
        {
            isLoading = true;

            // Must run before InitializeViewModel, because that method sets properties on
            // artistView and genreView, which exist only after the XAML is loaded.
            InitializeComponent();

            InitializeViewModel();

            // Tab-change messages carry an int that AudioTabChange maps to artist or genre work;
            // values outside 0 to 3 are ignored there.
            Messenger.Default.Register<int>(this, "AUDIOTABCHANGE", AudioTabChange);

            // Search results arrive as a single song and are passed straight to the view model to
            // select it.
            Messenger.Default.Register<SFSongInfo>(this, "SEARCHINFO", SelectedItemInAudioView);

            //audioList
            audioListView.DragEnter += new DragEventHandler(HandleListViewDragEnter);
            // The song list view is both a drop target and a drag source; the folder, album,
            // artist and genre views below get only the drop-target handlers.
            audioListView.Drop += new DragEventHandler(HandleListViewDrop);
            audioListView.DragOver += new DragEventHandler(HandleListViewDragOver);
            audioListView.DragLeave += new DragEventHandler(DragAndDropHelper.DragLeave);

            // Mouse-down arms a drag, mouse-move starts it once armed, and the helper's mouse-up
            // ends it.
            audioListView.PreviewMouseDown += new MouseButtonEventHandler(ListView_PreviewMouseDown);
            audioListView.PreviewMouseMove += new MouseEventHandler(ListView_PreviewMouseMove);
            audioListView.PreviewMouseUp += new MouseButtonEventHandler(DragAndDropHelper.PreviewMouseUp);

            //folder
            audioFolderView.DragEnter += new DragEventHandler(HandleListViewDragEnter);
            audioFolderView.Drop += new DragEventHandler(HandleListViewDrop);
            audioFolderView.DragOver += new DragEventHandler(HandleListViewDragOver);
            audioFolderView.DragLeave += new DragEventHandler(DragAndDropHelper.DragLeave);

            //Album
            albumView.DragEnter += new DragEventHandler(HandleListViewDragEnter);
            albumView.Drop += new DragEventHandler(HandleListViewDrop);
            albumView.DragOver += new DragEventHandler(HandleListViewDragOver);
            albumView.DragLeave += new DragEventHandler(DragAndDropHelper.DragLeave);

            //Artist
            artistView.DragEnter += new DragEventHandler(HandleListViewDragEnter);
            artistView.Drop += new DragEventHandler(HandleListViewDrop);
            artistView.DragOver += new DragEventHandler(HandleListViewDragOver);
            artistView.DragLeave += new DragEventHandler(DragAndDropHelper.DragLeave);

            //Genre
            genreView.DragEnter += new DragEventHandler(HandleListViewDragEnter);
            genreView.Drop += new DragEventHandler(HandleListViewDrop);
            genreView.DragOver += new DragEventHandler(HandleListViewDragOver);
            genreView.DragLeave += new DragEventHandler(DragAndDropHelper.DragLeave);

            //添加Adorner Item
            audioModuleViewModel.SelectedSongsInList.CollectionChanged += new NotifyCollectionChangedEventHandler(OnAudioSongChanged);

            // Cleared only after every handler and the CollectionChanged subscription are
            // attached, so tab selection changes are handled from here on.
            isLoading = false;
        }

        /// <summary>
        /// The artist and genre tabs share one view type but get separate sub view models, and
        /// CurrentAudioType tells each instance which kind of data it shows.
        /// </summary>
        private void InitializeViewModel()
        {
            //View对应viewmodel
            audioModuleViewModel = new AudioRightViewViewModel();
            this.DataContext = audioModuleViewModel;

            artistView.DataContext = audioModuleViewModel.ArtistModuleVM;
            genreView.DataContext = audioModuleViewModel.GenresModuleVM;

            artistView.CurrentAudioType = AudioTabType.DBArtist;
            genreView.CurrentAudioType = AudioTabType.DBGENRE;
        }

        private void SelectedItemInAudioView(SFSongInfo p)
        {
            // The view model locates and selects the song that was picked in the search view.
            audioModuleViewModel.SearchViewItemClicked(p);
        }

        /// <summary>
        /// Only removal of the SD card is acted on; on insertion (false) nothing happens here.
        /// </summary>
        public override void SDCardStateChanged(bool isTakeOut)
        {
            if(isTakeOut)
            {
                audioModuleViewModel.AudioRrmoveFromSDCardItems();
            }
        }

        /// <summary>
        /// Values 0 and 1 make the artist or genre sub view model recount its songs, while 2 and 3
        /// copy that sub view model's item counts into the main view model for display.
        /// </summary>
        private void AudioTabChange(int p)
        {
            if(p == 0)
            {
                (this.artistView.DataContext as ArtistViewModel).UpdateSongCount();
            }
            else if (p == 1)
            {
                (this.genreView.DataContext as ArtistViewModel).UpdateSongCount();
            }
            else if (p == 2)
            {
                audioModuleViewModel.ItemCounts = (this.artistView.DataContext as ArtistViewModel).ItemCounts;
            }
            else if (p == 3)
            {
                audioModuleViewModel.ItemCounts = (this.genreView.DataContext as ArtistViewModel).ItemCounts;
            }
        }

        /// <summary>
        /// Runs on every change to the selected song list. The adorner is rebuilt only when exactly
        /// one song is selected; larger selections get their adorner refresh from
        /// listTab_PreviewMouseLeftButtonUp on mouse-up.
        /// </summary>
        private void OnAudioSongChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (audioModuleViewModel.SelectedSongsInList.Count == 1)
            {
                List<BaseModel> selectedItems = ConvertListSFSongInfoToBaseModel();
                adornerView.ChangedMovingItems(selectedItems, SFModelType.AudioType);
            }

            // Item counts are refreshed on each change, whatever the selection size.
            SetItemCount();
         }

        private void HandleListViewDragEnter(object sender, DragEventArgs e)
        {
            // All five views share this handler, and the helper is told the dragged content is
            // audio.
            DragAndDropHelper.DragEnter(e,this,SFModelType.AudioType);
        }

        /// <summary>
        /// 处理从PC拖动文件到设备的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleListViewDrop(object sender, DragEventArgs e)
        {
            // Dropped files go to the device's music directory; without one, the drop is ignored.
            string targetPath = Communicator.Data.DataSource.Current.MusicDir;
            if(targetPath == null)
            {
                return;
            }
            if (e.Effects == DragDropEffects.Copy)
            {
                //if not selectedItems, then clear treeview SelectedItems
                UnCheckSelectedItems();
            }
            // The helper performs the drop into the music directory with the effect already set on
            // the event.
            DragAndDropHelper.Drop(e, this,targetPath, SFModelType.AudioType);
        }

        private void HandleListViewDragOver(object sender, DragEventArgs e)
        {
            DragAndDropHelper.DragOver(this, e, SFModelType.AudioType);
        }

        /// <summary>
        /// A second click of a double-click returns at once, so it neither clears the pending drag
        /// data nor arms a new drag.
        /// </summary>
        private void ListView_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount > 1)
            {
                return;
            }
            // Leftover data from a previous drag is discarded before a new one can be armed.
            DragAndDropHelper.ClearDragData();

            // The sender is a ContentControl whose Content is either a TreeView (folder-style
            // views) or a ListView, and each needs its own way of finding the clicked row.
            object source = (sender as ContentControl).Content;
            if (source is TreeView)
            {
                TreeViewItem item = WPFVisualTreeHelper.GetTreeViewItemClicked((FrameworkElement)e.OriginalSource, (TreeView)source);
                if (item != null)
                {
                    if (item.IsSelected)
                    {
                        // Marking the event handled when the row is already selected stops the
                        // control from handling the click, so an existing multi-selection is not
                        // reduced to one row before the drag starts.
                        e.Handled = true;
                    }
                   ProcessListViewPreviewMouseDown(item.DataContext as BaseModel, e);
                }
            }
            else if(source is ListView)
            {
                ListViewItem item = (source as ListView).ContainerFromElement(e.OriginalSource as DependencyObject) as ListViewItem;
                if ( item != null)
                {
                    if (item.IsSelected)
                    {
                        e.Handled = true;
                    }
                    ProcessListViewPreviewMouseDown(item.DataContext as BaseModel, e);
                }
            }
        }

        /// <summary>
        /// Arms a drag for the clicked model: its name is stored as the drag data, and the flag set
        /// at the end lets ListView_PreviewMouseMove start the drag.
        /// </summary>
        private void ProcessListViewPreviewMouseDown(BaseModel model,MouseButtonEventArgs e)
        {
            //记录拖动的项目
            App.DragData = model.Name;

            //保证DragAndDropHelper.DragDropToTarget单一事件
            App.RemoveAllEvents();
            // All earlier subscribers are removed first, so when the drop target reports a path,
            // only this view's copy callback runs, and only once.
            App.TargetPathEvent += CopyFileToTartgetPath;

            //当前拖动选中
            DragAndDropHelper.bIsDraging = true;
        }

        //复制
        private void CopyFileToTartgetPath(string targetPath,string srcFilePath)
        {
            // The copy runs on the UI thread through the dispatcher because it reads the current
            // tab and its selection. It copies every item selected on the active tab, not only the
            // row under the mouse, and then disarms the drag.
            Application.Current.Dispatcher.Invoke(new Action(delegate()
            {
                FileOperationHelper.CopyFilesWithTargetPath(ConvertListSFSongInfoToBaseModel(), SFModelType.AudioType, targetPath, srcFilePath);
                DragAndDropHelper.bIsDraging = false;
            }));
        }

        /// <summary>
        /// Does nothing until a mouse-down has armed a drag. It then finds the model under the
        /// pointer and starts a device-to-PC drag.
        /// </summary>
        private void ListView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!DragAndDropHelper.bIsDraging)
            {
                return;
            }
            //从设备拖动文件到PC
            BaseModel dragedModel = new BaseModel();

            // If no row is under the pointer, dragedModel stays the fresh instance created above;
            // if the row's DataContext is not a BaseModel, it becomes null.
            object source = (sender as ContentControl).Content;
            if (source is TreeView)
            {
                TreeViewItem item = WPFVisualTreeHelper.GetTreeViewItemClicked((FrameworkElement)e.OriginalSource, (TreeListView)source);
                if (item != null)
                {
                    dragedModel = item.DataContext as BaseModel;
                }
            }
            else
            {
                ListViewItem item = (source as ListView).ContainerFromElement(e.OriginalSource as DependencyObject) as ListViewItem;
                if (item != null)
                {
                    dragedModel = item.DataContext as BaseModel;
                }
            }
            // A drag starts only for a model with a path. The helper receives the number of
            // selected items on the active tab, which for the artist and genre tabs is the
            // selected entry's album count.
            if (dragedModel != null && dragedModel.Path != null)
            {
                DragAndDropHelper.InitDragAndDropInfoWhenCopyFromDevice(e, ConvertListSFSongInfoToBaseModel().Count, gridAdorner,dragedModel);
                
            }
        }

        /// <summary>
        /// Called before a copy drop. The song list's selection is cleared directly on its ListBox,
        /// while the other tabs let the view model uncheck their items.
        /// </summary>
        private void UnCheckSelectedItems()
        {
            if (audioTabControl.SelectedItem == audioListItem)
            {
                ((ListBox)audioListView.MusicList).SelectedItems.Clear();
            }
            else
            {
                audioModuleViewModel.UnCheckedMusicList();
            }
        }

        //tabItem方法调用
        private void audioTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection events raised during construction are dropped; see isLoading.
            if(isLoading) { return; }

            // SelectionChanged is a routed event, so it also bubbles up from lists and other
            // selectors inside the tabs; only changes raised by the TabControl itself are handled.
            if (e.Source is TabControl)
            {
                if (((Selector)sender).SelectedItem == this.audioListItem)
                {
                    // Reselecting the tab that is already current does nothing, so the main view
                    // model's SelectedItem is not reset.
                    if (audioModuleViewModel.currSelectedTabItem != AudioTabType.ListView)
                    {   
                        audioModuleViewModel.currSelectedTabItem = AudioTabType.ListView;
                        audioModuleViewModel.SelectedItem = audioModuleViewModel.SelectedSongInfo;

                        // Focus is set through BeginInvoke at Render priority, which lets the new
                        // tab's content be shown before it takes focus.
                        this.Dispatcher.BeginInvoke(
                            new Action(delegate
                            {
                                audioListView.MusicList.Focus();
                            }),
                            System.Windows.Threading.DispatcherPriority.Render);
                    }
                }
                else if (((Selector)sender).SelectedItem == this.audioFolderItem)
                {
                    if (audioModuleViewModel.currSelectedTabItem != AudioTabType.FolderView)
                    {
                        audioModuleViewModel.currSelectedTabItem = AudioTabType.FolderView;
                        // The folder tab's current item is the first selected folder entry, or
                        // null when nothing is selected.
                        if (audioModuleViewModel.SelectedAudioFoldInfos != null && audioModuleViewModel.SelectedAudioFoldInfos.Count > 0)
                        {
                            audioModuleViewModel.SelectedItem = audioModuleViewModel.SelectedAudioFoldInfos[0];
                        }
                        else
                        {
                            audioModuleViewModel.SelectedItem = null;
                        }
                    }
                    // Unlike the other tabs, the folder tree gets focus on every selection of this
                    // tab, even when the tab type did not change.
                    this.Dispatcher.BeginInvoke(
                        new Action(delegate
                        {
                            audioFolderView.foldTreeView.Focus();
                        }),
                        System.Windows.Threading.DispatcherPriority.Render);
                   
                }
                else if (((Selector)sender).SelectedItem == this.audioAlbumItem)
                {
                    if (audioModuleViewModel.currSelectedTabItem != AudioTabType.DBAlbum)
                    {
                        // Album thumbnails are requested when entering the album tab, before the
                        // tab type and current item are switched.
                        audioModuleViewModel.RequestAlbumsThumbnailData();
                        audioModuleViewModel.currSelectedTabItem = AudioTabType.DBAlbum;
                        audioModuleViewModel.SelectedItem = audioModuleViewModel.SelectedAlbumInfo;
                        this.Dispatcher.BeginInvoke(
                            new Action(delegate
                            {
                                albumView.Focus();
                            }),
                            System.Windows.Threading.DispatcherPriority.Render);
                       
                    }
                }
                else if (((Selector)sender).SelectedItem == this.audioArtistItem)
                {
                    if (audioModuleViewModel.currSelectedTabItem != AudioTabType.DBArtist)
                    {
                        // Artists and genres use the same thumbnail request, each with its own sub
                        // view model.
                        audioModuleViewModel.RequestArtistsThumbnailData(audioModuleViewModel.ArtistModuleVM);
                        audioModuleViewModel.currSelectedTabItem = AudioTabType.DBArtist;
                        audioModuleViewModel.SelectedItem = (this.artistView.DataContext as ArtistViewModel).SelectedArtist;
                        this.Dispatcher.BeginInvoke(
                            new Action(delegate
                            {
                                artistView.Focus();
                            }),
                            System.Windows.Threading.DispatcherPriority.Render);
                    }
                }
                else if (((Selector)sender).SelectedItem == this.audioGenreItem)
                {
                    if (audioModuleViewModel.currSelectedTabItem != AudioTabType.DBGENRE)
                    {
                        // Same sequence as the artist tab, applied to the genre sub view model and
                        // view.
                        audioModuleViewModel.RequestArtistsThumbnailData(audioModuleViewModel.GenresModuleVM);
                        audioModuleViewModel.currSelectedTabItem = AudioTabType.DBGENRE;
                        audioModuleViewModel.SelectedItem = (this.genreView.DataContext as ArtistViewModel).SelectedArtist;
                        this.Dispatcher.BeginInvoke(
                            new Action(delegate
                            {
                                genreView.Focus();
                            }),
                            System.Windows.Threading.DispatcherPriority.Render);
                    }
                }
            }
        }

        /// <summary>
        /// On mouse-up on the song list tab, the adorner is rebuilt with the full current
        /// selection. This covers the multi-selection case that OnAudioSongChanged leaves out.
        /// </summary>
        private void listTab_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (audioTabControl.SelectedItem == audioListItem)
            {
                List<BaseModel> selectedItems = ConvertListSFSongInfoToBaseModel();
                adornerView.ChangedMovingItems(selectedItems, SFModelType.AudioType);
            }
            SetItemCount();
        }

        /// <summary>
        /// On the artist or genre tab, the counts and current item come from that tab's sub view
        /// model; on any other tab, the main view model recounts.
        /// </summary>
        public void SetItemCount()
        {
            if (audioTabControl.SelectedItem == this.audioArtistItem)
            {
                audioModuleViewModel.ItemCounts = (this.artistView.DataContext as ArtistViewModel).ItemCounts;
                audioModuleViewModel.SelectedItem = (this.artistView.DataContext as ArtistViewModel).SelectedItem;
            }
            else if (audioTabControl.SelectedItem == this.audioGenreItem)
            {
                audioModuleViewModel.ItemCounts = (this.genreView.DataContext as ArtistViewModel).ItemCounts;
                audioModuleViewModel.SelectedItem = (this.genreView.DataContext as ArtistViewModel).SelectedItem;
            }
            else
            {
                audioModuleViewModel.RefreshItemCounts();
            }
        }

        /// <summary>
        /// Collects what is selected on the active tab. The song list gives every selected song,
        /// the folder tab every selected folder entry, and the album tab its one selected album.
        /// The artist and genre tabs give the albums of the selected entry, so an artist with 3
        /// albums yields 3 items. When no known tab is active, the list is empty.
        /// </summary>
        private List<BaseModel> ConvertListSFSongInfoToBaseModel()
        {
            List<BaseModel> selectedItems = new List<BaseModel>();
            if (audioTabControl.SelectedItem == this.audioListItem)
            {
                foreach (BaseModel model in audioModuleViewModel.SelectedSongsInList)
                {
                    selectedItems.Add(model);
                }
            }
            else if (audioTabControl.SelectedItem == this.audioFolderItem)
            {
                audioModuleViewModel.SelectedAudioFoldInfos.ForEach(
                    P => { selectedItems.Add(P); });
            }
            else if (audioTabControl.SelectedItem == this.audioAlbumItem)
            {
                selectedItems.Add(audioModuleViewModel.SelectedAlbumInfo);
            }
            else if (audioTabControl.SelectedItem == this.audioArtistItem)
            {
                foreach (SFAlbumInfo model in (this.artistView.DataContext as ArtistViewModel).SelectedArtist.albumInfo)
                {
                    selectedItems.Add(model);
                }
            }
            else if (audioTabControl.SelectedItem == this.audioGenreItem)
            {
                foreach (SFAlbumInfo model in (this.genreView.DataContext as ArtistViewModel).SelectedArtist.albumInfo)
                {
                    selectedItems.Add(model);
                }
            }
            return selectedItems;
        }

        /// <summary>
        /// Sends Delete to the view of the active tab. The list and folder views are called with
        /// null arguments, while the album, artist and genre views receive the original sender and
        /// event arguments.
        /// </summary>
        private void DeleteMenuButton_Click(object sender, RoutedEventArgs e)
        {
            if (audioTabControl.SelectedItem == audioListItem)
            {
                audioListView.DeleteMenuItemClick(null,null);
            }
            else if (this.audioFolderItem == audioTabControl.SelectedItem)
            {
                this.audioFolderView.DeleteMenuItemClick(null, null);
            }
            else if (this.audioAlbumItem == audioTabControl.SelectedItem)
            {
                this.albumView.DeleteMenuItemClick(sender, e);
            }
            else if (this.audioArtistItem == audioTabControl.SelectedItem)
            {
                this.artistView.DeleteMenuItemClick(sender, e);
            }
            else if (this.audioGenreItem == audioTabControl.SelectedItem)
            {
                this.genreView.DeleteMenuItemClick(sender, e);
            }
        }

        /// <summary>
        /// Sends an (1, true) tuple under the ChangeAideAppEnable token and then asks the current
        /// data source to load audio data.
        /// </summary>
        public void SetAideoData()
        {
            Messenger.Default.Send<Tuple<int, bool>>(new Tuple<int, bool>(1, true), PageChange.ChangeAideAppEnable);

            Communicator.Data.DataSource.Current.RequestAudioData();
        }

        //audio模块快捷键
        private void Audio_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V pastes clipboard files to the device on any tab.
            if (e.Key == Key.V && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                PostCopyItemToDevice();
            }

            // Extra shortcuts apply only on the album tab. Delete passes 1 to the album view and
            // is marked handled; Ctrl+C passes 2 and is left unhandled.
            if (audioTabControl.SelectedItem == audioAlbumItem)
            {
                if (e.Key == Key.Delete)
                {
                    albumView.AlbumViewKeyDown(1);
                    e.Handled = true;
                }
                if (e.Key == Key.C && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
                {
                    albumView.AlbumViewKeyDown(2);
                }
            }
        }

        //拷贝MENUITEM的方法及事件
        private void PostCopyItemToDevice()
        {
            // The device's music directory is passed as the destination for pasted files, even
            // when it is null.
            string targetPath = null;
            targetPath = Communicator.Data.DataSource.Current.MusicDir;
            FileOperationHelper.CopyFileToDeviceFromClipboard(SFModelType.AudioType,targetPath);
        }

        private void Paste_Click(object sender, RoutedEventArgs e)
        {
            // The context-menu paste uses the same path as Ctrl+V.
            PostCopyItemToDevice();
        }

        private void ListView_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Sets up the paste item of the context menu for audio content on right-button
            // release.
            MenuHelper.SetupPasteItemWithModelType(SFModelType.AudioType, audiosContextMenu);
        }

        private ContextMenu audiosContextMenu
        {
            get
            {
                // The menu is looked up in resources by key on every access, so callers get the
                // instance registered under that key.
                return FindResource("AudiosContextMenu") as ContextMenu;
            }
        }
    }
}
