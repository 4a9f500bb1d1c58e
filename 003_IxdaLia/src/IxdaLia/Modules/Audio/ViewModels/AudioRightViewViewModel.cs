/*
 * Backs the audio page, which shows one music library as tracks, folders, albums, artists and
 * genres; the artist and genre lists live in two lazily created ArtistViewModel instances that
 * share this object as parent. The constructor shows the busy layer and loads data only when the
 * data source holds a pending UpdateAudio callback. Loading queries the phone context's
 * AudioManager on a worker thread and assigns every collection through the dispatcher. Data-source
 * events then apply deletions and additions to all views, or trigger a full reload. Thumbnails are
 * requested through DataSource, and AudioManager is queried directly when that request returns
 * false.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Communicator.Data;
using IxdaLia.Core.Data;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Infrastructure;
using IxdaLia.UI.Main;
using IxdaLia.UICommon.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Application = System.Windows.Application;
using WcfIxdaLiaDataContract = IxdaLia.DataContract.WcfIxdaLiaDataContract;

namespace IxdaLia.Modules.Audio.ViewModels
{
    /// <summary>
    /// Mutations of the bound collections happen on the dispatcher thread: loading and the change
    /// handlers marshal through Application.Current.Dispatcher before touching them.
    /// </summary>
    public class AudioRightViewViewModel : ViewModelBase
    {
        /// <summary>
        /// Set from outside; it chooses the branch RefreshItemCounts takes and whether assigning
        /// AlbumInfos immediately requests album thumbnails.
        /// </summary>
        public AudioTabType currSelectedTabItem;

        #region Construct
        public AudioRightViewViewModel()
        {
            artistAlbumIds = new List<int>();
            albumIds = new List<int>();
            IsLastFocusAlbum = true;
            deleteLock = new object();
            // The busy layer stays up until LoadingData finishes, so it is only hidden on the path
            // that calls LoadingData.
            Messenger.Default.Send<Tuple<string, bool>>(Tuple.Create("UI_LABEL_LOADING", true), "BusyLayer");
            SongsInfo = new ObservableCollection<SFSongInfo>();
            AudioFolds = new ObservableCollection<SFFoldInfo>();

            // A pending UpdateAudio callback is removed before loading, so the same pending update
            // is not loaded a second time.
            if (IxdaLia.Communicator.Data.DataSource.Current.IsContainsCallback(WcfIxdaLiaDataContract.CallBackType.UpdateAudio))
            {
                DataSource.Current.RemoveCallback(WcfIxdaLiaDataContract.CallBackType.UpdateAudio);
                LoadingData();
            }

            // Both handlers stay subscribed for the life of this instance; AudioChanged drives
            // incremental updates and reloads, and AudioThumbnailUpdated applies thumbnail data
            // for albums, artists and genres.
            IxdaLia.Communicator.Data.DataSource.Current.AudioDataUpdate += AudioChanged;
            IxdaLia.Communicator.Data.DataSource.Current.AudioThumbnailDataUpdate += AudioThumbnailUpdated;
            this.SelectedSongsInList = new ObservableCollection<SFSongInfo>();
        }
        #endregion Construct

        #region Properties
        /// <summary>
        /// Album ids gathered from every album of every artist passed to
        /// RequestArtistsThumbnailData; QueryArtistThumbnails queries AudioManager by this list,
        /// not by the artists it is given.
        /// </summary>
        private List<int> artistAlbumIds;

        /// <summary>
        /// Gets artist module view model.
        /// </summary>
        ArtistViewModel artistModuleVM;

        /// <summary>
        /// Created on first access with this object as parent, so any caller, including the
        /// dispatcher callbacks, gets the same instance.
        /// </summary>
        public ArtistViewModel ArtistModuleVM
        {
            get
            {
                if (artistModuleVM == null)
                {
                    artistModuleVM = new ArtistViewModel(this);
                }

                return artistModuleVM;
            }
        }

        /// <summary>
        /// Gets genres module view model.
        /// </summary>
        ArtistViewModel genresModuleVM;

        /// <summary>
        /// Same type as the artist view model but a separate instance; SetGenres fills it with
        /// genre entries, and delete and add handling updates it through its genre-specific calls.
        /// </summary>
        public ArtistViewModel GenresModuleVM
        {
            get
            {
                if (genresModuleVM == null)
                {
                    genresModuleVM = new ArtistViewModel(this);
                }

                return genresModuleVM;
            }
        }

        /// <summary>
        /// Set on the first RequestArtistsThumbnailData call and never cleared here, so artist
        /// thumbnails are requested at most once per instance.
        /// </summary>
        private bool isArtistThumbnailRequested = false;

        /// <summary>
        /// Holds the ids of the most recent album thumbnail request and is replaced on each
        /// request. After a new album is added it holds only that album's id, so
        /// QueryAlbumThumbnails then updates only that album.
        /// </summary>
        private List<int> albumIds;

        private bool isAlbumThumbnailRequested;

        /// <summary>
        /// Set when AlbumInfos is replaced so the next RequestAlbumsThumbnailData asks again even
        /// though an earlier request already ran.
        /// </summary>
        private bool isAlbumInfosChanged;

        private ObservableCollection<SFSongInfo> songsInfo;

        public ObservableCollection<SFSongInfo> SongsInfo
        {
            // While the field is null the getter hands out a new empty collection that is not
            // stored, so items added to it are not kept.
            get { return songsInfo ?? new ObservableCollection<SFSongInfo>(); }
            set
            {
                if (songsInfo != value)
                {
                    this.songsInfo = value;
                    this.RaisePropertyChanged("SongsInfo");
                }
            }
        }

        private SFSongInfo selectedSongInfo;

        public SFSongInfo SelectedSongInfo
        {
            get { return selectedSongInfo; }
            set
            {
                if (selectedSongInfo != value)
                {
                    this.selectedSongInfo = value;
                    this.RaisePropertyChanged("SelectedSongInfo");
                }
            }
        }

        private ObservableCollection<SFSongInfo> selectedSongsInList;

        public ObservableCollection<SFSongInfo> SelectedSongsInList
        {
            get { return selectedSongsInList; }
            set
            {
                if (selectedSongsInList != value)
                {
                    this.selectedSongsInList = value;
                    this.RaisePropertyChanged("SelectedSongsInList");
                }
            }
        }

        private ObservableCollection<SFFoldInfo> audioFolds;

        public ObservableCollection<SFFoldInfo> AudioFolds
        {
            get { return audioFolds ?? new ObservableCollection<SFFoldInfo>(); }
            set
            {
                if (audioFolds != value)
                {
                    this.audioFolds = value;

                    // Only top-level folders are renamed: the root, Movies and SD-card paths get
                    // localized names from GetCurFolderName, and other folders keep the name they
                    // came with.
                    foreach (SFFoldInfo item in this.audioFolds)
                    {
                        string currName = GetCurFolderName(item.Path);
                        if (currName != null)
                            item.Name = currName;
                    }
                    this.RaisePropertyChanged("AudioFolds");
                }
            }
        }

        private List<SFFoldInfo> selectedFolds;

        public List<SFFoldInfo> SelectedFolds
        {
            get { return selectedFolds ?? new List<SFFoldInfo>(); }
            set
            {
                if (selectedFolds != value)
                {
                    this.selectedFolds = value;
                    this.RaisePropertyChanged("SelectedFolds");
                }
            }
        }

        private List<SFFoldInfo> selectedAudioFoldInfos;

        public List<SFFoldInfo> SelectedAudioFoldInfos
        {
            get
            {
                // Rebuilt on every get. It holds the selected top-level folders plus the selected
                // children of expanded folders. Selected children of collapsed folders are left
                // out.
                this.selectedAudioFoldInfos = new List<SFFoldInfo>();
                foreach (SFFoldInfo item in this.AudioFolds)
                {
                    if (item.IsSelected)
                    {
                        selectedAudioFoldInfos.Add(item);
                    }
                    if (item.IsExpanded && item.Children.Count > 0)
                    {
                        selectedAudioFoldInfos.AddRange(item.Children.Where(p => p.IsSelected).ToList());
                    }
                }

                return this.selectedAudioFoldInfos;
            }
        }

        private SFFoldInfo selectedFile;

        public SFFoldInfo SelectedFile
        {
            get { return selectedFile ?? new SFFoldInfo(); }
            set
            {
                if (selectedFile != value)
                {
                    selectedFile = value;
                    this.RaisePropertyChanged("SelectedFile");
                }
            }
        }

        // Albums data
        public bool IsLastFocusAlbum;

        private ObservableCollection<SFAlbumInfo> albumInfos;

        public ObservableCollection<SFAlbumInfo> AlbumInfos
        {
            get { return albumInfos ?? new ObservableCollection<SFAlbumInfo>(); }
            set
            {
                if (albumInfos != value)
                {
                    this.albumInfos = value;
                    // Marks the list as new so RequestAlbumsThumbnailData re-requests icons for
                    // the replaced albums.
                    this.isAlbumInfosChanged = true;

                    // Thumbnails are fetched now only when the albums tab is showing; otherwise
                    // RequestAlbumsThumbnailData has to be called when that tab is opened.
                    if (currSelectedTabItem == AudioTabType.ALBUMS)
                    {
                        RequestAlbumsThumbnailData();
                    }

                    this.RaisePropertyChanged("AlbumInfos");
                }
            }
        }

        private SFAlbumInfo selectedAlbumInfo;

        public SFAlbumInfo SelectedAlbumInfo
        {
            get { return selectedAlbumInfo; }
            set
            {
                if (selectedAlbumInfo != value)
                {
                    this.selectedAlbumInfo = value;
                    // The album also becomes the generic SelectedItem, and the counts are
                    // refreshed so the selection count of the albums tab follows it.
                    this.SelectedItem = value;
                    RefreshItemCounts();
                    this.RaisePropertyChanged("SelectedAlbumInfo");
                }
            }
        }

        private SFSongInfo selectedSongInAlbum;

        public SFSongInfo SelectedSongInAlbum
        {
            get { return selectedSongInAlbum; }
            set
            {
                if (selectedSongInAlbum != value)
                {
                    this.selectedSongInAlbum = value;
                    this.RaisePropertyChanged("SelectedSongInAlbum");
                }
            }
        }

        private BaseModel selectedItem;

        /// <summary>
        /// Gets or sets selected item.
        /// </summary>
        public BaseModel SelectedItem
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                // Unlike the other setters there is no equality check, so every assignment raises
                // a change notification.
                this.selectedItem = value;
                this.RaisePropertyChanged("SelectedItem");
            }
        }

        private List<int> itemCounts;

        /// <summary>
        /// A three-element list: selected count, total count, then a constant 1. It is replaced
        /// rather than mutated, so bindings see the change.
        /// </summary>
        public List<int> ItemCounts
        {
            get { return this.itemCounts; }
            set
            {
                if (this.itemCounts != value)
                {
                    this.itemCounts = value;
                    this.RaisePropertyChanged(nameof(ItemCounts));
                }
            }
        }
        #endregion Properties

        #region Method
        #region Method commom
        /// <summary>
        /// Counts depend on the active tab. Tracks count selected songs against all songs; folders
        /// count selected entries against top-level folders plus the songs of expanded folders;
        /// albums count the one selected album against all albums. Artists and genres do not touch
        /// ItemCounts and only send a busy-layer message.
        /// </summary>
        public void RefreshItemCounts()
        {
            int selectedItemCount = 0;
            if (currSelectedTabItem == AudioTabType.TRACK)
            {
                if (this.SelectedSongsInList != null)
                {
                    selectedItemCount = this.SelectedSongsInList.Count;
                    this.SelectedItem = selectedItemCount > 0 ? this.SelectedSongsInList[0] : null;
                }
                this.ItemCounts = new List<int> { selectedItemCount, this.SongsInfo.Count, 1 };
            }
            else if (currSelectedTabItem == AudioTabType.FOLDER)
            {
                // Example: three top-level folders, one of them expanded with SongCount 5, gives
                // an all-item count of 3 + 5 = 8.
                int allItemCount = 0;
                if (this.AudioFolds != null)
                {
                    selectedItemCount = this.SelectedAudioFoldInfos.Count;
                    this.SelectedItem = selectedItemCount > 0 ? this.SelectedAudioFoldInfos[0] : null;

                    allItemCount = this.AudioFolds.Count;
                    foreach (var item in this.AudioFolds)
                    {
                        if (item.IsExpanded)
                        {
                            // SongCount is kept equal to the folder's child count by
                            // AddFoldInfoSong and the delete handling.
                            allItemCount += Convert.ToInt32(item.SongCount);
                        }
                    }
                }
                this.ItemCounts = new List<int> { selectedItemCount, allItemCount, 1 };
            }
            else if (currSelectedTabItem == AudioTabType.ALBUMS)
            {
                if (this.SelectedAlbumInfo != null)
                {
                    selectedItemCount = 1;
                }
                this.SelectedItem = this.SelectedAlbumInfo != null ? this.SelectedAlbumInfo : null;
                this.ItemCounts = new List<int> { selectedItemCount, this.AlbumInfos.Count, 1 };
            }
            else if (currSelectedTabItem == AudioTabType.ARTISTS)
            {
                // This is a Tuple<int, bool> on the BusyLayer token, a different message type from
                // the Tuple<string, bool> the constructor sends, so MVVM Light delivers it to a
                // different set of recipients.
                Messenger.Default.Send<Tuple<int, bool>>(Tuple.Create(2, false), "BusyLayer");
            }
            else if (currSelectedTabItem == AudioTabType.GENRES)
            {
                Messenger.Default.Send<Tuple<int, bool>>(Tuple.Create(3, false), "BusyLayer");
            }
        }

        public void UnCheckedMusicList()
        {
            // Only the folder tab is handled; selections on the other tabs are left as they are.
            if (currSelectedTabItem == AudioTabType.FOLDER)
            {
                // Because SelectedAudioFoldInfos skips collapsed folders, selected children inside
                // collapsed folders keep their selection.
                this.SelectedAudioFoldInfos.ForEach(P => P.IsSelected = false);
            }
        }
        #endregion Method commom

        #region Method Init
        /// <summary>
        /// async void: the caller does not wait. Querying runs on a thread-pool thread, and the
        /// busy layer is hidden after the await once all lists have been assigned.
        /// </summary>
        async private void LoadingData()
        {
            await Task.Run(() => LoadAudioData());

            Messenger.Default.Send<Tuple<string, bool>>(Tuple.Create("UI_LABEL_LOADING", false), "BusyLayer");
        }

        private void LoadAudioData()
        {
            // Each Set call uses Dispatcher.Invoke, which blocks until the assignment has run on
            // the UI thread, so the lists appear in order: songs, albums, folders, artists,
            // genres.
            SetSongs(((App)Application.Current).CurrSFPhoneContext.AudioManager.QuerySongs());
            // Albums are queried on the worker thread and AlbumInfos is set through the dispatcher
            // like the other lists.
            var albums = ((App)Application.Current).CurrSFPhoneContext.AudioManager.QueryAlbums();
            Application.Current.Dispatcher.Invoke(new Action(() => AlbumInfos = new ObservableCollection<SFAlbumInfo>(albums)));
            SetFolds(((App)Application.Current).CurrSFPhoneContext.AudioManager.QueryFolds());
            SetArtists(((App)Application.Current).CurrSFPhoneContext.AudioManager.QueryArtistInfos());
            SetGenres(((App)Application.Current).CurrSFPhoneContext.AudioManager.QueryGenreInfos());
        }

        private void SetGenres(List<SFArtistInfo> value)
        {
            // A null result leaves the previous genre list in place, as the other Set methods do
            // for their lists.
            if (value != null)
            {
                foreach (SFArtistInfo genre in value)
                {
                    // Names that are empty, "<unknown>" or "Unknown" are replaced on the worker
                    // thread with the localized UNKNOWN_GENRE resource before the list is handed
                    // to the UI.
                    if (string.IsNullOrEmpty(genre.Name) || genre.Name.Equals("<unknown>") || genre.Name.Equals("Unknown"))
                    {
                        genre.Name = Application.Current.Resources["UNKNOWN_GENRE"] as string;
                    }
                }
                Application.Current.Dispatcher.Invoke(new Action(() => GenresModuleVM.AudioArtists = new ObservableCollection<SFArtistInfo>(value)));
            }
        }

        private void SetArtists(List<SFArtistInfo> value)
        {
            if (value != null)
            {
                Application.Current.Dispatcher.Invoke(new Action(() => ArtistModuleVM.AudioArtists = new ObservableCollection<SFArtistInfo>(value)));
            }
        }

        private void SetSongs(List<SFSongInfo> value)
        {
            if (value != null)
            {
                Application.Current.Dispatcher.Invoke(new Action(() => SongsInfo = new ObservableCollection<SFSongInfo>(value)));
            }
        }

        private void SetFolds(List<SFFoldInfo> value)
        {
            if (value != null)
            {
                Application.Current.Dispatcher.Invoke(new Action(() => AudioFolds = new ObservableCollection<SFFoldInfo>(value)));
            }
        }
        #endregion Method Init

        #region Method handle events
        public void RequestAlbumsThumbnailData()
        {
            // Nothing is requested for an empty album list. The request repeats only if no request
            // has run yet or the list has been replaced since.
            if (this.AlbumInfos != null && this.AlbumInfos.Count > 0)
            {
                if (this.isAlbumThumbnailRequested == false || isAlbumInfosChanged)
                {
                    // The AllSelectGrid message is sent before the request, together with the flag
                    // updates, so a second call made while the request runs finds the flags
                    // already set.
                    Messenger.Default.Send<bool>(true, "AllSelectGrid");
                    this.isAlbumThumbnailRequested = true;
                    isAlbumInfosChanged = false;
                    List<int> idList = new List<int>();

                    foreach (SFAlbumInfo audioAlbum in this.AlbumInfos)
                    {
                        idList.Add(audioAlbum.Id);
                    }
                    RequestAudioThumbnailData(idList);
                }
            }
        }
        private void RequestAudioThumbnailData(List<int> idList)
        {
            // The ids are stored before the request because QueryAlbumThumbnails, whether called
            // here or from AudioThumbnailUpdated, queries AudioManager by albumIds.
            albumIds.Clear();
            albumIds.AddRange(idList);
            // When the data source does not accept the request, thumbnails are read from
            // AudioManager right away; otherwise the AudioThumbnailDataUpdate handler applies them
            // when the data source raises that event.
            if (!DataSource.Current.RequestAudioThumbnailData(idList))
            {
                QueryAlbumThumbnails(AlbumInfos);
            }
        }
        public void RequestArtistsThumbnailData(ArtistViewModel vm)
        {
            // The flag is set before the count check, so a first call with an empty artist list
            // still blocks every later call.
            if (isArtistThumbnailRequested == false)
            {
                isArtistThumbnailRequested = true;
                if (vm.AudioArtists.Count > 0)
                {
                    foreach (SFArtistInfo audioArtists in vm.AudioArtists)
                    {
                        // Ids are appended to the shared list, so if several artists hold the same
                        // album, its id appears more than once.
                        foreach (SFAlbumInfo audioAlbum in audioArtists.albumInfo)
                        {
                            artistAlbumIds.Add(audioAlbum.Id);
                        }
                    }

                    if (!DataSource.Current.RequestAudioThumbnailData(artistAlbumIds))
                    {
                        QueryArtistThumbnails(vm.AudioArtists);
                    }
                }
            }
        }

        private void AudioThumbnailUpdated(object sender, EventArgs e)
        {
            // Artists and genres are both matched against artistAlbumIds, and albums against
            // albumIds, so each list is only updated for ids that were requested for it.
            QueryArtistThumbnails(ArtistModuleVM.AudioArtists);
            QueryArtistThumbnails(GenresModuleVM.AudioArtists);
            QueryAlbumThumbnails(this.AlbumInfos);
        }

        /// <summary>
        /// 设备那边已经需要刷新数据了.
        /// 此处得处理添加，删除的问题
        /// </summary>
        private void AudioChanged(object sender, EventArgs e)
        {
            // A null argument, or one with ReloadAll set, triggers a full reload. Otherwise only
            // the reported deletions and additions are applied.
            var args = e as AudioDataEventArgs;

            if (e != null && !args.ReloadAll)
            {
                List<SFSongInfo> deleted = args.Deleted;
                if (deleted != null && deleted.Count > 0)
                {
                    // Deleted songs are passed on as BaseModel so AudioDeleteItemsEvent can match
                    // them by Id alone.
                    List<BaseModel> deletedBaseModes = deleted.Select(p => (BaseModel)p).ToList();
                    // BeginInvoke queues the work without blocking the event thread. Deletion is
                    // queued before addition at the same priority, so the dispatcher runs them in
                    // that order.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => AudioDeleteItemsEvent(deletedBaseModes)));
                }

                List<SFSongInfo> addedSongs = args.Added;
                if (addedSongs != null && addedSongs.Count > 0)
                {
                    // ToList hands the dispatcher its own list, separate from the one held by the
                    // event arguments.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => AudioAddItemsEvent(addedSongs.ToList())));
                }
            }
            else
            {
                LoadingData();
            }
        }

        /// <summary>
        /// Serialises OnAudioDeleteItems. Its body runs inside Dispatcher.Invoke, which runs inline
        /// when the caller is already on the dispatcher thread, as with the BeginInvoke path from
        /// AudioChanged.
        /// </summary>
        System.Object deleteLock = new System.Object();

        public void AudioDeleteItemsEvent(List<BaseModel> deletedItems)
        {
            try
            {
                // An exception is logged and shown in a message box, and counts are still
                // refreshed afterwards.
                OnAudioDeleteItems(deletedItems);
            }
            catch (Exception ex)
            {
                Log.Message("AudioRightViewViewModel---AudioDeleteItemsEvent ex:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
            this.RefreshItemCounts();
        }

        public void AudioAddItemsEvent(List<SFSongInfo> addedSongs)
        {
            try
            {
                // The loop runs inside the try, so an exception on one song skips every song after
                // it.
                foreach (SFSongInfo info in addedSongs)
                {
                    OnAudioAddItem(info);
                }
            }
            catch (Exception ex)
            {
                Log.Message("AudioRightViewViewModel---AudioAddItemsEvent ex:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
            RefreshItemCounts();
        }

        /// <summary>
        /// 添加一首歌曲
        /// </summary>
        /// <param name="model"></param>
        private void OnAudioAddItem(SFSongInfo model)
        {
            // A new song goes into the track list, then into the folder for its directory, then
            // into its album, and finally into the artist and genre view models, which each
            // receive a result of model.Clone().
            SongsInfo.Add(model);
            Messenger.Default.Send<SFSongInfo>(model, "MusicsLoaded"); // 这个是从手机那边传过来了得值
            // The folder key is the song's directory. Root, Movies and SD-card directories get
            // their localized names; any other folder is named with FilePathHelper.GetFileName of
            // that directory.
            string path = FilePathHelper.GetDirectoryName(model.Path);
            string foldName = GetCurFolderName(path);
            if (foldName == null)
                foldName = FilePathHelper.GetFileName(path);

            /* 处理 AudioFolds */

            SFFoldInfo findFoldInfo = AudioFolds.FirstOrDefault(p => p.Name == foldName && p.Path == path);

            // The folder must match on both name and path. With no match, a collapsed directory
            // entry is created with this song as its first child and appended to the list.
            if (findFoldInfo != null)
                AddFoldInfoSong(findFoldInfo, model);
            else
            {
                var fold = new SFFoldInfo()
                {
                    Name = foldName,
                    Path = path,
                    ImagePath = null,
                    IsDirectory = true,
                    IsExpanded = false,
                    Children = new System.Collections.ObjectModel.ObservableCollection<SFFoldInfo>()
                };

                AddFoldInfoSong(fold, model);

                AudioFolds.Add(fold);
            }

            /* 处理 Album */

            SFAlbumInfo album = AlbumInfos.FirstOrDefault(p => p.Id == model.AlbumId);

            // Albums are matched by AlbumId. A match gets the song appended and its track
            // positions renumbered from 1.
            if (album != null)
            {
                album.songInfos.Add(model);
                SetPositionSongToAlbum(album.songInfos);
                Messenger.Default.Send<SFSongInfo>(model, "AlbumSongAdd");
            }
            else
            {
                // A song with no matching album starts a new album built from it. The thumbnail
                // request then covers only that album's id, which replaces the ids kept in
                // albumIds.
                var albuminfo = AudioHelper.CreatAlbumInfo(model);
                AlbumInfos.Add(albuminfo);
                RequestAudioThumbnailData(new List<int>() { albuminfo.Id });
                Messenger.Default.Send<bool>(true, "AllSelectGrid");
            }
            /* 处理 Artists */
            ArtistModuleVM.AddedArtistInfo((SFSongInfo)model.Clone());

            /* 处理 Genres */
            GenresModuleVM.AddedGenresInfo((SFSongInfo)model.Clone());
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        private void OnAudioDeleteItems(List<BaseModel> deletedBaseModes)
        {
            // All removal steps run in one dispatcher call: songs first, then folder children and
            // empty folders, then album songs and empty albums.
            lock (deleteLock)
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                    {

                        /* 处理 AudioSongs */

                        var ids = deletedBaseModes.Select(P => P.Id).ToList();
                        List<SFSongInfo> deletedSongs = new List<SFSongInfo>();
                        List<SFFoldInfo> deletedFolds = new List<SFFoldInfo>();
                        // The query is deferred, so it is copied into deletedSongs before
                        // SongsInfo is changed; removing items while enumerating the live query
                        // would invalidate the enumeration.
                        var queryFrom = SongsInfo.Where(P => ids.Contains(P.Id));
                        deletedSongs.AddRange(queryFrom);

                        foreach (SFSongInfo item in deletedSongs)
                        {
                            try
                            {
                                // Each removed song is also removed from the artist and genre view
                                // models. The UpdateArtists message carries 0 for the artist list
                                // and 1 for the genre list.
                                if (SongsInfo.Contains(item))
                                {
                                    SongsInfo.Remove(item);
                                    Messenger.Default.Send<int>(item.Id, "DelToTabProvider"); //删除数据库相关数据
                                    ArtistModuleVM.RemoveArtists(item); //从Artist里面删除
                                    Messenger.Default.Send<int>(0, "UpdateArtists"); //更新Artist
                                    GenresModuleVM.RemoveArtists(item); //从Genres里面删除
                                    Messenger.Default.Send<int>(1, "UpdateArtists"); //更新Genres
                                }

                            }
                            catch (Exception ex)
                            {
                                Log.Message("AudioRightViewViewModel---OnDeleteItems   AudioSongs ex=" + ex.ToString());
                            }
                        }

                        /* 处理 AudioFolds */
                        for (int i = 0; i < this.AudioFolds.Count; i++)
                        {
                            // Folder children carry their song's Id, copied over by
                            // AddFoldInfoSong, which is why matching by the deleted ids finds
                            // them.
                            var matchedChildren = this.AudioFolds[i].Children.Where(p => ids.Contains(p.Id));
                            if (matchedChildren.Count() > 0)
                            {
                                deletedFolds.Clear();
                                deletedFolds.AddRange(matchedChildren);

                                // deletedFolds is cleared for each folder, so it only ever holds
                                // children of this one folder.
                                foreach (var p in deletedFolds)
                                {
                                    this.AudioFolds[i].Children.Remove(p);
                                    // The count and size are updated after each removal, so the
                                    // folder's SongCount always equals its remaining child count.
                                    this.AudioFolds[i].SongCount = this.AudioFolds[i].Children.Count;
                                    this.AudioFolds[i].Size -= p.Size;
                                }

                                // Only folders that lost children here and have none left are
                                // removed; folders that were already empty stay.
                                if (this.AudioFolds[i].Children != null && this.AudioFolds[i].Children.Count > 0)
                                {
                                    continue;
                                }
                                this.AudioFolds.RemoveAt(i);
                                // Stepping back keeps the next folder from being skipped. Example:
                                // with folders [A, B], removing A at index 0 sets i to -1, and the
                                // loop increment brings it back to 0, which is now B.
                                i--;
                            }
                        }
                        // Raised once after every folder change, since the counts and sizes
                        // changed on existing items.
                        RaisePropertyChanged("AudioFolds");
                        /* 处理 Album */
                        for (int i = 0; i < this.AlbumInfos.Count; i++)
                        {
                            // The shared queryFrom and deletedSongs are reused here; the
                            // track-list pass has already finished with them.
                            queryFrom = this.AlbumInfos[i].songInfos.Where(p => ids.Contains(p.Id));
                            if (queryFrom.Count() > 0)
                            {
                                deletedSongs.Clear();
                                deletedSongs.AddRange(queryFrom);

                                foreach (SFSongInfo p in deletedSongs)
                                {
                                    this.AlbumInfos[i].songInfos.Remove(p);

                                    // A selection that points at a removed song is cleared so it
                                    // does not refer to a song that no longer exists.
                                    if (this.SelectedSongInAlbum != null && this.SelectedSongInAlbum.Id == p.Id)
                                    {
                                        this.SelectedSongInAlbum = null;
                                    }

                                    // Positions are renumbered after each removal, and the
                                    // AlbumSongAdd message is sent with the removed song.
                                    SetPositionSongToAlbum(this.AlbumInfos[i].songInfos);
                                    Messenger.Default.Send<SFSongInfo>(p, "AlbumSongAdd");
                                }
                            }
                        }

                        // Empty albums are collected first and removed afterwards, because
                        // removing from AlbumInfos during the foreach would invalidate it. This
                        // also removes albums that were already empty.
                        var deletedAlbums = new List<SFAlbumInfo>();
                        foreach (SFAlbumInfo item in this.AlbumInfos)
                        {
                            if (item.songInfos == null || item.songInfos.Count <= 0)
                            {
                                deletedAlbums.Add(item);
                            }
                        }
                        foreach (SFAlbumInfo item in deletedAlbums)
                        {
                            // DeleteAlbum is sent while the album is still in the list, and
                            // AllSelectGrid is sent once for each removed album.
                            Messenger.Default.Send<SFAlbumInfo>(item, "DeleteAlbum");
                            this.AlbumInfos.Remove(item);
                            Messenger.Default.Send<bool>(true, "AllSelectGrid");
                        }
                    }
                ));
            }
        }

        /// <summary>
        /// Adds a file entry for the song under the folder and keeps the folder's SongCount equal
        /// to its child count, and its Size equal to the sum of its children's sizes.
        /// </summary>
        void AddFoldInfoSong(SFFoldInfo foldinfo, SFSongInfo songinfo)
        {
            foldinfo.Children.Add(new SFFoldInfo()
            {
                Id = songinfo.Id,
                Path = songinfo.Path,
                IsDirectory = false,
                Name = songinfo.Name,
                IsExpanded = false,
                IsSelected = false,
                Mime_type = songinfo.Mime_type,
                Size = songinfo.Size,
                ImagePath = songinfo.ImagePath
            });

            foldinfo.SongCount = foldinfo.Children.Count;
            foldinfo.Size += songinfo.Size;
        }

        /// <summary>
        /// Setting postion for songsinalbum
        /// </summary>
        void SetPositionSongToAlbum(ObservableCollection<SFSongInfo> songs)
        {
            // Sort is 1-based and follows list order. Example: three songs get 1, 2, 3; after the
            // middle one is removed, the former third song becomes 2.
            for (int i = 0; i < songs.Count; i++)
            {
                songs[i].Sort = i + 1;
            }
        }
        #endregion Method handle events

        /// <summary>
        /// Set icons for audio album objects from the queried thumbnails data.
        /// </summary>
        /// <param name="albumInfos">Contains all artist objects of the list.</param>
        private void QueryArtistThumbnails(ObservableCollection<SFArtistInfo> albumInfos)
        {
            // Looks up thumbnails by artistAlbumIds, not by the artists passed in. A null or empty
            // result leaves every icon unchanged.
            Dictionary<int, byte[]> thumbnails = ((App)Application.Current).CurrSFPhoneContext.AudioManager.QueryThumbnails(artistAlbumIds);

            if (thumbnails == null || thumbnails.Count <= 0)
                return;

            foreach (SFArtistInfo item in albumInfos)
            {
                foreach (var info in thumbnails)
                {
                    // Within one artist, only the first album with a matching id gets the icon.
                    if (item.albumInfo.FirstOrDefault(p => p.Id == info.Key) != null)
                    {
                        item.albumInfo.FirstOrDefault(p => p.Id == info.Key).AlbumIcon = info.Value;
                    }
                }
            }
        }

        private void QueryAlbumThumbnails(ObservableCollection<SFAlbumInfo> albumInfos)
        {
            // Only albums whose ids were in the most recent request can receive an icon; all other
            // albums keep the icon they had.
            Dictionary<int, byte[]> thumbnails = ((App)Application.Current).CurrSFPhoneContext.AudioManager.QueryThumbnails(albumIds);

            if (thumbnails == null || thumbnails.Count <= 0)
                return;

            foreach (SFAlbumInfo item in albumInfos)
            {
                foreach (var info in thumbnails)
                {
                    if (item.Id == info.Key)
                    {
                        item.AlbumIcon = info.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Exact string comparison against the Movies subfolder of the root, the root itself, and
        /// the SD-card directory. Any other path returns null, so callers keep or derive their own
        /// name.
        /// </summary>
        string GetCurFolderName(string path)
        {
            string folderName = null;

            if (path == DataSource.Current.RootDir + @"\Movies")
                folderName = System.Windows.Application.Current.Resources["MOVIES"] as string;

            else if (path == DataSource.Current.RootDir)
                folderName = System.Windows.Application.Current.Resources["MEDIA_DEVICE"] as string;

            else if (path == DataSource.Current.SDCardDir)
                folderName = System.Windows.Application.Current.Resources["MEDIA_SD_CARD"] as string;

            return folderName;
        }
        #endregion Method

        /// <summary>
        /// Removes SD-card content from the track list, the top-level folders and the albums, and
        /// drops albums left with no songs, stepping each index back after a removal. Counts are
        /// not refreshed here.
        /// </summary>
        internal void AudioRrmoveFromSDCardItems()
        {
            for (int i = 0; i < this.SongsInfo.Count; i++)
            {
                if (this.SongsInfo[i].IsFromSDCard)
                {
                    this.SongsInfo.Remove(this.SongsInfo[i]);
                    i--;
                }
            }

            for (int i = 0; i < this.AudioFolds.Count; i++)
            {
                if (this.AudioFolds[i].IsFromSDCard)
                {
                    this.AudioFolds.Remove(this.AudioFolds[i]);
                    i--;
                }
            }

            for (int i = 0; i < this.AlbumInfos.Count; i++)
            {
                for (int j = 0; j < this.AlbumInfos[i].songInfos.Count; j++)
                {
                    if (this.AlbumInfos[i].songInfos[j].IsFromSDCard)
                    {
                        this.AlbumInfos[i].songInfos.Remove(this.AlbumInfos[i].songInfos[j]);
                        j--;
                    }
                }

                // An album is dropped when it has no songs left, including one that had none
                // before the SD-card pass.
                if (this.AlbumInfos[i].songInfos.Count <= 0)
                {
                    this.AlbumInfos.Remove(this.AlbumInfos[i]);
                    i--;
                }
            }

            ArtistModuleVM.RemoveSDCardData();
            GenresModuleVM.RemoveSDCardData();
        }

        /// <summary>
        /// A song picked in the search results becomes the selected song of the list.
        /// </summary>
        internal void SearchViewItemClicked(SFSongInfo songInfo)
        {
            // The song found in the track list by Id is preferred, so the selection refers to the
            // object the list is bound to; the song passed in is used only when none matches.
            SelectedSongInfo = SongsInfo?.FirstOrDefault(s => s.Id == songInfo.Id) ?? songInfo;
        }

        /// <summary>
        /// Pushes the current playback state to every song-like item: tracks, folder children,
        /// album songs, and the album songs of both artist and genre lists. Top-level folders are
        /// not visited, and any exception is discarded.
        /// </summary>
        internal void UpdatePlayPage(SFSongInfo sFSongInfo)
        {
            try
            {
                foreach (var songInfo in this.SongsInfo)
                {
                    SetCurMusic(songInfo, sFSongInfo);
                }


                foreach (var fold in this.AudioFolds)
                {
                    foreach (var childFold in fold.Children)
                    {
                        SetCurMusic(childFold, sFSongInfo);
                    }
                }

                foreach (var album in this.AlbumInfos)
                {
                    foreach (var song in album.songInfos)
                    {
                        SetCurMusic(song, sFSongInfo);
                    }
                }

                foreach (var item in ArtistModuleVM.AudioArtists)
                {
                    foreach (var album in item.albumInfo)
                    {
                        foreach (var song in album.songInfos)
                        {
                            SetCurMusic(song, sFSongInfo);
                        }
                    }
                }

                foreach (var item in GenresModuleVM.AudioArtists)
                {
                    foreach (var album in item.albumInfo)
                    {
                        foreach (var song in album.songInfos)
                        {
                            SetCurMusic(song, sFSongInfo);
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// A null song stops every item. Items with another path are stopped. An item with the same
        /// path adopts the paused or playing state but keeps its own selected flag; for example,
        /// PlayingAndUnSelected becomes PlayingAndSelected on an item whose IsSelected is true.
        /// </summary>
        private void SetCurMusic(BaseModel model, SFSongInfo sfSongInfo)
        {
            if (model is SFSongInfo)
            {
                var info = model as SFSongInfo;

                if (sfSongInfo == null)
                {
                    if (info.AudioStatus != SFAudioStatus.Stoped) info.AudioStatus = SFAudioStatus.Stoped;
                    return;
                }

                if (info.AudioStatus != SFAudioStatus.Stoped && info.Path != sfSongInfo.Path)
                    info.AudioStatus = SFAudioStatus.Stoped;

                // If the source status is neither paused nor playing, for example Stoped, a
                // matching item keeps its current status.
                if (info.Path == sfSongInfo.Path)
                {
                    if (sfSongInfo.AudioStatus == SFAudioStatus.PausedAndSelected || sfSongInfo.AudioStatus == SFAudioStatus.PausedAndUnSelected)
                        info.AudioStatus = info.IsSelected ? SFAudioStatus.PausedAndSelected : SFAudioStatus.PausedAndUnSelected;

                    if (sfSongInfo.AudioStatus == SFAudioStatus.PlayingAndSelected || sfSongInfo.AudioStatus == SFAudioStatus.PlayingAndUnSelected)
                        info.AudioStatus = info.IsSelected ? SFAudioStatus.PlayingAndSelected : SFAudioStatus.PlayingAndUnSelected;
                }
            }

            // Same rules for folder children, which carry their own Path, IsSelected and
            // AudioStatus. Models of any other type are left unchanged.
            if (model is SFFoldInfo)
            {
                var info = model as SFFoldInfo;
                if (sfSongInfo == null)
                {
                    if (info.AudioStatus != SFAudioStatus.Stoped)
                    {
                        info.AudioStatus = SFAudioStatus.Stoped;
                    }
                    return;
                }

                if (info.AudioStatus != SFAudioStatus.Stoped && info.Path != sfSongInfo.Path)
                    info.AudioStatus = SFAudioStatus.Stoped;

                if (info.Path == sfSongInfo.Path)
                {
                    if (sfSongInfo.AudioStatus == SFAudioStatus.PausedAndSelected || sfSongInfo.AudioStatus == SFAudioStatus.PausedAndUnSelected)
                        info.AudioStatus = info.IsSelected ? SFAudioStatus.PausedAndSelected : SFAudioStatus.PausedAndUnSelected;

                    if (sfSongInfo.AudioStatus == SFAudioStatus.PlayingAndSelected || sfSongInfo.AudioStatus == SFAudioStatus.PlayingAndUnSelected)
                        info.AudioStatus = info.IsSelected ? SFAudioStatus.PlayingAndSelected : SFAudioStatus.PlayingAndUnSelected;
                }
            }
        }
    }
}
