/*
 * Keeps the bindable video lists for a connected phone: a flat camera list, a list of albums each
 * holding its own videos, and the videos of the album opened in detail, plus the selection state
 * and counts the thumbnail viewer shows. The constructor subscribes to DataSource events, so a
 * full reload (LoadVideoData) or an incremental merge (HandleIncrementUpdate) follows each data
 * change. Full reloads query VideoManager on a worker thread and hand results to the write-only
 * VideoInfos and SFAlbums properties, which swap the collections on the UI dispatcher. Thumbnail
 * requests remember the last id list sent for each view, and thumbnails are filled either at once
 * or when the completion event fires. SelectedTabItemName and isAlbumDetailVideo decide which list
 * the event handlers and RefreshItemCounts act on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Communicator.AsyncImageCacheManager;
using IxdaLia.Communicator.Data;
using IxdaLia.Core.Data;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Video;
using IxdaLia.DataContract.FileDownload;
using IxdaLia.Localization;
using IxdaLia.Infrastructure;
using IxdaLia.UI.Main;
using IxdaLia.UICommon.Utils;

namespace IxdaLia.Modules.Video.ViewModels {
    public class VideoViewModel : ViewModelBase {
        #region Members

        /// <summary>
        /// Compared against CameraTabItem and AlbumTabItem by the thumbnail handler and
        /// RefreshItemCounts. It starts on the camera tab, and the constructor switches it to the
        /// album tab when the device is not flagged IsValvodexDevice.
        /// </summary>
        public string SelectedTabItemName = StringResources.CameraTabItem;

        /// <summary>
        /// Id list last sent for camera thumbnails. RequestCameraVideoThumbnail stores the caller's
        /// list itself here, and HandleThumbnailRequestCompleted reuses it to fill the camera list.
        /// </summary>
        private List<int> _selectedThumbnailRequestIdsInCamera;

        /// <summary>
        /// Id list last sent for album cover thumbnails, reused by the completion handler to fill
        /// album covers through FillOtherCollection.
        /// </summary>
        private List<int> _selectedThumbnailRequestIdsInOtherAlbum;

        /// <summary>
        /// Id list last sent for the open album's videos, reused by the completion handler while
        /// isAlbumDetailVideo is true.
        /// </summary>
        private List<int> _selectedThumbnailRequestIdsInAlbumDetail;

        /// <summary>
        /// True while one album's videos are shown. Thumbnail fills then go to
        /// SelectedAlbum.VideoInfos, RefreshItemCounts counts that album's videos, and SFAlbums
        /// rebinds the detail list after a reload.
        /// </summary>
        public bool isAlbumDetailVideo = false;

        /// <summary>
        /// Scratch buffer for one incremental update. It is filled from e.Deleted and emptied again
        /// inside the same dispatcher callback.
        /// </summary>
        private List<BaseModel> _deletedItems = new List<BaseModel>();

        /// <summary>
        /// Camera videos, kept newest first by HandleIncrementUpdate and replaced wholesale on each
        /// full reload.
        /// </summary>
        private ObservableCollection<SFVideoInfo> _cameraVideoInfos;

        private SFVideoInfo _selectedCameraVideoInfo;

        /// <summary>
        /// Videos currently selected on the camera tab. RefreshItemCounts reads its count and first
        /// element.
        /// </summary>
        private ObservableCollection<SFVideoInfo> _selectedPhoneVideos;

        /// <summary>
        /// Albums keyed by directory path. Each one owns a VideoInfos collection that the
        /// incremental merge and the delete methods edit in place.
        /// </summary>
        private ObservableCollection<SFVideoAlbumInfo> _otherVideoInfos;

        private SFVideoAlbumInfo _selectedAlbum;

        /// <summary>
        /// Albums currently selected on the album tab, counted by RefreshItemCounts when no album
        /// detail is open.
        /// </summary>
        private ObservableCollection<SFVideoAlbumInfo> _selectedAlbumsInOtherVideo;

        /// <summary>
        /// Videos bound in album detail. It normally references SelectedAlbum.VideoInfos itself, so
        /// removals through either name affect both.
        /// </summary>
        private ObservableCollection<SFVideoInfo> _cameraVideoInfosWhenSelectedAlbum;

        private SFVideoInfo _selectedVideoInAlbum;

        /// <summary>
        /// Videos selected inside the open album, counted by RefreshItemCounts in detail mode.
        /// </summary>
        private ObservableCollection<SFVideoInfo> _selectedVideosInOtherAlbum;

        private BaseModel _selectedItem;

        /// <summary>
        /// Three numbers for the thumbnail viewer: selected count, total count, and a mode value.
        /// RefreshItemCounts always sets the mode to 2.
        /// </summary>
        private List<int> _itemCounts;

        /// <summary>
        /// Lock object that serializes calls to DeletedVideoInfos.
        /// </summary>
        private object _deleteSynObj;

        #endregion

        /// <summary>
        /// The three request-id lists must exist before any thumbnail handler or request method
        /// runs, because those compare against them without a null check.
        /// </summary>
        public VideoViewModel() {
            this._selectedThumbnailRequestIdsInCamera = new List<int>();
            this._selectedThumbnailRequestIdsInOtherAlbum = new List<int>();
            this._selectedThumbnailRequestIdsInAlbumDetail = new List<int>();
            this._deletedItems = new List<BaseModel>();
            this.CameraVideoInfos = new ObservableCollection<SFVideoInfo>();
            this.OtherVideoInfos = new ObservableCollection<SFVideoAlbumInfo>();
            _deleteSynObj = new object();

            // Shows the loading indicator. LoadVideoData sends the matching false message once
            // both lists are loaded.
            Messenger.Default.Send(Tuple.Create(StringResources.ShowLoading_Message, true), StringResources.FetchDataEnd_Message);

            //if it is not Valvodex OS device
            if (!IxdaLia.Communicator.Data.DataSource.Current.PhoneInfo.IsValvodexDevice) {
                // Devices that are not Valvodex open on the album tab.
                this.SelectedTabItemName = StringResources.AlbumTabItem;
            }

            // A pending UpdateVideo callback means video data changed before this view model
            // existed. It is removed so it is handled once, and a full load starts immediately.
            if (IxdaLia.Communicator.Data.DataSource.Current.IsContainsCallback(IxdaLia.DataContract.WcfIxdaLiaDataContract.CallBackType.UpdateVideo)) {
                DataSource.Current.RemoveCallback(IxdaLia.DataContract.WcfIxdaLiaDataContract.CallBackType.UpdateVideo);
                LoadVideoData();
            }

            // Register for received files updated message.
            DataSource.Current.VideoDataUpdate += HandleVideoDataDataUpdate;

            //update video thumbnail
            DataSource.Current.VideoThumbnailDataUpdate += HandleThumbnailRequestCompleted;

            // The selection collections are created after the event subscriptions.
            // RefreshItemCounts tolerates them being null through its null checks.
            this.SelectedPhoneVideos = new ObservableCollection<SFVideoInfo>();

            this.SelectedAlbumsInOtherVideo = new ObservableCollection<SFVideoAlbumInfo>();

            this.SelectedVideosInOtherAlbum = new ObservableCollection<SFVideoInfo>();
        }



        /// <summary>
        /// the default request video thumbnail handler
        /// </summary>
        private void HandleThumbnailRequestCompleted(object sender, EventArgs e) {
            // The target list depends on the visible view: camera list, the open album's videos,
            // or album covers.
            if (this.SelectedTabItemName == StringResources.CameraTabItem) {
                //fill view model
                FillCollection(this.CameraVideoInfos, this._selectedThumbnailRequestIdsInCamera);
            }
            else {
                if (this.isAlbumDetailVideo) {
                    // When no album is selected the null-conditional passes null, and
                    // FillCollection returns without querying.
                    FillCollection(this.SelectedAlbum?.VideoInfos, this._selectedThumbnailRequestIdsInAlbumDetail);

                }
                else {
                    FillOtherCollection(this.OtherVideoInfos, this._selectedThumbnailRequestIdsInOtherAlbum);
                }
            }
        }

        /// <summary>
        /// the video data update event handler
        /// </summary>
        private void HandleVideoDataDataUpdate(object sender, EventArgs e) {
            // Only a VideoDataEventArgs with ReloadAll false is merged incrementally. A null
            // argument, any other EventArgs type, or ReloadAll true falls back to a full reload.
            if (e != null && e as VideoDataEventArgs != null && !(e as VideoDataEventArgs).ReloadAll) {
                HandleIncrementUpdate(e as VideoDataEventArgs);
            }
            else {
                LoadVideoData();
            }
        }

        /// <summary>
        /// load video data
        /// </summary>
        public async void LoadVideoData() {
            // Both queries run on a worker thread in sequence: camera first, then albums. Their
            // setters marshal the collection swaps back with Dispatcher.Invoke.
            await Task.Run(() => {
                //get camera and other directory videos for initilization
                LoadCameraVideos();
                LoadOtherVideos();
            });

            // Runs after both loads finish, so counts reflect the new collections.
            this.RefreshItemCounts();

            // Hides the loading indicator shown by the constructor.
            Messenger.Default.Send(Tuple.Create(StringResources.ShowLoading_Message, false), StringResources.FetchDataEnd_Message);
        }

        /// <summary>
        /// clear data
        /// </summary>
        public void ClearData() {
            // Clearing the id lists means the next thumbnail request for any view is never skipped
            // as a repeat. The selection collections and SelectedItem are left as they are.
            this._selectedThumbnailRequestIdsInCamera.Clear();
            this._selectedThumbnailRequestIdsInOtherAlbum.Clear();
            this._selectedThumbnailRequestIdsInAlbumDetail.Clear();
            this.CameraVideoInfos.Clear();
            this.OtherVideoInfos.Clear();
            // If no album list was ever bound, the getter hands back a new empty collection, so
            // this clears nothing that is kept.
            this.CameraVideoInfosWhenSelectedAlbum.Clear();
        }

        /// <summary>
        /// Handles incremental update
        /// </summary>
        /// <param name="e">event arg</param>
        private void HandleIncrementUpdate(VideoDataEventArgs e) {
            try {
                // The whole merge is queued on the UI dispatcher, because the bound
                // ObservableCollections are edited and the event may arrive on another thread.
                Application.Current.Dispatcher.BeginInvoke(new System.Action(() => {

                    // Added items are merged into the camera list when their path is under a
                    // camera folder, and every added item is also merged into the album for its
                    // directory.
                    var addModels = e.Added;
                    if (addModels != null && addModels.Count > 0) {
                        //add items
                        foreach (var item in addModels) {
                            // Newly added videos arrive marked as selected.
                            item.IsSelected = true;
                            // The trailing "/" limits the match to files inside the camera folder.
                            // For example, with a camera folder "A/Cam", "A/Cam/x.mp4" matches but
                            // "A/Cam2/x.mp4" does not.
                            if (item.Path.StartsWith(IxdaLia.Communicator.Data.DataSource.Current.CameraDir + "/")
                             || item.Path.StartsWith(IxdaLia.Communicator.Data.DataSource.Current.SDCardCameraDir + "/")) {
                                //if the new add Camera video has been exist in ui, don't add it
                                if (this.CameraVideoInfos.FirstOrDefault(p => p.Path == item.Path) != null) {
                                    //request thumbnail
                                    this.RequestCameraVideoThumbnail(new List<int>() { item.Id });
                                }
                                else {
                                    //there are multi older to insert a piece of video data.
                                    bool inserted = false;
                                    // Inserts before the first existing item whose date is earlier
                                    // or equal, keeping the list newest first. For dates [10:00,
                                    // 09:00] a new 09:30 item lands at index 1, and an item equal
                                    // to 10:00 goes ahead of it. If nothing matches, including on
                                    // an empty list, the item is appended.
                                    for (int i = 0; i < this.CameraVideoInfos.Count; i++) {
                                        // Convert.ToDateTime parses the date strings with the
                                        // current culture and throws FormatException for text it
                                        // cannot parse.
                                        if (Convert.ToDateTime(this.CameraVideoInfos[i].CreatedDate) <= Convert.ToDateTime(item.CreatedDate)) {
                                            this.CameraVideoInfos.Insert(i, item);
                                            inserted = true;
                                            break;
                                        }

                                    }
                                    if (!inserted) {
                                        this.CameraVideoInfos.Add(item);
                                    }
                                }

                            }

                            // The album key is the item's parent directory, compared by exact
                            // string against album paths.
                            string albumPath = FilePathHelper.GetDirectoryName(item.Path);

                            var album = this.OtherVideoInfos.FirstOrDefault(p => p.Path == albumPath);

                            if (album != null) {
                                // If the video is already in the album, only its thumbnail is
                                // requested again for the detail view.
                                if (album.VideoInfos.FirstOrDefault(p => p.Path == item.Path) != null) {
                                    this.RequestAlbumDetailVideoThumbnail(new List<int>() { item.Id });
                                }
                                else {
                                    //there are multi older to insert a piece of video data.
                                    bool inserted = false;
                                    // Uses a strict comparison, so unlike the camera list a new
                                    // item with an equal date goes after existing ones.
                                    for (int i = 0; i < album.VideoInfos.Count; i++) {
                                        if (Convert.ToDateTime(album.VideoInfos[i].CreatedDate) < Convert.ToDateTime(item.CreatedDate)) {
                                            album.VideoInfos.Insert(i, item);
                                            inserted = true;
                                            break;
                                        }
                                        
                                    }
                                    if (!inserted) {
                                        album.VideoInfos.Add(item);
                                    }
                                    // If this album is open, the detail list is pointed at its
                                    // VideoInfos so the inserted item is shown there.
                                    if (this.SelectedAlbum == album) {
                                        this.CameraVideoInfosWhenSelectedAlbum = album.VideoInfos;
                                      }

                                }
                            }
                                            else {
                                //this album is not exist in ui, add it.

                                var pathSegments = albumPath.Split(new char[] { '/' });
                                // The default title is the last path segment. For example,
                                // "a/b/Movies" gives "Movies".
                                var title = pathSegments[pathSegments.Length - 1];

                                // On Valvodex devices the folder titled VideoDirAlbum never gets
                                // an album entry here.
                                if (!(title == StringResources.VideoDirAlbum  && DataSource.Current.PhoneInfo.IsValvodexDevice)) {
                                    // Known root folders get a localized friendly name in place of
                                    // the last path segment.
                                    var dirName = GetDirName(albumPath);
                                    if (dirName != null)
                                    {
                                        title = dirName;
                                    }
                                    //add to it
                                    album = new SFVideoAlbumInfo() { Id = (int)item.AlbumID, 
                                        Name = title, 
                                        CreatedDate = DateTime.Now.ToString(), 
                                        IsDirectory = true, 
                                        Path = albumPath, 
                                        IsFromSDCard = item.IsFromSDCard, 
                                        VideoInfos = new ObservableCollection<SFVideoInfo>() };
                                    // The new album starts with the added video as its only item.
                                    album.VideoInfos.Add(item);
                                    this.OtherVideoInfos.Add(album);
                                }
                                }
                            }

                        // Sent with true under the ReLoadPictureThumbnail token, but only when the
                        // update contained added items.
                        Messenger.Default.Send(true, StringResources.ReLoadPictureThumbnail_Messagee);
                    }

                        // e.Deleted is enumerated on every update, including ones that only add
                        // items.
                        foreach (var item in e.Deleted) {
                            this._deletedItems.Add(item);
                        }

                        if (this._deletedItems != null && this._deletedItems.Count > 0) {
                            // DeletedVideoInfos takes the lock and calls Dispatcher.Invoke.
                            // Because this code already runs on the UI thread, that Invoke
                            // executes inline.
                            DeletedVideoInfos(this._deletedItems);
                            // Emptied so the shared buffer holds nothing into the next update.
                            this._deletedItems.Clear();
                        }

                    }));

            }
            catch (Exception ex) {
                // Only exceptions raised while queuing the dispatcher call reach this handler, and
                // they are logged rather than rethrown.
                Log.Message("the error is ----------" + ex.Message);
            }
        }

        /// <summary>
        /// filter the SDCard video item
        /// </summary>
        internal void FilterSDCard() {
            // After a removal the index is stepped back so the element that shifted into slot i is
            // checked too. For example, with [sd, sd, phone], both "sd" entries are removed and
            // "phone" is kept.
            for (int i = 0; i < this.CameraVideoInfos.Count; i++) {
                if (this.CameraVideoInfos[i].IsFromSDCard) {
                    this.CameraVideoInfos.Remove(this.CameraVideoInfos[i]);
                    i--;
                }
            }

            // Same removal for albums whose IsFromSDCard is set. The videos inside kept albums are
            // not filtered.
            for (int i = 0; i < this.OtherVideoInfos.Count; i++) {
                if (this.OtherVideoInfos[i].IsFromSDCard) {
                    this.OtherVideoInfos.Remove(this.OtherVideoInfos[i]);
                    i--;
                }
            }
        }
        #region BindingProperty

        /// <summary>
        /// the camera video info list in all media
        /// </summary>
        public ObservableCollection<SFVideoInfo> CameraVideoInfos {
            // Returns the live collection. Both full reloads and incremental merges change what
            // bindings see here.
            get {
                return this._cameraVideoInfos;
            }

            set {
                // A new collection raises a change notification only when the reference differs,
                // so reassigning the same instance is silent.
                if (this._cameraVideoInfos != value) {
                    this._cameraVideoInfos = value;
                    this.RaisePropertyChanged("CameraVideoInfos");
                }
            }
        }

        /// <summary>
        /// the selected camera video
        /// </summary>
        public SFVideoInfo SelectedCameraVideoInfo {
            get {
                return this._selectedCameraVideoInfo;
            }

            set {
                if (this._selectedCameraVideoInfo != value) {
                    this._selectedCameraVideoInfo = value;
                    // Each single-selection setter also updates SelectedItem, so SelectedItem
                    // follows whichever list was picked last.
                    this.SelectedItem = value;

                    this.RaisePropertyChanged("SelectedCameraVideoInfo");
                }
            }
        }

        /// <summary>
        /// the same video in camera directory and other directory
        /// </summary>
        public ObservableCollection<SFVideoInfo> SelectedPhoneVideos {
            // Backed by a collection the view fills. RefreshItemCounts takes its first element as
            // SelectedItem.
            get {
                return this._selectedPhoneVideos;
            }

            set {
                if (this._selectedPhoneVideos != value) {
                    this._selectedPhoneVideos = value;
                    this.RaisePropertyChanged("SelectedPhoneVideos");
                }
            }
        }

        /// <summary>
        /// the video info list in other media
        /// </summary>
        public ObservableCollection<SFVideoAlbumInfo> OtherVideoInfos {
            // Replaced as a whole by SFAlbums on full reloads and edited in place by incremental
            // updates and deletes.
            get {
                return this._otherVideoInfos;
            }

            set {
                if (this._otherVideoInfos != value) {
                    this._otherVideoInfos = value;
                    this.RaisePropertyChanged("OtherVideoInfos");
                }
            }
        }

        /// <summary>
        /// the selected other album
        /// </summary>
        public SFVideoAlbumInfo SelectedAlbum {
            // SFAlbums restores this selection after a reload by matching album Id.
            get {
                return this._selectedAlbum;
            }

            set {
                if (this._selectedAlbum != value) {
                    this._selectedAlbum = value;
                    // Selecting an album also makes it the current SelectedItem.
                    this.SelectedItem = value;

                    this.RaisePropertyChanged("SelectedAlbum");
                }
            }
        }

        /// <summary>
        /// the same albums in other videos, used for select the same albums
        /// </summary>
        public ObservableCollection<SFVideoAlbumInfo> SelectedAlbumsInOtherVideo {
            // Read by RefreshItemCounts outside detail mode to count selected albums and choose
            // SelectedItem.
            get {
                return this._selectedAlbumsInOtherVideo;
            }

            set {
                if (this._selectedAlbumsInOtherVideo != value) {
                    this._selectedAlbumsInOtherVideo = value;
                    this.RaisePropertyChanged("SelectedAlbumsInOtherVideo");
                }

            }
        }

        /// <summary>
        /// Never returns null. While the field is unset, each get returns a new empty collection,
        /// so edits made through it are not kept.
        /// </summary>
        public ObservableCollection<SFVideoInfo> CameraVideoInfosWhenSelectedAlbum {
            get {
                return this._cameraVideoInfosWhenSelectedAlbum == null ?
                    new ObservableCollection<SFVideoInfo>() : this._cameraVideoInfosWhenSelectedAlbum;
            }

            set {
                // Assigning the same album's VideoInfos again raises no notification.
                if (this._cameraVideoInfosWhenSelectedAlbum != value) {
                    this._cameraVideoInfosWhenSelectedAlbum = value;
                    this.RaisePropertyChanged("CameraVideoInfosWhenSelectedAlbum");
                }
            }
        }


        /// <summary>
        /// Single selection inside an open album, mirrored into SelectedItem like the other
        /// selection setters.
        /// </summary>
        public SFVideoInfo SelectedVideoInAlbum {
            get {
                return this._selectedVideoInAlbum;
            }

            set {
                if (this._selectedVideoInAlbum != value) {
                    this._selectedVideoInAlbum = value;
                    this.SelectedItem = value;
                    this.RaisePropertyChanged("SelectedVideoInAlbum");
                }
            }
        }

        /// <summary>
        /// Multi-selection inside the open album, counted by RefreshItemCounts in detail mode.
        /// </summary>
        public ObservableCollection<SFVideoInfo> SelectedVideosInOtherAlbum {
            get {
                return this._selectedVideosInOtherAlbum;
            }

            set {
                if (this._selectedVideosInOtherAlbum != value) {
                    this._selectedVideosInOtherAlbum = value;
                    this.RaisePropertyChanged("SelectedVideosInOtherAlbum");
                }
            }
        }

        /// <summary>
        /// the current selected item
        /// </summary>
        public BaseModel SelectedItem {
            // Also overwritten by RefreshItemCounts with the first selected entry, or null when
            // nothing is selected.
            get {
                return this._selectedItem;
            }

            set {
                if (this._selectedItem != value) {
                    this._selectedItem = value;
                    this.RaisePropertyChanged("SelectedItem");
                }
            }
        }

        /// <summary>
        /// items count,index 0 selected items count,
        /// index 1 all items count,
        /// index 2  isSelecteMode or not in thumbnail viewer
        /// </summary>
        public List<int> ItemCounts {
            // Callers should assign a new list to notify the view, because the setter compares
            // references.
            get {
                return this._itemCounts;
            }

            set {

                if (this._itemCounts != value) {
                    this._itemCounts = value;

                    this.RaisePropertyChanged("ItemCounts");
                }

            }
        }

        #endregion

        /// <summary>
        /// refresh thumbnail viewer counts
        /// </summary>
        public void RefreshItemCounts() {
            // Three cases: album detail, album list, and camera tab. Each sets SelectedItem to the
            // first selected entry or null. For example, 2 of 15 camera videos selected gives
            // ItemCounts {2, 15, 2}.
            int count = 0;
            int totalCount = 0;

            if (this.SelectedTabItemName == StringResources.AlbumTabItem) {
                //if album detail,don't check the left nav.item selected
                if (this.isAlbumDetailVideo) {
                    if (this.SelectedVideosInOtherAlbum != null
                        && this.SelectedVideosInOtherAlbum.Count > 0) {
                        count = this.SelectedVideosInOtherAlbum.Count;
                        this.SelectedItem = this.SelectedVideosInOtherAlbum[0];
                    }
                    else {
                        this.SelectedItem = null;
                    }

                    // Total is the open album's video count, or 0 when no album or no video list
                    // exists.
                    totalCount = this.SelectedAlbum == null ||
                        this.SelectedAlbum.VideoInfos == null ? 0 :
                        this.SelectedAlbum.VideoInfos.Count;

                    // A fresh list instance each time makes the ItemCounts setter always raise a
                    // change.
                    this.ItemCounts = new List<int> { count, totalCount,2 };
                }
                else {
                    if (this.SelectedAlbumsInOtherVideo != null
                        && this.SelectedAlbumsInOtherVideo.Count > 0) {
                        count = this.SelectedAlbumsInOtherVideo.Count;
                        this.SelectedItem = this.SelectedAlbumsInOtherVideo[0];
                    }
                    else {
                        this.SelectedItem = null;
                    }

                    // On the album list, the total counts albums rather than videos.
                    totalCount = this.OtherVideoInfos == null ? 0 : this.OtherVideoInfos.Count;

                    this.ItemCounts = new List<int> { count, totalCount ,2};

                }


            }


            else {
                if (this.SelectedPhoneVideos != null
                    && this.SelectedPhoneVideos.Count > 0) {
                    count = this.SelectedPhoneVideos.Count;
                    this.SelectedItem = this.SelectedPhoneVideos[0];
                }else {
                    this.SelectedItem = null;
                }

                // On the camera tab, the total is the camera list length.
                totalCount = this.CameraVideoInfos == null ? 0 : this.CameraVideoInfos.Count;

                this.ItemCounts = new List<int> { count, totalCount,2 };
            }
        }

        /// <summary>
        /// create and request the video thumbnail data in camera directory
        /// </summary>
        /// <param name="ids">the video datas ids</param>
        /// <param name="isFiltRequestID"></param>
        public void RequestCameraVideoThumbnail(List<int> ids, bool isFiltRequestID = true) {

            // Skips the request when the helper reports that the ids match the last request and
            // filtering is on. Callers pass false to force a new request.
            if (this._selectedThumbnailRequestIdsInCamera.IsEqualWithTwoList(ids) && isFiltRequestID) {
                return;
            }

            // Stored before requesting, because the completion handler reads this field to know
            // which items to fill.
            _selectedThumbnailRequestIdsInCamera = ids;

            // A false result means the request was not sent to the server, so thumbnails are
            // filled right away from the local query. Otherwise the fill happens in
            // HandleThumbnailRequestCompleted when VideoThumbnailDataUpdate fires.
            bool isRequested = DataSource.Current.RequestVideoThumbnailData(ids);

            //This request not go to server;
            if (!isRequested) {
                FillCollection(this.CameraVideoInfos, ids);
            }

        }

        /// <summary>
        /// create and request the video thumbnail data in other albums.
        /// </summary>
        /// <param name="ids">the album ids</param>
        public void RequestAlbumVideoThumbnail(List<int> ids, bool isFiltRequestID = true) {
            // Same repeat check as the camera request, against the album-cover id list.
            if (this._selectedThumbnailRequestIdsInOtherAlbum.IsEqualWithTwoList(ids) && isFiltRequestID) {
                return;
            }

            _selectedThumbnailRequestIdsInOtherAlbum = ids;

            bool isRequested = DataSource.Current.RequestVideoThumbnailData(ids);

            //This request not go to server;
            if (!isRequested) {
                // Without a server request, album covers are set at once from the last video of
                // each album.
                FillOtherCollection(this.OtherVideoInfos, ids);
            }
        }

        /// <summary>
        /// create and request the video thumbnail data in  album detail.
        /// </summary>
        /// <param name="ids">the album ids</param>
        public void RequestAlbumDetailVideoThumbnail(List<int> ids, bool isFiltRequestID = true) {
            // Same repeat check, against the album-detail id list.
            if (this._selectedThumbnailRequestIdsInAlbumDetail.IsEqualWithTwoList(ids) && isFiltRequestID) {
                return;
            }

            _selectedThumbnailRequestIdsInAlbumDetail = ids;

            bool isRequested = DataSource.Current.RequestVideoThumbnailData(_selectedThumbnailRequestIdsInAlbumDetail);

            //This request not go to server;
            if (!isRequested) {
                // Fills the open album's videos, or does nothing when no album is selected.
                FillCollection(this.SelectedAlbum?.VideoInfos, ids);
            }
        }

        /// <summary>
        /// Query the camera datas
        /// </summary>
        private void LoadCameraVideos() {
            // Runs on the worker thread started by LoadVideoData. Assigning the property marshals
            // the result to the UI thread.
            this.VideoInfos =
                ((IxdaLia.UI.Main.App)Application.Current).CurrSFPhoneContext.VideoManager.QueryCameraVideos();
        }

        /// <summary>
        /// Write-only bridge from worker thread to bound collection. A null query result is ignored
        /// and the previous camera list stays.
        /// </summary>
        private List<SFVideoInfo> VideoInfos {
            set {
                if (value != null) {
                    Application.Current.Dispatcher.Invoke(new System.Action(() => {

                        // Invoke blocks the worker until the UI thread has swapped in the new
                        // collection, so LoadOtherVideos starts after the camera list is updated.
                        this.CameraVideoInfos = new ObservableCollection<SFVideoInfo>(value);

                    }));
                }
            }
        }

        /// <summary>
        /// Query the other datas
        /// </summary>
        private void LoadOtherVideos() {
            // The boolean passed to GetAllAlbumsVideos follows the IsValvodexDevice flag: false
            // when not set, true when set.
            if (!DataSource.Current.PhoneInfo.IsValvodexDevice) {
                this.SFAlbums =
                ((IxdaLia.UI.Main.App)Application.Current).CurrSFPhoneContext.VideoManager.GetAllAlbumsVideos(false);
            }
            else {
                this.SFAlbums =
                ((IxdaLia.UI.Main.App)Application.Current).CurrSFPhoneContext.VideoManager.GetAllAlbumsVideos(true);
            }
        }

        private List<SFVideoAlbumInfo> SFAlbums {
            set {
                if (value != null) {
                    Application.Current.Dispatcher.Invoke(new System.Action(() => {
                            // The selected album's Id is captured before the list is replaced,
                            // because the old album objects are discarded. For example, Id 7
                            // becomes "7" and is later matched back to the new album with Id 7.
                            var selectedId = this.SelectedAlbum == null ? null : this.SelectedAlbum.Id.ToString(CultureInfo.CurrentCulture);

                            // All albums are replaced, so any incremental edits made to the old
                            // collection are dropped.
                            this.OtherVideoInfos = new ObservableCollection<SFVideoAlbumInfo>(value);

                        //rename other albums
                        foreach (var album in this.OtherVideoInfos) {
                                // Albums at known root paths get their localized friendly names.
                                // Other names stay as queried.
                                var newName = GetDirName(album.Path);

                                if (newName != null) {
                                    album.Name = newName;
                                }
                            }


                            if (selectedId != null) {
                                // The selected album becomes null if no album in the new data has
                                // the old Id.
                                this.SelectedAlbum = this.OtherVideoInfos.FirstOrDefault(p => p.Id == Convert.ToInt32(selectedId));
                            }

                            if (this.isAlbumDetailVideo) {
                            // If the open album vanished, a null id is sent with the OpenVideoItem
                            // token and the detail list is not rebound.
                            if (this.SelectedAlbum == null) {
                                    Messenger.Default.Send(new Nullable<int>(), StringResources.OpenVideoItem_Message);
                                    return;
                                }
                                // Otherwise the detail view is pointed at the new album object's
                                // video collection.
                                this.CameraVideoInfosWhenSelectedAlbum = this.SelectedAlbum.VideoInfos;

                            }

                        }));
                }
            }
        }

        /// <summary>
        /// fill thumbnail data to collection
        /// </summary>
        private void FillCollection(ObservableCollection<SFVideoInfo> collection, List<int> ids) {
            // A null collection, which happens when no album is selected, or a null id list makes
            // this a no-op.
            if (collection == null || ids == null) {
                return;
            }

            //get thumbnail
            Dictionary<int, byte[]> thumbnails =
                ((IxdaLia.UI.Main.App)Application.Current).CurrSFPhoneContext.VideoManager.QueryThumbnails(ids);

            //fill the camera list
            if (thumbnails != null && thumbnails.Count > 0) {
                foreach (var item in thumbnails) {
                    var find = collection.FirstOrDefault(p => p.Id == item.Key);

                    // Only videos without a thumbnail are filled, so existing thumbnails are never
                    // overwritten. Ids not present in the collection are ignored.
                    if (find != null && find.Thumbnail == null) {
                        find.Thumbnail = item.Value;
                    }
                }
            }
        }

        /// <summary>
        /// fill thumbnail data to list
        /// </summary>
        private void FillListCollection(List<SFVideoInfo> collection, List<int> ids) {
            // Same fill as FillCollection, but over a plain List.
            if (collection == null || ids == null) {
                return;
            }

            //get thumbnail
            Dictionary<int, byte[]> thumbnails =
                ((IxdaLia.UI.Main.App)Application.Current).CurrSFPhoneContext.VideoManager.QueryThumbnails(ids);

            //fill the list
            if (thumbnails != null && thumbnails.Count > 0) {
                // Each returned thumbnail is matched to the list by Id, and only empty thumbnails
                // are set.
                foreach (var item in thumbnails) {
                    var find = collection.FirstOrDefault(p => p.Id == item.Key);

                    if (find != null && find.Thumbnail == null) {
                        find.Thumbnail = item.Value;
                    }
                }
            }
        }
        /// <summary>
        /// fill thumbnail data to others collection
        /// </summary>
        private void FillOtherCollection(ObservableCollection<SFVideoAlbumInfo> collection, List<int> ids) {
            //get thumbnail
            Dictionary<int, byte[]> thumbnails =
                ((IxdaLia.UI.Main.App)Application.Current).CurrSFPhoneContext.VideoManager.QueryThumbnails(ids);

            //fill the album list
            if (thumbnails != null && thumbnails.Count > 0) {
                // Only the last video of each album is looked at, and the album cover copies its
                // thumbnail, which can be null if none was returned. Empty albums are skipped.
                foreach (var album in collection) {
                    var lastItem = album.VideoInfos.LastOrDefault();
                    if (lastItem != null) {
                        if (lastItem.Thumbnail == null && thumbnails.ContainsKey(lastItem.Id)) {
                            lastItem.Thumbnail = thumbnails[lastItem.Id];
                        }

                        album.Thumbnail = lastItem.Thumbnail;
                    }
                }

            }
        }

        #region Delete Item

        /// <summary>
        /// Delete VideoInfo from list.
        /// </summary>
        /// <param name="model">the delete item</param>
        public void DeletedVideoInfo(BaseModel model) {
            //For camera videos items
            var findInCamera = this.CameraVideoInfos.FirstOrDefault(P => P.Id == model.Id);
            // Removes the first camera video with the model's Id, if present.
            if (findInCamera != null) {
                CameraVideoInfos.Remove(findInCamera);
            }

            //for other album items
            for (int i = 0; i < this.OtherVideoInfos.Count; i++) {
                // Every album is searched, so a video present in several albums is removed from
                // each of them.
                var findInOtherAlbum =
                    this.OtherVideoInfos[i].VideoInfos.FirstOrDefault(P => P.Id == model.Id);
                if (findInOtherAlbum != null) {
                    // Also removed from the detail list, which usually is the same collection as
                    // the album's VideoInfos.
                    if (this.CameraVideoInfosWhenSelectedAlbum.Contains(findInOtherAlbum)) {
                        this.CameraVideoInfosWhenSelectedAlbum.Remove(findInOtherAlbum);
                    }
                    //remove from the album's video items
                    this.OtherVideoInfos[i].VideoInfos.Remove(findInOtherAlbum);
                }

            }

            //find empty albums and notify them
            var emptyAlbumIds = new List<int>();
            // Every album that is now empty is reported, including albums that were already empty
            // before this call.
            foreach (var item in this.OtherVideoInfos) {
                if (item.VideoInfos == null ||
                    item.VideoInfos.Count <= 0) {
                    emptyAlbumIds.Add(item.Id);
                }
            }

            foreach (var item in emptyAlbumIds) {
                // Each report is sent through Dispatcher.Invoke, with the album id under the
                // OpenVideoItem token.
                Application.Current.Dispatcher.Invoke(new System.Action(() => {
                    Messenger.Default.Send(new Nullable<int>(item), StringResources.OpenVideoItem_Message);
                }));
            }
        }

        /// <summary>
        /// Deleted VideoInfos from list.
        /// </summary>
        public void DeletedVideoInfos(List<BaseModel> models) {
            // The lock serializes batch deletes. The lock is held while Invoke waits for the UI
            // thread to run the removal.
            lock (this._deleteSynObj) {
                if (models == null) {
                    return;
                }

                Application.Current.Dispatcher.Invoke(new System.Action(() => {
                    // Ids are projected once and matched against both the camera list and every
                    // album.
                    var ids = models.Select(P => P.Id).ToList();

                //For camera videos items
                var deleteInCameras = new List<SFVideoInfo>();

                    // The lazy query is copied into a list first, because removing from
                    // CameraVideoInfos while enumerating a query over it would throw.
                    var inCameras = this.CameraVideoInfos.Where(p => ids.Contains(p.Id));
                    deleteInCameras.AddRange(inCameras);

                    //remove from camera infos list
                    foreach (var item in deleteInCameras) {
                        if (this.CameraVideoInfos.Contains(item)) {
                            this.CameraVideoInfos.Remove(item);
                        }
                    }

                //for other album items
                for (int i = 0; i < this.OtherVideoInfos.Count; i++) {
                        // Count() evaluates the query, then AddRange snapshots the matches before
                        // any are removed from the album.
                        var inOthers = this.OtherVideoInfos[i].VideoInfos.Where(p => ids.Contains(p.Id));
                        if (inOthers.Count() > 0) {
                            // The camera scratch list is reused as the per-album snapshot.
                            deleteInCameras.Clear();
                            deleteInCameras.AddRange(inOthers);

                            foreach (var item in deleteInCameras) {
                                if (this.OtherVideoInfos[i].VideoInfos.Contains(item)) {
                                    this.OtherVideoInfos[i].VideoInfos.Remove(item);
                                }

                                // Deleted videos also leave the detail list when it holds a
                                // separate collection.
                                if (this.CameraVideoInfosWhenSelectedAlbum.Contains(item)) {
                                    this.CameraVideoInfosWhenSelectedAlbum.Remove(item);
                                }
                            }
                        }
                    }

                //find empty albums and notify them
                var emptyAlbumIds = new List<int>();
                    // Empty albums are collected after all removals, so one message goes out per
                    // empty album per call.
                    foreach (var item in this.OtherVideoInfos) {
                        if (item.VideoInfos == null ||
                            item.VideoInfos.Count <= 0) {
                            emptyAlbumIds.Add(item.Id);

                        }
                    }

                    foreach (var item in emptyAlbumIds) {
                        // Already running on the UI thread here, so this nested Invoke executes
                        // inline.
                        Application.Current.Dispatcher.Invoke(new System.Action(() => {
                            Messenger.Default.Send(new Nullable<int>(item), StringResources.OpenVideoItem_Message);
                        }));
                    }

                }));

            }
        }

        #endregion

        #region get same path's name
        /// <summary>
        /// Gets directory Name with by currpath
        /// </summary>
        private string GetDirName(string currPath) {
            // Matches only exact path strings for four known roots. Any other path returns null,
            // and callers then keep their own name.
            string newName = null;
            if (currPath == DataSource.Current.FromWinDir) {
                // The name comes from application resources. The "as string" cast yields null if
                // the entry is missing or is not a string.
                newName = Application.Current.Resources[StringResources.WinFileDirFriendlyName] as string;
            }
            else if (currPath == DataSource.Current.FromMacDir) {
                newName = Application.Current.Resources[StringResources.MacFileDirFriendlyName] as string;
            }
            else if (currPath == DataSource.Current.RootDir) {
                newName = Application.Current.Resources[StringResources.MyPhoneDirFriendlyName] as string;
            }
            else if (currPath == DataSource.Current.SDCardDir) {
                newName = Application.Current.Resources[StringResources.MySDCardDirFriendlyName] as string;
            }

            return newName;
        }
        #endregion
    }
}
