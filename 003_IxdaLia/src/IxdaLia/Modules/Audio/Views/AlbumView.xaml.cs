/*
 * Shows the audio library's albums as a grid of toggle tiles, with a detail panel under the
 * checked tile that lists its songs in two columns. RefreshAlbumInfoView rebuilds the tiles when a
 * message arrives on the AudioVM_RefreshAlbumInfoView token, and two other messages re-sync or
 * uncheck a tile after a song or album changes. Pressing a tile runs UpdateAlbumToggleToChecked,
 * which fills the detail panel, works out its height and rewrites the cached animation key frames.
 * Right-clicks, arrow keys and menu items then act on SelectedAlbumInfo or SelectedSongInAlbum,
 * depending on the IsLastFocusAlbum flag. All selection state lives in the AudioRightViewViewModel
 * taken from DataContext, while the heights the XAML animates are raised as property changes on
 * the view itself.
 */
namespace IxdaLia.Modules.Audio.Views
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using IxdaLia.Core;
    using IxdaLia.Core.Enum;
    using IxdaLia.Core.Model;
    using IxdaLia.Core.Model.Audio;
    using IxdaLia.ContextMenus;
    using IxdaLia.Modules.Audio.AudioPlayer;
    using IxdaLia.Modules.Audio.ViewModels;
    using GalaSoft.MvvmLight.Messaging;
    using IxdaLia.PhoneSuiteResources.Controls;
    using UICommon.Controls;
    using UICommon.Enums;
    using IxdaLia.Setting;
    using IxdaLia.Infrastructure;

    /// <summary>
    /// AlbumView.xaml 的交互逻辑
    /// </summary>
    public partial class AlbumView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Key frames of the third child animation in the ShowToCollpaseAnimation storyboard,
        /// cached in the constructor; UpdateAlbumToggleToChecked rewrites their Value before each
        /// opening so the collapse starts just under the clicked tile.
        /// </summary>
        DoubleKeyFrame showToCollapseKeyFrame;
        DoubleKeyFrame collapseToShowKeyFrame;
        private List<AlbumToggleButton> allAlbumButtons = new List<AlbumToggleButton>();
        /// <summary>
        /// Detail panel height in pixels; 150 only until the first album is opened, after which
        /// UpdateAlbumToggleToChecked sets it to 110 plus 40 per song row.
        /// </summary>
        private int _detailHeight = 150;
        /// <summary>
        /// Becomes the negative of DetailHeight once a detail panel has been built, so the panel
        /// can move up by exactly its own height.
        /// </summary>
        private int _collapseHeight = -150;
        /// <summary>
        /// Backing field for MaskLayerCollapseHeight, which UpdateAlbumToggleToChecked sets to the
        /// same offset as the first key frame.
        /// </summary>
        public double _maskLayerCollapseHeight = 0;

        public AlbumView()
        {
            InitializeComponent();

            // Each registration uses a token, so a handler only receives messages of its type sent
            // with that token; the final false means derived message types are not delivered.
            Messenger.Default.Register<bool>(this, Constants.AudioVM_RefreshAlbumInfoView, RefreshAlbumInfoView, false);
            Messenger.Default.Register<SFSongInfo>(this, Constants.AudioMessageSongInfoMarkAlbumView, SongInfoMarkAlbumView, false);
            Messenger.Default.Register<SFAlbumInfo>(this, Constants.AudioMessageAlbumInfoMarkAlbumView, AlbumInfoMarkAlbumView, false);
            // The indexing assumes the storyboard has at least three children, the third being a
            // DoubleAnimationUsingKeyFrames with two or more key frames; otherwise the cast or
            // index throws here in the constructor.
            var showToCollapseAnimation = (DoubleAnimationUsingKeyFrames)((Storyboard)this.FindResource("ShowToCollpaseAnimation")).Children[2];
            showToCollapseKeyFrame = showToCollapseAnimation.KeyFrames[0];
            collapseToShowKeyFrame = showToCollapseAnimation.KeyFrames[1];
        }

        /// <summary>
        /// Re-syncs the detail panel after a song changes. It finds the tile whose album Id equals
        /// the song's AlbumId; if that tile is checked and the album still holds the song, the
        /// panel is rebuilt, otherwise the tile is unchecked. Unchecked matching tiles are passed
        /// over, and the loop stops after the first checked match.
        /// </summary>
        private void SongInfoMarkAlbumView(SFSongInfo songInfo)
        {
            foreach (UIElement child in ItemsPanel.Children)
            {
                if (child is AlbumToggleButton)
                {
                    var albumInfo = (child as FrameworkElement).DataContext as SFAlbumInfo;
                    if (albumInfo.Id == songInfo.AlbumId)
                    {
                        if ((child as AlbumToggleButton).IsChecked.Value)
                        {
                            if (albumInfo.songInfos.Contains(songInfo))
                            {
                                UpdateAlbumToggleToChecked(child as AlbumToggleButton);
                                return;
                            }
                            else
                            {
                                (child as AlbumToggleButton).IsChecked = false;
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unchecks every checked tile bound to an album with the given Id; unlike
        /// SongInfoMarkAlbumView it keeps scanning after a match.
        /// </summary>
        private void AlbumInfoMarkAlbumView(SFAlbumInfo albumInfo)
        {
            foreach (UIElement child in ItemsPanel.Children)
            {
                if (child is AlbumToggleButton)
                {
                    var albumInfoData = ((child as FrameworkElement).DataContext as SFAlbumInfo);
                    if (albumInfoData.Id == albumInfo.Id)
                    {
                        if ((child as AlbumToggleButton).IsChecked.Value)
                        {
                            (child as AlbumToggleButton).IsChecked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshs the album info view.
        /// </summary>
        /// <param name="isSearchResult">If set to <c>true</c> is search result.</param>
        private void RefreshAlbumInfoView(bool isSearchResult)
        {
            try
            {
                // BeginInvoke queues the rebuild on the UI thread, so the message may come from
                // any thread. The surrounding try covers only the queuing; the delegate runs later
                // on the dispatcher, outside it.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // A null album list returns before anything is cleared, so the old tiles stay
                    // on screen.
                    if (this.ViewModel.AlbumInfos == null)
                    {
                        return;
                    }

                    // An open detail panel is collapsed and SelectedAlbumInfo cleared first,
                    // because the tile it belongs to is removed just below.
                    if (this.ViewModel.SelectedAlbumInfo != null)
                    {
                        (this.Resources["CollapseDetailPanele"] as Storyboard).Begin();
                        this.ViewModel.SelectedAlbumInfo = null;
                    }

                    // Tiles are rebuilt from scratch rather than updated in place, so no tile is
                    // checked after a refresh.
                    this.ItemsPanel.Children.Clear();
                    this.allAlbumButtons.Clear();
                    // With no albums the mask layer and details panel are hidden; any album makes
                    // both visible again.
                    if (this.ViewModel.AlbumInfos.Count <= 0)
                    {
                        this.maskLayer.Visibility = Visibility.Collapsed;
                        this.DetailsPanel.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.maskLayer.Visibility = Visibility.Visible;
                        this.DetailsPanel.Visibility = Visibility.Visible;
                    }

                    foreach (SFAlbumInfo albumInfo in this.ViewModel.AlbumInfos)
                    {
                        AlbumToggleButton albumToggleButton = new AlbumToggleButton()
                        {
                            Style = this.FindResource("GalleryAlbumToggleButtonStyle") as Style,
                            Margin = new Thickness(10)
                        };

                        // The binding has a Source but no Path, so AlbumInfoProperty receives the
                        // SFAlbumInfo object itself; the same object is also the DataContext that
                        // the message handlers read.
                        Binding binding = new Binding();
                        binding.Source = albumInfo;
                        albumToggleButton.DataContext = albumInfo;
                        albumToggleButton.SetBinding(AlbumToggleButton.AlbumInfoProperty, binding);
                        // The left-button handler is hooked to PreviewMouseLeftButtonDown, so
                        // unchecking the other tiles and building the detail panel happen on
                        // press, before PreviewMouseUp sets SelectedAlbumInfo again on release.
                        albumToggleButton.PreviewMouseDoubleClick += this.AlbumItem_PreviewMouseDoubleClick;
                        albumToggleButton.PreviewMouseLeftButtonDown += this.AlbumItem_PreviewMouseLeftMouseButtonUp;
                        albumToggleButton.PreviewMouseRightButtonUp += this.AlbumItem_PreviewMouseRightButtonUp;
                        albumToggleButton.PreviewMouseUp += this.AlbumToggleButton_PreviewMouseUp;
                        // Tiles are added to this list on every refresh; the list is cleared at
                        // the start of each refresh, so it holds only the current tiles.
                        allAlbumButtons.Add(albumToggleButton);

                        this.ItemsPanel.Children.Add(albumToggleButton);
                    }
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Right-click on a song radio moves focus to that song and checks it; on an album tile it
        /// moves focus to the album. The context menu is then rebuilt for whatever has focus, and
        /// any other sender leaves focus as it was.
        /// </summary>
        private void AlbumItem_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is AlbumRadioButton)
            {
                this.ViewModel.IsLastFocusAlbum = false;
                (sender as AlbumRadioButton).IsChecked = true;
                this.ViewModel.SelectedSongInAlbum = (sender as AlbumRadioButton).DataContext as SFSongInfo;
            }
            else if (sender is AlbumToggleButton)
            {
                this.ViewModel.IsLastFocusAlbum = true;
                // The album is read from the tile's DataContext, the same object its AlbumInfo
                // binding carries.
                this.ViewModel.SelectedAlbumInfo = (sender as AlbumToggleButton).DataContext as SFAlbumInfo;
            }

            this.GenerateContextMenu();
        }

        /// <summary>
        /// ContextMenu
        /// </summary>
        public ContextMenu AlbumContextMenu
        {
            get { return this.FindResource("AudioContextMenu") as ContextMenu; }
        }

        /// <summary>
        /// Returns null when DataContext is not an AudioRightViewViewModel; the handlers below use
        /// it without a check, so the view needs that DataContext before any input or message
        /// arrives.
        /// </summary>
        private AudioRightViewViewModel ViewModel
        {
            get
            {
                return this.DataContext as AudioRightViewViewModel;
            }
        }

        /// <summary>
        /// Clears the shared context menu and lets RightMenuClick fill it for exactly one item, the
        /// focused album or the focused song. If that item is null the method returns with the menu
        /// empty and no click handlers attached.
        /// </summary>
        private void GenerateContextMenu()
        {
            this.AlbumContextMenu.Items.Clear();
            var menuHelper = new RightMenuClick();
            if (menuHelper != null)
            {
                var selectedItems = new List<BaseModel>();
                if (this.ViewModel.IsLastFocusAlbum)
                {
                    if (this.ViewModel.SelectedAlbumInfo == null)
                    {
                        return;
                    }

                    selectedItems.Add(this.ViewModel.SelectedAlbumInfo);
                }
                else
                {
                    if (this.ViewModel.SelectedSongInAlbum == null)
                    {
                        return;
                    }

                    selectedItems.Add(this.ViewModel.SelectedSongInAlbum);
                }

                if (selectedItems != null && selectedItems.Count > 0)
                {
                    menuHelper.AddMenuItem(this.AlbumContextMenu, SideBarViewType.Audio, selectedItems);
                }
            }

            // Handlers are attached after AddMenuItem so they land on the items it has just added.
            this.SetContextmenuItemClickHandler(this.AlbumContextMenu);
        }

        /// <summary>
        /// Wires Click on each tagged MenuItem by its MenuType; tags other than the four handled
        /// here get no handler, and entries that are not MenuItems are skipped.
        /// </summary>
        private void SetContextmenuItemClickHandler(ContextMenu contextMenu)
        {
            foreach (var item in contextMenu.Items)
            {
                if (item is MenuItem)
                {
                    var menuItem = (MenuItem)item;
                    // A MenuItem without a Tag ends the whole loop, so the items after it get no
                    // handlers.
                    if (menuItem.Tag == null)
                    {
                        return;
                    }

                    // A Tag that is not a MenuType makes this cast throw.
                    switch ((MenuType)menuItem.Tag)
                    {
                        case MenuType.Play:
                            menuItem.Click += new RoutedEventHandler(this.PlayMenuItemClick);
                            break;
                        case MenuType.MenuOpen:
                            menuItem.Click += new RoutedEventHandler(this.OpenActionMenuItemClick);
                            break;
                        case MenuType.Delete:
                            menuItem.Click += new RoutedEventHandler(this.DeleteMenuItemClick);
                            break;
                        case MenuType.ExportMenu:
                            menuItem.Click += this.ExportSongsMenuItemClick;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Both branches send the album's whole song list on the PlayAudioList token and differ
        /// only in the starting song: the first track under album focus, SelectedSongInAlbum under
        /// song focus. Select(p =&gt; p).ToList() sends a new list, so later changes to songInfos
        /// do not alter it, though the song objects are shared.
        /// </summary>
        private void PlayMenuItemClick(object sender, RoutedEventArgs e)
        {
            List<SFSongInfo> songInfos;
            if (this.ViewModel.IsLastFocusAlbum)
            {
                // For a 12-song album this sends all 12 songs and starts at index 0.
                songInfos = this.ViewModel.SelectedAlbumInfo.songInfos.Select(p => p).ToList();
                if (songInfos.Count > 0)
                {
                    Messenger.Default.Send<Tuple<List<SFSongInfo>, SFSongInfo>>(new Tuple<List<SFSongInfo>, SFSongInfo>(songInfos, songInfos.First()), Constants.PlayAudioList);
                }
            }
            else
            {
                songInfos = this.ViewModel.SelectedAlbumInfo.songInfos.Select(p => p).ToList();
                if (songInfos.Count > 0)
                {
                    Messenger.Default.Send<Tuple<List<SFSongInfo>, SFSongInfo>>(new Tuple<List<SFSongInfo>, SFSongInfo>(songInfos, this.ViewModel.SelectedSongInAlbum), Constants.PlayAudioList);
                }
            }
        }

        /// <summary>
        /// open file
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event argument</param>
        private void OpenActionMenuItemClick(object sender, RoutedEventArgs e)
        {
            // Opening acts only on SelectedSongInAlbum, whatever IsLastFocusAlbum says; when it is
            // null nothing happens.
            if (this.ViewModel.SelectedSongInAlbum == null)
            {
                return;
            }

            FileOperationHelper.OpenFile(this.ViewModel.SelectedSongInAlbum, SFModelType.AudioType, FileOperationHelper.OpenWay.DefaultWay, null);
        }

        /// <summary>
        /// Deletes the album callback.
        /// </summary>
        private event Action<List<BaseModel>> deleteCallBack;

        /// <summary>
        /// delete the selected songs
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event argument</param>
        public void DeleteMenuItemClick(object sender, RoutedEventArgs e)
        {
            // Album focus deletes every song of the album; song focus deletes only the chosen
            // song. The user confirms, given the item count, before anything is removed.
            List<BaseModel> selectedItems = new List<BaseModel>();
            if (this.ViewModel.IsLastFocusAlbum)
            {
                if (this.ViewModel.SelectedAlbumInfo == null)
                {
                    return;
                }

                selectedItems = this.ViewModel.SelectedAlbumInfo.songInfos.Select(song => song as BaseModel).ToList();
            }
            else
            {
                if (this.ViewModel.SelectedSongInAlbum == null)
                {
                    return;
                }

                selectedItems = new List<BaseModel>() { this.ViewModel.SelectedSongInAlbum };
            }

            if (selectedItems != null && selectedItems.Count > 0)
            {
                if (FileOperationHelper.IsDeleteFileFromDevice(SFModelType.AudioType, selectedItems.Count))
                {
                    // Removing the handler before adding it keeps the view model's handler
                    // subscribed once, however often delete runs; the event delegate is then
                    // handed over as the completion callback.
                    this.deleteCallBack -= this.ViewModel.AudioDeleteItemsEvent;
                    this.deleteCallBack += this.ViewModel.AudioDeleteItemsEvent;
                    FileOperationHelper.DeleteFilesFromDevice(SFModelType.AudioType, selectedItems, this.deleteCallBack);
                }
            }
        }

        /// <summary>
        /// Exports the songs.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument.</param>
        private void ExportSongsMenuItemClick(object sender, RoutedEventArgs e)
        {
            // Album export sets DestFolderWhenDownload on each song to the album's name before
            // queuing it, so the songs go into a folder named after the album; a single song is
            // exported without setting that field here.
            List<BaseModel> sourceFilePaths = new List<BaseModel>();
            if (this.ViewModel.IsLastFocusAlbum)
            {
                if (this.ViewModel.SelectedAlbumInfo == null)
                {
                    return;
                }

                foreach (var item in this.ViewModel.SelectedAlbumInfo.songInfos)
                {
                    item.DestFolderWhenDownload = this.ViewModel.SelectedAlbumInfo.Name;
                    sourceFilePaths.Add(item);
                }
            }
            else
            {
                if (this.ViewModel.SelectedSongInAlbum == null)
                {
                    return;
                }

                sourceFilePaths = new List<BaseModel>() { this.ViewModel.SelectedSongInAlbum };
            }

            FileOperationHelper.CopyFilesToTargetPath(sourceFilePaths, SFModelType.AudioType);
        }

        /// <summary>
        /// Handles the 2 <see cref="E:MouseDoubleClick" /> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        private void AlbumItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Runs with null arguments, which PlayMenuItemClick never reads; what plays follows
            // the current IsLastFocusAlbum flag and selection.
            this.PlayMenuItemClick(null, null);
        }

        /// <summary>
        /// albums the item mouse left button up.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        private void AlbumToggleButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Runs on release, after the press handler, so album focus and SelectedAlbumInfo end
            // up on the tile just clicked, read from its bound AlbumInfo.
            this.ViewModel.IsLastFocusAlbum = true;
            this.ViewModel.SelectedAlbumInfo = (sender as AlbumToggleButton).AlbumInfo;
        }

        private void AlbumItem_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Handles the 2 <see cref="E:MouseLeftButtonUp" /> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        private void AlbumItem_PreviewMouseLeftMouseButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The foreach casts every child to AlbumToggleButton, so ItemsPanel must hold only
            // tiles. Every tile except the sender is unchecked, and the sender's detail panel is
            // built only while it is not yet checked; otherwise SelectedAlbumInfo stays null until
            // release.
            this.ViewModel.SelectedAlbumInfo = null;

            foreach (AlbumToggleButton albumToggleButton in ItemsPanel.Children)
            {
                if (sender != albumToggleButton)
                {
                    albumToggleButton.IsChecked = false;
                }
            }

            if ((sender as AlbumToggleButton).IsChecked == false)
            {
                UpdateAlbumToggleToChecked(sender as AlbumToggleButton);
            }

            // Records an open-directory action for audio through ReportHelper on every press,
            // whether or not the panel was rebuilt.
            ReportHelper.OpendirActionRecorder(Core.Enum.SFModelType.AudioType);
        }

        /// <summary>
        /// Fills and positions the detail panel for one tile. detailPath's right margin is the
        /// panel width minus the tile's X minus half the tile's width: an 800-wide panel with a
        /// 120-wide tile at X 200 gives 800 - 200 - 60 = 540, which lines it up with the tile's
        /// centre. Height starts at 110 and grows by 40 per song row.
        /// </summary>
        private void UpdateAlbumToggleToChecked(AlbumToggleButton albumToggleButton)
        {
            this.ViewModel.SelectedAlbumInfo = albumToggleButton.AlbumInfo;
            // TranslatePoint into the tile's parent gives its position inside the layout panel,
            // which the X and Y used below rely on.
            UIElement container = (VisualTreeHelper.GetParent(albumToggleButton as DependencyObject) as UIElement);
            Point relativeLocation = albumToggleButton.TranslatePoint(new Point(0, 0), container);
            double offset = this.ItemsPanel.ActualWidth - relativeLocation.X - albumToggleButton.ActualWidth / 2;
            this.detailPath.Margin = new Thickness(0, 0, offset, -1);
            this._detailHeight = 110;

            // Old rows are removed and fresh radio buttons created on every call, so handlers are
            // never attached twice to one button.
            this.detailPanel.Children.Clear();
            var selectAlbumInfo = albumToggleButton.AlbumInfo;
            albumNameText.Text = selectAlbumInfo.Name;
            artistNameText.Text = selectAlbumInfo.ArtistName;
            // Up to two songs share one row, one per column; an album with no songs still gets an
            // empty row and the extra 40 pixels.
            if (selectAlbumInfo.songInfos.Count <= 2)
            {
                var songStackPanel = new Grid();
                songStackPanel.Height = 40;
                songStackPanel.ColumnDefinitions.Add(new ColumnDefinition());
                songStackPanel.ColumnDefinitions.Add(new ColumnDefinition());
                this.detailPanel.Children.Add(songStackPanel);
                for (int i = 0; i < selectAlbumInfo.songInfos.Count; i++)
                {
                    AlbumRadioButton albumRadioButton = new AlbumRadioButton()
                    {
                        GroupName = "AlbumRadioButton",
                        Style = this.FindResource("AlbumRadioButtonStyle") as Style,
                        SortNo = (i + 1).ToString(),
                        SongName = selectAlbumInfo.songInfos[i].Name,
                        Duration = selectAlbumInfo.songInfos[i].Duration
                    };

                    // IsSelected is reset on each listed song so a selection made with the arrow
                    // keys in an earlier panel does not carry over.
                    selectAlbumInfo.songInfos[i].IsSelected = false;
                    albumRadioButton.DataContext = selectAlbumInfo.songInfos[i];
                    albumRadioButton.PreviewMouseRightButtonUp += AlbumItem_PreviewMouseRightButtonUp;
                    albumRadioButton.MouseDoubleClick += AlbumItem_MouseDoubleClick;
                    albumRadioButton.Checked += AlbumRadioButton_Checked;
                    songStackPanel.Children.Add(albumRadioButton);
                    Grid.SetColumn(albumRadioButton, i);
                }

                this._detailHeight += 40;
            }
            else
            {
                // Rows are ceil(n/2) and the songs are split column-first: with 5 songs
                // specialIndex is 3, row 0 shows songs 1 and 4, row 1 songs 2 and 5, and row 2
                // only song 3. SelectedNextSong uses the same split.
                var specialIndex = (selectAlbumInfo.songInfos.Count + 1) / 2;
                for (int i = 0; i < specialIndex; i++)
                {
                    var songStackPanel = new Grid();
                    songStackPanel.Height = 40;
                    songStackPanel.ColumnDefinitions.Add(new ColumnDefinition());
                    songStackPanel.ColumnDefinitions.Add(new ColumnDefinition());
                    this.detailPanel.Children.Add(songStackPanel);
                    AlbumRadioButton firstAlbumRadioButton = new AlbumRadioButton()
                    {
                        GroupName = "AlbumRadioButton",
                        Style = this.FindResource("AlbumRadioButtonStyle") as Style,
                        SortNo = (i + 1).ToString(),
                        SongName = selectAlbumInfo.songInfos[i].Name,
                        Duration = selectAlbumInfo.songInfos[i].Duration
                    };

                    selectAlbumInfo.songInfos[i].IsSelected = false;
                    firstAlbumRadioButton.DataContext = selectAlbumInfo.songInfos[i];
                    firstAlbumRadioButton.PreviewMouseRightButtonUp += AlbumItem_PreviewMouseRightButtonUp;
                    firstAlbumRadioButton.MouseDoubleClick += AlbumItem_MouseDoubleClick;
                    firstAlbumRadioButton.Checked += AlbumRadioButton_Checked;
                    songStackPanel.Children.Add(firstAlbumRadioButton);
                    Grid.SetColumn(firstAlbumRadioButton, 0);

                    //Seocnd
                    if (selectAlbumInfo.songInfos.Count >= i + specialIndex + 1)
                    {
                        // The right column gets a song only while i + specialIndex is a valid
                        // index; with 5 songs that fails at i = 2.
                        AlbumRadioButton secondAlbumRadioButton = new AlbumRadioButton()
                        {
                            GroupName = "AlbumRadioButton",
                            Style = this.FindResource("AlbumRadioButtonStyle") as Style,
                            SortNo = (i + specialIndex + 1).ToString(),
                            SongName = selectAlbumInfo.songInfos[i + specialIndex].Name,
                            Duration = selectAlbumInfo.songInfos[i + specialIndex].Duration
                        };

                        selectAlbumInfo.songInfos[i + specialIndex].IsSelected = false;
                        secondAlbumRadioButton.DataContext = selectAlbumInfo.songInfos[i + specialIndex];
                        secondAlbumRadioButton.PreviewMouseRightButtonUp += AlbumItem_PreviewMouseRightButtonUp;
                        secondAlbumRadioButton.MouseDoubleClick += AlbumItem_MouseDoubleClick;
                        secondAlbumRadioButton.Checked += AlbumRadioButton_Checked;
                        songStackPanel.Children.Add(secondAlbumRadioButton);

                        Grid.SetColumn(secondAlbumRadioButton, 1);
                    }
                }

                // With 5 songs: 110 + 40 * 3 = 230.
                this._detailHeight += 40 * specialIndex;
            }

            // CollapseHeight's setter already raises its change; the calls below raise both names
            // again, and DetailHeight needs it because _detailHeight was written directly.
            this.CollapseHeight = -DetailHeight;
            RaiseChange("DetailHeight");
            RaiseChange("CollapseHeight");

            // Animation
            showToCollapseKeyFrame.Value = relativeLocation.Y + albumToggleButton.ActualHeight + 10;
            // The first key frame stops 10 pixels below the tile's bottom and the second one
            // DetailHeight further down: a tile at Y 150 that is 140 high gives 300, and with 230
            // of detail, 530. The mask layer's collapse height follows the first value.
            MaskLayerCollapseHeight = showToCollapseKeyFrame.Value;
            collapseToShowKeyFrame.Value = showToCollapseKeyFrame.Value + DetailHeight;
        }

        /// <summary>
        /// Checking a song radio moves focus from the album to that song, which play, open, delete
        /// and export then act on.
        /// </summary>
        private void AlbumRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.IsLastFocusAlbum = false;
            if ((sender as AlbumRadioButton).IsChecked == true)
            {
                this.ViewModel.SelectedSongInAlbum = (sender as AlbumRadioButton).DataContext as SFSongInfo;
            }
            else
            {
                this.ViewModel.SelectedSongInAlbum = null;
            }
        }

        /// <summary>
        /// DetailHeight, CollapseHeight and MaskLayerCollapseHeight notify through this view's own
        /// PropertyChanged, so XAML bindings to them see updates only when the view is their
        /// source.
        /// </summary>
        public int DetailHeight
        {
            get
            {
                return _detailHeight;
            }

            set
            {
                _detailHeight = value;
                RaiseChange("DetailHeight");
            }
        }

        public int CollapseHeight
        {
            get
            {
                return _collapseHeight;
            }

            set
            {
                _collapseHeight = value;
                RaiseChange("CollapseHeight");
            }
        }

        public double MaskLayerCollapseHeight
        {
            get
            {
                return _maskLayerCollapseHeight;
            }

            set
            {
                _maskLayerCollapseHeight = value;
                RaiseChange("MaskLayerCollapseHeight");
            }
        }

        /// <summary>
        /// Collects the Ids of the SFAlbumInfo items that GapPanelHelper reports as visible inside
        /// the panel's parent; other item kinds are ignored.
        /// </summary>
        private void ItemsPanel_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            List<int> ids = new List<int>();
            FrameworkElement scrollHost = (VisualTreeHelper.GetParent(this.ItemsPanel) as FrameworkElement);
            var visibleItems = GapPanelHelper.GetVisibleItemsFromGapPanel(this.ItemsPanel, scrollHost);
            foreach (var visibleItem in visibleItems)
            {
                if (visibleItem is SFAlbumInfo)
                {
                    ids.Add((visibleItem as SFAlbumInfo).Id);
                }
            }
        }

        /// <summary>
        /// Each arrow key maps to one direction string; Handled is left false, so the key event
        /// keeps routing after the move.
        /// </summary>
        private void AlbumViewKeys_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down)
            {
                this.SelectedNextSong("Down");
            }

            if (e.Key == Key.Up)
            {
                this.SelectedNextSong("Up");
            }

            if (e.Key == Key.Left)
            {
                this.SelectedNextSong("Left");
            }

            if (e.Key == Key.Right)
            {
                this.SelectedNextSong("Right");
            }
        }

        /// <summary>
        /// Moves the arrow-key selection within the two-column song layout built by
        /// UpdateAlbumToggleToChecked, by setting IsSelected on the target song. It does nothing
        /// unless a song, not the album, has focus.
        /// </summary>
        private void SelectedNextSong(string direction)
        {
            if (this.ViewModel.SelectedSongInAlbum == null)
            {
                return;
            }

            if (this.ViewModel.IsLastFocusAlbum)
            {
                return;
            }

            List<SFSongInfo> firstList = new List<SFSongInfo>();
            List<SFSongInfo> secondList = new List<SFSongInfo>();
            // Same split as the detail panel: with 5 songs firstList holds indices 0 to 2 and
            // secondList holds 3 and 4.
            var firstIndex = (this.ViewModel.SelectedAlbumInfo.songInfos.Count + 1) / 2;
            for (int i = 0; i < this.ViewModel.SelectedAlbumInfo.songInfos.Count; i++)
            {
                if (i + 1 <= firstIndex)
                {
                    firstList.Add(this.ViewModel.SelectedAlbumInfo.songInfos[i]);
                }
                else
                {
                    secondList.Add(this.ViewModel.SelectedAlbumInfo.songInfos[i]);
                }
            }

            // Left and Right jump to the same row in the other column: from song 4 (secondList 0)
            // Left selects song 1; from song 3 Right finds no secondList[2] and stays put.
            if (direction == "Left")
            {
                if (secondList.Contains(this.ViewModel.SelectedSongInAlbum))
                {
                    var currentIndex = secondList.IndexOf(this.ViewModel.SelectedSongInAlbum);
                    firstList[currentIndex].IsSelected = true;
                }
            }
            else if (direction == "Right")
            {
                if (firstList.Contains(this.ViewModel.SelectedSongInAlbum))
                {
                    var currentIndex = firstList.IndexOf(this.ViewModel.SelectedSongInAlbum);
                    if (secondList.Count >= currentIndex + 1)
                    {
                        secondList[currentIndex].IsSelected = true;
                    }
                }
            }
            else if (direction == "Up")
            {
                // For left-column songs the index in the whole list equals the index in firstList.
                // Index 0 falls through to the else branch, where IndexOf on secondList gives -1
                // and nothing changes; the top of the right column likewise stays put.
                var currentIndex = this.ViewModel.SelectedAlbumInfo.songInfos.IndexOf(this.ViewModel.SelectedSongInAlbum);
                if (currentIndex + 1 <= firstList.Count && currentIndex > 0)
                {
                    firstList[currentIndex - 1].IsSelected = true;
                    return;
                }
                else
                {
                   var secondListIndex =secondList.IndexOf(this.ViewModel.SelectedSongInAlbum);
                   if (secondListIndex > 0)
                   {
                       secondList[secondListIndex - 1].IsSelected = true;
                   }
                }
            }
            else if (direction == "Down")
            {
                // Down moves one row down within the same column and stops at the bottom: with 5
                // songs, song 3 (index 2) does not continue to song 4.
                var currentIndex = this.ViewModel.SelectedAlbumInfo.songInfos.IndexOf(this.ViewModel.SelectedSongInAlbum);
                if (currentIndex + 1 <= firstList.Count)
                {
                    if (currentIndex + 1 + 1 <= firstList.Count())
                    {
                        firstList[currentIndex + 1].IsSelected = true;
                    }
                }
                else
                {
                    var secondListIndex = secondList.IndexOf(this.ViewModel.SelectedSongInAlbum);
                    if (secondListIndex + 1 + 1 <= secondList.Count)
                    {
                        secondList[secondListIndex + 1].IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Numeric shortcuts from outside the view: 1 deletes and 2 exports the focused album or
        /// song, and other codes are ignored. Those handlers never read the null arguments.
        /// </summary>
        public void AlbumViewKeyDown(int keyCode)
        {
            if (keyCode == 1)
            {
                DeleteMenuItemClick(null, null);
            }
            else if (keyCode == 2)
            {
                ExportSongsMenuItemClick(null, null);
            }
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// INotifyPropertyChanged Members
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// raise when property change
        /// </summary>
        /// <param name="PropertyName">property name</param>
        public void RaiseChange(string PropertyName)
        {
            // PropertyChanged is null while nothing is subscribed, so raising is skipped then.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }
        #endregion

        /// <summary>
        /// Only presses whose routed Source is a Grid clear both selections and uncheck all tiles;
        /// presses that come from other elements leave the selection alone.
        /// </summary>
        private void OnCanvasPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Source is Grid)
            {
                this.ViewModel.SelectedAlbumInfo = null;
                this.ViewModel.SelectedSongInAlbum = null;
                //Deselect album
                foreach (var item in ItemsPanel.Children)
                {
                    if (item is AlbumToggleButton)
                    {
                        (item as AlbumToggleButton).IsChecked = false;
                    }
                }
            }
        }

        private void ShufflePlay_Click(object sender, RoutedEventArgs e)
        {
            // Picks a random starting song in [0, Count) and sends a three-item tuple on the same
            // PlayAudioList token. The messenger routes by message type as well as token, so it
            // reaches receivers registered for the tuple with SFAudioPlayerOrder, not the two-item
            // one. A new Random is created on each click.
            List<SFSongInfo> songInfos = this.ViewModel.SelectedAlbumInfo.songInfos.Select(p => p).ToList();
            if (songInfos.Count > 0)
            {
                int index = new Random().Next(0, songInfos.Count);
                Messenger.Default.Send<Tuple<List<SFSongInfo>, SFSongInfo, SFAudioPlayerOrder>>(new Tuple<List<SFSongInfo>, SFSongInfo, SFAudioPlayerOrder>(songInfos, songInfos[index], SFAudioPlayerOrder.Random), Constants.PlayAudioList);
            }
        }
    }
}
