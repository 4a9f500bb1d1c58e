/*
 * Keeps the picture lists behind a WPF photo view up to date: the photos in the camera folder, all
 * photos, and albums, plus what is selected in each tab. It also pulls star and orientation data
 * from a sync client. Construction makes the two photo collections safe to read across threads,
 * registers star listeners on a background task and subscribes to picture-data and thumbnail
 * events. It then starts a background load that fills the camera, all-photo and album lists in
 * that order and applies star state. Later change events add or remove single items in place on
 * the UI dispatcher under the three list locks. Thumbnail requests record the visible ids per tab;
 * the thumbnail-update handler reuses those ids for whichever tab SelectedTabItemName names.
 */
namespace IxdaLia.Modules.Picture.ViewModels
{
    using SF = IxdaLia.Core.Model;
    using ShareFileInfos = System.Collections.ObjectModel.ObservableCollection<IxdaLia.Core.Model.Image.SFImageInfo>;
    using IxdaLia.Infrastructure;
    using IxdaLia.Modules.Picture.ViewModels.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using IxdaLia.Core.Data;
    using IxdaLia.Core.Enum;
    using IxdaLia.Core.Model;
    using IxdaLia.Core.Model.Image;
    using IxdaLia.Album.Core;
    using IxdaLia.Album.Modules.Picture.Views;
    using GalaSoft.MvvmLight.Messaging;
    using System.Collections.ObjectModel;
    using System.Windows.Data;
    using IxdaLia.UICommon.Utils;
    using GalaSoft.MvvmLight.CommandWpf;
    using IxdaLia.DataContract.FileSync;
    using global::FileSync.Service;
    using AppCore;
    using StarTasks;

    /// <summary>
    /// Derives from MvvmLight's ViewModelBase, so RaisePropertyChanged notifies bindings.
    /// MaximumValue, CurrentValue and IsPhoneConnected raise no notification when set.
    /// </summary>
    public class PhotoViewModel : GalaSoft.MvvmLight.ViewModelBase
    {
        /// <summary>
        /// Public field with no change notification. Only "AlbumPhotos" and "AllPictures" are
        /// tested for; every other value, including this default, takes the camera branch in
        /// thumbnail loading, ItemCounts and CurrentDisplayPicture.
        /// </summary>
        public string SelectedTabItemName = "CameraPhotos";

        /// <summary>
        /// Backing delegate for ImageCountChanged. It is raised with AllPhotoInfos.Count after a
        /// full load and after each incremental change.
        /// </summary>
        private event Action<int> _imageCountChanged;
        public event Action<int> ImageCountChanged
        {
            add
            {
                _imageCountChanged += value;
            }

            remove
            {
                _imageCountChanged -= value;
            }
        }

        private List<string> srcInfo = new List<string>();
        private bool _isPhotoInited = false;

        /// <summary>
        /// Last id lists requested for the all-photo, camera, album-cover and album-detail views.
        /// ResourceChangePhotoStarData reuses them to load thumbnails, and the Request methods
        /// compare against them to skip repeated requests.
        /// </summary>
        private List<int> _photoIds = new List<int>();
        private List<int> _cameraIds = new List<int>();
        private List<int> _albumIds = new List<int>();
        private List<int> _albumDetailIds = new List<int>();

        private int _maximumValue = 100;
        private int _currentValue = 0;
        /// <summary>
        /// True when the album tab shows one album's pictures and false when it shows the album
        /// list. This choice switches thumbnail loading, counts and the display list between
        /// SelectedAlbum.imageInfos and AllAlbumPhotoInfos.
        /// </summary>
        private bool _isAlbumDetailPicture = false;
        public bool IsAlbumDetailPicture
        {
            get
            {
                return _isAlbumDetailPicture;
            }
            set
            {
                _isAlbumDetailPicture = value;
                RaisePropertyChanged("IsAlbumDetailPicture");
            }
        }

        public int MaximumValue
        {
            get
            {
                return _maximumValue;
            }
            set
            {
                _maximumValue = value;
            }
        }

        public int CurrentValue
        {
            get
            {
                return _currentValue;
            }
            set
            {
                _currentValue = value;
            }
        }

        private bool _isInSyncing = false;
        public bool IsInSyncing
        {
            get
            {
                return _isInSyncing;
            }
            set
            {
                _isInSyncing = value;
                RaisePropertyChanged("IsInSyncing");
            }
        }

        private bool _isPhoneConnected = false;
        public bool IsPhoneConnected
        {
            get
            {
                return _isPhoneConnected;
            }
            set
            {
                _isPhoneConnected = value;
            }
        }

        /// <summary>
        /// cameraPhotoLock and allPhotoLock are handed to BindingOperations, so WPF takes them when
        /// it reads those collections; writes made off the UI thread must hold them too.
        /// starPictureListLock serialises star updates against incremental changes.
        /// </summary>
        private object cameraPhotoLock = new object();
        private object allPhotoLock = new object();
        private object starPictureListLock = new object();

        /// <summary>
        /// The selection collections are created before anything can read them. The synchronization
        /// registrations are bound to the collection instances that exist at this point. A
        /// collection later assigned through the AllPhotoInfos or CameraPhotoInfos setters is not
        /// registered.
        /// </summary>
        public PhotoViewModel()
        {
            SelectedCameraImages = new ObservableCollection<SFImageInfo>();
            SelectedAllImages = new ObservableCollection<SFImageInfo>();
            SelectedAlbumImages = new ObservableCollection<SFImageAlbumInfo>();
            SelectedImagesInCurrentAlbum = new ObservableCollection<SFImageInfo>();
            // BindingOperations.EnableCollectionSynchronization must be called on the UI thread,
            // so this view model has to be built there.
            BindingOperations.EnableCollectionSynchronization(CameraPhotoInfos, cameraPhotoLock);
            BindingOperations.EnableCollectionSynchronization(AllPhotoInfos, allPhotoLock);
            // The listeners are registered on a pool thread. Their callbacks marshal onto
            // Application.Current.Dispatcher themselves, so the thread they are raised on does not
            // matter.
            Task.Factory.StartNew(RegisterStarListeners);
            PhotoLocalSource.Instance.PictureDataUpdate += OnPictureDataUpdate;
            PhotoLocalSource.Instance.PictureThumbnailDataUpdate += ResourceChangePhotoStarData;
            if (!_isPhotoInited)
            {
                _isPhotoInited = true;
                Log.Message("Load images for ui.");
                // LoadPhotoInfo returns at once and the lists fill on a background task, so they
                // may still be empty when the constructor finishes.
                LoadPhotoInfo();
            }
        }

        private void RegisterStarListeners()
        {
            SyncClient.Instance.AddStarListener(ChangePictureStarData);
            SyncClient.Instance.AddStarOrientationListener(ChangePictureStarAndOrientation);
        }

        /// <summary>
        /// Loads thumbnails for the tab named by SelectedTabItemName, using the ids last stored by
        /// the matching Request method. In album detail view a null SelectedAlbum throws here, and
        /// that exception, like any other, is only logged.
        /// </summary>
        private void ResourceChangePhotoStarData(object o, EventArgs e)
        {
            try
            {
                if (this.SelectedTabItemName == "AlbumPhotos")
                {
                    if (this.IsAlbumDetailPicture)
                    {
                        LoadThumbnail(SelectedAlbum.imageInfos, _albumDetailIds);
                    }
                    else
                    {
                        LoadAlbumThumbnail();
                    }
                }
                else if (this.SelectedTabItemName == "AllPictures")
                {
                    LoadThumbnail(AllPhotoInfos, _photoIds);
                }
                else
                {
                    LoadThumbnail(CameraPhotoInfos, _cameraIds);
                }
            }
            catch (Exception ex)
            {
                Log.Message("PhotoViewModel - Current_PictureThumbnailDataUpdate error: " + ex.Message);
            }
        }
        /// <summary>
        /// PictureDataEventArgs carry lists of added and deleted items and are applied in place.
        /// Any other argument type, EventArgs.Empty included, triggers a full reload.
        /// </summary>
        private void OnPictureDataUpdate(object sender, EventArgs e)
        {
            var changes = e as PictureDataEventArgs;
            if (changes != null)
            {
                HandleChangedPictureData(changes);
            }
            else
            {
                LoadPhotoInfo();
            }
        }

        /// <summary>
        /// Finds the photo by exact string equality of Combine(Path, Name) with relativePath and
        /// moves it into or out of the star album. The image's own IsStar flag is not changed here.
        /// </summary>
        private void ChangePictureStarData(string relativePath, bool isStar)
        {
            try
            {
                // Dispatcher.Invoke is synchronous, so the sync client's thread waits until the UI
                // thread has run this. Exceptions thrown inside come back through Invoke to the
                // catch below.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    lock (starPictureListLock)
                    {
                        SFImageInfo imageInfo = AllPhotoInfos.Where(w => FilePathHelper.Combine(w.Path, w.Name) == relativePath).FirstOrDefault();
                        if (isStar)
                        {
                            if (imageInfo != null)
                            {
                                AlbumHelper.AddToStarAlbum(AllAlbumPhotoInfos, imageInfo);
                            }
                        }
                        else
                        {
                            AlbumHelper.RemoveFromStarAlbum(AllAlbumPhotoInfos, imageInfo);
                            // After an unstar in album detail view with no album selected, the
                            // BackToAlbumsView message is sent.
                            if (this.SelectedAlbum == null && this.IsAlbumDetailPicture)
                            {
                                Messenger.Default.Send(true, "BackToAlbumsView");
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Message("PhotoViewModel - ChangePictureStarData: " + ex.Message);
            }
        }

        /// <summary>
        /// Unlike ChangePictureStarData, this matches paths with FilePathHelper.PathCompare rather
        /// than string equality. It also writes Orientation and IsStar onto the image before
        /// updating the star album. An empty list or no match ends the call with no change.
        /// </summary>
        private void ChangePictureStarAndOrientation(string relativePath, bool isStar, uint orientation)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                lock (starPictureListLock)
                {
                    // The try sits inside the dispatched lambda, so errors are logged on the UI
                    // thread and never reach the caller.
                    try
                    {
                        if (AllPhotoInfos == null || AllPhotoInfos.Count == 0)
                        {
                            return;
                        }
                        var imageInfo = AllPhotoInfos.Where(w => FilePathHelper.PathCompare(FilePathHelper.Combine(w.Path, w.Name), relativePath)).FirstOrDefault();
                        if (imageInfo == null)
                        {
                            return;
                        };
                        imageInfo.Orientation = orientation;
                        imageInfo.IsStar = isStar;
                        if (isStar)
                        {
                            if (imageInfo != null)
                            {
                                AlbumHelper.AddToStarAlbum(AllAlbumPhotoInfos, imageInfo);
                            }
                        }
                        else
                        {
                            AlbumHelper.RemoveFromStarAlbum(AllAlbumPhotoInfos, imageInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Message("ChangePictureStarAndOrientation error: " + ex.Message + ex.StackTrace);
                    }
                }
            });
        }

        /// <summary>
        /// Runs in two phases. First, on the caller's thread, star and orientation values for the
        /// added files are fetched from the sync client and copied onto the new items, so they
        /// enter the lists already marked. Second, on the UI thread, deletions and then additions
        /// are applied, counts are published and ImageCountChanged is raised. Any exception is
        /// logged and also shown in a MessageBox.
        /// </summary>
        private void HandleChangedPictureData(PictureDataEventArgs e)
        {
            try
            {
                if (e.Added != null && e.Added.Count > 0)
                {
                    // These combined paths are matched against FileStar.RelativePathName by exact
                    // string equality in the nested loop below. That loop costs stars × added
                    // comparisons; for example, 3 added files and 3 returned entries make 9.
                    string[] relativePaths = e.Added.Select(s => FilePathHelper.Combine(s.Path, s.Name)).ToArray();
                    List<FileStar> srcStars = SyncClient.Instance.GetFilesProperties(relativePaths);
                    if (srcStars != null)
                    {
                        srcStars.ForEach(star =>
                        {
                            e.Added.ForEach(added =>
                            {
                                if (star.RelativePathName == FilePathHelper.Combine(added.Path, added.Name))
                                {
                                    added.IsStar = star.IsStar;
                                    added.Orientation = (uint)star.Orientation;
                                }
                            });
                        });
                    }
                }
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // All three locks are taken in the fixed order star, camera, all, so the
                    // background load and the star callbacks cannot interleave with this update.
                    lock (starPictureListLock)
                    lock (cameraPhotoLock)
                    lock (allPhotoLock)
                    {
                        var deletedList = e.Deleted;
                        if (deletedList != null && deletedList.Count > 0)
                        {
                            // Only the first deleted item is written to the log, even when the
                            // batch holds several.
                            Log.Message("ChangedPictureData Deleted Image:" + deletedList[0].Path + "\\" + deletedList[0].Name);
                            foreach (var item in deletedList)
                            {
                                DeletedPhotoInfo(item);
                            }
                            // Deleting the last picture of an album can remove that album. With no
                            // album selected in detail view, the BackToAlbumsView message is sent.
                            if (this.SelectedAlbum == null && this.IsAlbumDetailPicture)
                            {
                                Messenger.Default.Send(true, "BackToAlbumsView");
                            }
                        }
                        var addList = e.Added;
                        if (addList != null && addList.Count > 0)
                        {
                            Log.Message("ChangedPictureData Add Image:" + addList[0].Path + "\\" + addList[0].Name);
                            AddedNewPhotoInfo(addList);
                        }
                        // Reading ItemCounts also sets SelectedItem to the first selected item of
                        // the current tab, or to null.
                        Messenger.Default.Send<List<int>>(this.ItemCounts, "StatusInfo");
                        _imageCountChanged?.Invoke(AllPhotoInfos.Count);
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Message("PhotoViewModel ChangedPictureData : " + ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Text that matches neither the exact EXIF form nor a format Convert.ToDateTime accepts
        /// raises FormatException. When called from AddedNewPhotoInfo, HandleChangedPictureData's
        /// catch takes that exception.
        /// </summary>
        private static DateTime ParseTakeDate(string takeDate)
        {
            DateTime date;
            return DateTime.TryParseExact(takeDate, "yyyy:MM:dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) ? date : Convert.ToDateTime(takeDate);
        }

        /// <summary>
        /// Keeps CameraPhotoInfos in descending take-date order and AllPhotoInfos in descending
        /// created-date order by inserting before the first existing entry that is older. For
        /// example, take dates [10:00, 09:00, 08:00] plus a new 09:30: index 0 is not older, index
        /// 1 is, so it lands at index 1, giving [10:00, 09:30, 09:00, 08:00]. Equal dates go after
        /// the existing ones. A new item older than all entries is appended. Every item is then
        /// passed to AlbumHelper.LoadAlbum.
        /// </summary>
        private void AddedNewPhotoInfo(List<SFImageInfo> infos)
        {
            foreach (var info in infos)
            {
                // Only images whose Path equals the camera folder under PathCompare join the
                // camera list; EXIF is read first so their TakeDate is set before the sort
                // comparison.
                if (FilePathHelper.PathCompare(info.Path, DevicePaths.CameraDir))
                {
                    AlbumHelper.LoadExifDataForImage(info, true);
                    bool isAdded = false;
                    Log.Message("Add Camera Image: " + info.Path + "\\" + info.Name + "," + info.TakeDate);
                    for (int i = 0; i < CameraPhotoInfos.Count; i++)
                    {
                        // The EXIF form "yyyy:MM:dd HH:mm:ss" is read exactly; other text goes through
                        // Convert.ToDateTime, which returns DateTime.MinValue for a null value.
                        if (ParseTakeDate(CameraPhotoInfos[i].TakeDate) < ParseTakeDate(info.TakeDate))
                        {
                            CameraPhotoInfos.Insert(i, info);
                            isAdded = true;
                            break;
                        }
                    }

                    if (!isAdded)
                    {
                        CameraPhotoInfos.Add(info);
                    }
                }
                // Recycle-bin images never enter AllPhotoInfos, but they still reach
                // AlbumHelper.LoadAlbum below.
                if (!AlbumHelper.IsRecyleIamge(info))
                {
                    bool isAddedP = false;
                    for (int i = 0; i < AllPhotoInfos.Count; i++)
                    {
                        // CreatedDate goes straight through Convert.ToDateTime without the
                        // EXIF-format attempt that TakeDate gets.
                        if (Convert.ToDateTime(AllPhotoInfos[i].CreatedDate) < Convert.ToDateTime(info.CreatedDate))
                        {
                            AllPhotoInfos.Insert(i, info);
                            isAddedP = true;
                            break;
                        }
                    }
                    if (!isAddedP)
                    {
                        AllPhotoInfos.Add(info);
                    }
                }

                AlbumHelper.LoadAlbum(AllAlbumPhotoInfos, info);
            }
            // The FileAdded message is sent once per batch, after every item has been placed.
            Messenger.Default.Send(true, "FileAdded");
        }

        /// <summary>
        /// A recycle-bin image is removed only from the recycle-bin view and the recycle-bin album,
        /// and that album goes when it empties. Any other image is removed by Id from the camera
        /// list, the all-photo list and every album. The model is cast to SFImageInfo, so any other
        /// BaseModel raises InvalidCastException. This method changes bound collections, so callers
        /// must be on the UI thread and hold the list locks, as HandleChangedPictureData does.
        /// </summary>
        public void DeletedPhotoInfo(BaseModel model)
        {
            if (AlbumHelper.IsRecyleIamge((SF.Image.SFImageInfo)model))
            {
                PhotoRecycleBinView.Current?.RemoveItem((SF.Image.SFImageInfo)model);
                // The OrderIndex 8 album may be absent; FirstOrDefault then gives null and
                // nothing more is removed.
                var recyclePhotoInfo = AllAlbumPhotoInfos.Where(c => c.OrderIndex == AlbumHelper.RECYCLEBIN).FirstOrDefault();
                if (recyclePhotoInfo != null)
                {
                    // This branch removes by the object itself, which depends on SFImageInfo
                    // equality, whereas the branch below matches by Id.
                    recyclePhotoInfo.imageInfos.Remove((SF.Image.SFImageInfo)model);
                    if (recyclePhotoInfo.imageInfos.Count == 0)
                    {
                        AllAlbumPhotoInfos.Remove(recyclePhotoInfo);
                    }
                }
                return;
            }

            var cameraPhoto = CameraPhotoInfos.Where(P => P.Id == model.Id).FirstOrDefault();
            if (cameraPhoto != null)
            {
                CameraPhotoInfos.Remove(cameraPhoto);
            }
            var allPhoto = AllPhotoInfos.Where(P => P.Id == model.Id).FirstOrDefault();
            if (allPhoto != null)
            {
                AllPhotoInfos.Remove(allPhoto);
            }
            // Iterates backwards so RemoveAt(i) on an emptied album does not shift an album that
            // has not been checked yet into index i.
            for (int i = AllAlbumPhotoInfos.Count - 1; i >= 0; i--)
            {
                var albumPhoto = AllAlbumPhotoInfos[i].imageInfos.Where(P => P.Id == model.Id).FirstOrDefault();
                if (albumPhoto != null)
                {
                    AllAlbumPhotoInfos[i].imageInfos.Remove(albumPhoto);
                    if (AllAlbumPhotoInfos[i].imageInfos == null || AllAlbumPhotoInfos[i].imageInfos.Count <= 0)
                    {
                        AllAlbumPhotoInfos.RemoveAt(i);
                    }
                }
            }
        }

        internal void CreateNewAlbum()
        {
            AlbumHelper.CreateNewAlbum(AllAlbumPhotoInfos);
        }
        /// <summary>
        /// Uses the first AllPhotoInfos item with that id and passes its current IsStar value to
        /// StarItemsTask. An unknown id does nothing.
        /// </summary>
        private void PhotoViewModel_StarCommand(int id)
        {
            var photoInfoList = this.AllPhotoInfos.Where(c => c.Id == id).ToList();
            if (photoInfoList.Count > 0)
            {
                new StarItemsTask(new List<BaseModel>() { photoInfoList[0] }, photoInfoList[0].IsStar).Execute();
            }
        }

        /// <summary>
        /// Filled in the order returned by QueryPhotos on a full load. Incremental inserts assume
        /// newest CreatedDate first.
        /// </summary>
        private ObservableCollection<SFImageInfo> _allPhotoInfos = new ObservableCollection<SFImageInfo>();
        public ObservableCollection<SFImageInfo> AllPhotoInfos
        {
            get
            {
                return _allPhotoInfos;
            }
            set
            {
                if (_allPhotoInfos != value)
                {
                    _allPhotoInfos = value;
                    RaisePropertyChanged("AllPhotoInfos");
                }
            }
        }

        bool _isLoadingAllPicture = true;
        public bool IsLoadingAllPicture
        {
            get
            {
                return _isLoadingAllPicture;
            }
            set
            {
                _isLoadingAllPicture = value;
                RaisePropertyChanged("IsLoadingAllPicture");
            }
        }


        SFImageInfo allPhotoInfo;
        /// <summary>
        /// Each single-selection setter also writes SelectedItem, so SelectedItem follows whichever
        /// tab's selection changed last.
        /// </summary>
        public SFImageInfo SelectedAllPhotoInfo
        {
            get
            {
                return allPhotoInfo;
            }
            set
            {
                if (allPhotoInfo != value)
                {
                    allPhotoInfo = value;
                    this.SelectedItem = value;
                    RaisePropertyChanged("SelectedAllPhotoInfo");
                }
            }
        }

        ObservableCollection<SFImageInfo> allImages;
        public ObservableCollection<SFImageInfo> SelectedAllImages
        {
            get
            {
                return allImages;
            }
            set
            {
                if (allImages != value)
                {
                    allImages = value;
                    RaisePropertyChanged("SelectedAllImages");
                }
            }
        }

        /// <summary>
        /// This initializer reads Application.Current.Resources, so construction needs a running
        /// Application. The text changes to the "Picture Is Empty" resource once a camera list has
        /// loaded.
        /// </summary>
        private string _cameraEmptyMainContent = Application.Current.Resources["LoadingIdeaPills"] as string;

        public string CameraEmptyMainContent
        {
            get
            {
                return this._cameraEmptyMainContent;
            }
            set
            {
                this._cameraEmptyMainContent = value;
                this.RaisePropertyChanged("CameraEmptyMainContent");
            }
        }

        private ObservableCollection<SFImageInfo> _cameraPhotoInfos = new ObservableCollection<SFImageInfo>();
        public ObservableCollection<SFImageInfo> CameraPhotoInfos
        {
            get
            {
                return this._cameraPhotoInfos;
            }
            set
            {
                if (this._cameraPhotoInfos != value)
                {
                    this._cameraPhotoInfos = value;
                    RaisePropertyChanged("CameraPhotoInfos");
                }
            }
        }


        SFImageInfo cameraPhotoInfo;
        public SFImageInfo SelectedCameraPic
        {
            get
            {
                return cameraPhotoInfo;
            }
            set
            {
                if (cameraPhotoInfo != value)
                {
                    cameraPhotoInfo = value;
                    this.SelectedItem = value;
                    RaisePropertyChanged("SelectedCameraPic");
                }
            }
        }

        ObservableCollection<SFImageInfo> cameraImages;
        public ObservableCollection<SFImageInfo> SelectedCameraImages
        {
            get
            {
                return cameraImages;
            }
            set
            {
                if (cameraImages != value)
                {
                    cameraImages = value;
                    RaisePropertyChanged("SelectedCameraImages");
                }
            }
        }
        bool _isLoadingAllAlbum = true;

        public bool IsLoadingAllAlbum
        {
            get
            {
                return _isLoadingAllAlbum;
            }
            set
            {
                _isLoadingAllAlbum = value;
                RaisePropertyChanged("IsLoadingAllAlbum");
            }
        }

        /// <summary>
        /// Replaced with a new collection on every full album load. Code that kept the old instance
        /// keeps seeing the old albums.
        /// </summary>
        ObservableCollection<SFImageAlbumInfo> _allAlbumPhotoInfos = new ObservableCollection<SFImageAlbumInfo>();
        public ObservableCollection<SFImageAlbumInfo> AllAlbumPhotoInfos
        {
            get
            {
                return this._allAlbumPhotoInfos;
            }
            set
            {
                if (this._allAlbumPhotoInfos != value)
                {
                    this._allAlbumPhotoInfos = value;
                    RaisePropertyChanged("AllAlbumPhotoInfos");
                }
            }
        }

        /// <summary>
        /// Setting this also writes SelectedItem. Album-detail thumbnail loading and counts read
        /// imageInfos from it directly.
        /// </summary>
        SFImageAlbumInfo _selectedAlbum = null;
        public SFImageAlbumInfo SelectedAlbum
        {
            get
            {
                return _selectedAlbum;
            }
            set
            {
                if (_selectedAlbum != value)
                {
                    _selectedAlbum = value;
                    this.SelectedItem = value;
                    RaisePropertyChanged("SelectedAlbum");
                }
            }
        }

        ObservableCollection<SFImageAlbumInfo> selectedImages = null;
        public ObservableCollection<SFImageAlbumInfo> SelectedAlbumImages
        {
            get
            {
                return selectedImages;
            }
            set
            {
                if (selectedImages != value)
                {
                    selectedImages = value;
                    RaisePropertyChanged("SelectedAlbumImages");
                }
            }
        }

        ObservableCollection<SFImageInfo> _imageInfos = null;
        /// <summary>
        /// When unset, the getter returns a new empty collection on every read, so bindings never
        /// get null. Anything added to that returned collection is lost.
        /// </summary>
        public ObservableCollection<SFImageInfo> PictureInfosWithSelectedAlbum
        {
            get
            {
                return _imageInfos ?? new ObservableCollection<SFImageInfo>();
            }
            set
            {
                if (_imageInfos != value)
                {
                    _imageInfos = value;
                    RaisePropertyChanged("PictureInfosWithSelectedAlbum");
                }
            }
        }

        SFImageInfo _selectedPictureInAlbum = null;
        public SFImageInfo SelectedPictureInAlbum
        {
            get
            {
                return _selectedPictureInAlbum;
            }
            set
            {
                if (_selectedPictureInAlbum != value)
                {
                    _selectedPictureInAlbum = value;
                    this.SelectedItem = value;
                    RaisePropertyChanged("SelectedPictureInAlbum");
                }
            }
        }

        ObservableCollection<SFImageInfo> selectedImagesInCurrentAlbum;
        public ObservableCollection<SFImageInfo> SelectedImagesInCurrentAlbum
        {
            get
            {
                return selectedImagesInCurrentAlbum;
            }
            set
            {
                if (selectedImagesInCurrentAlbum != value)
                {
                    selectedImagesInCurrentAlbum = value;
                    RaisePropertyChanged("SelectedImagesInCurrentAlbum");
                }
            }
        }

        /// <summary>
        /// Looks up the recycle-bin album on every read and returns null when there is none. No
        /// change notification is raised for this property.
        /// </summary>
        public ObservableCollection<SFImageInfo> RecycleBinPhotoInfos
        {
            get
            {
                var recyclePhotoInfo = AllAlbumPhotoInfos.Where(c => c.OrderIndex == AlbumHelper.RECYCLEBIN).FirstOrDefault();
                if (recyclePhotoInfo != null)
                {
                    return recyclePhotoInfo.imageInfos;
                }
                return null;
            }
        }

        ObservableCollection<SFImageInfo> selectedImagesInRecycleBin = new ObservableCollection<SFImageInfo>();
        public ObservableCollection<SFImageInfo> SelectedImagesInRecycleBin
        {
            get
            {
                return selectedImagesInRecycleBin;
            }
            set
            {
                if (selectedImagesInRecycleBin != value)
                {
                    selectedImagesInRecycleBin = value;
                    RaisePropertyChanged("SelectedImagesInRecycleBin");
                }
            }
        }

        /// <summary>
        /// Set to true by RequestThumbnailWithId. While it is true, LoadThumbnail stops clearing
        /// thumbnails of items outside the requested ids. Nothing here sets it back to false.
        /// </summary>
        public bool IsPreviewImageView;
        /// <summary>
        /// The background task loads camera photos, then all photos, raises the count, applies star
        /// state, loads albums and finally applies star state to the recycle-bin album. The three
        /// messages below go out as soon as the task is queued, without waiting for it, so the
        /// counts sent reflect the lists as they were before this load.
        /// </summary>
        public void LoadPhotoInfo()
        {
            Task.Run(() =>
            {
                Utils.RunWithTimeRecord(() =>
                {
                    LoadCameraPhotoData();
                    LoadAllPhotoData();
                    // Raised before star state is applied, so listeners get the count as soon as
                    // the all-photo list is filled.
                    _imageCountChanged?.Invoke(AllPhotoInfos.Count);

                    SetPhotoListStarStatus(AllPhotoInfos);

                    LoadAlbumPhotoData();
                    if (AllAlbumPhotoInfos != null)
                    {
                        var recycleBinAlbum = AllAlbumPhotoInfos.Where(w => w.OrderIndex == AlbumHelper.RECYCLEBIN).FirstOrDefault();
                        if (recycleBinAlbum != null)
                        {
                            SetPhotoListStarStatus(recycleBinAlbum.imageInfos);
                        }
                    }
                }, "LoadPhotoInfo>>>>>>");
            });

            Messenger.Default.Send(true, "pictureLoadFinished");
            Messenger.Default.Send<List<int>>(this.ItemCounts, "StatusInfo");
            Messenger.Default.Send<Tuple<int, bool>>(Tuple.Create<int, bool>(0, false), "UpdateIndicatorStatus");
        }

        private static object uiLock = new object();

        /// <summary>
        /// IsLoadingAllPicture is cleared even when the query returns null; in that case the
        /// previous list stays as it was.
        /// </summary>
        public void LoadAllPhotoData()
        {
            Log.Message("LoadAllPhotoData:");
            var photos = ShutdownGuard.Instance.GetPictures().QueryPhotos();
            this.IsLoadingAllPicture = false;
            if (photos != null)
            {
                this.AllPhotoInfoList = photos;
            }
        }

        /// <summary>
        /// Write-only helper. It clears and refills AllPhotoInfos under allPhotoLock, so a
        /// synchronized reader sees either the old list or the new one, never a mix. Adding items
        /// one at a time raises one change notification per item.
        /// </summary>
        private List<SFImageInfo> AllPhotoInfoList
        {
            set
            {
                if (value != null)
                {
                    lock (allPhotoLock)
                    {
                        AllPhotoInfos.Clear();
                        foreach (var info in value)
                        {
                            AllPhotoInfos.Add(info);
                        }
                    }
                }
            }
        }

        public void LoadCameraPhotoData()
        {
            // Camera photos come from PhotoLocalSource, while all photos and albums come from
            // ShutdownGuard's picture store.
            this.CameraPhotoInfoList = PhotoLocalSource.Instance.QueryCameraPhotos();
        }

        /// <summary>
        /// Same clear-and-refill pattern as AllPhotoInfoList, under cameraPhotoLock. Once a
        /// non-null list arrives, the empty-state text switches from the loading message to the
        /// empty message.
        /// </summary>
        private List<SFImageInfo> CameraPhotoInfoList
        {
            set
            {
                if (value != null)
                {
                    Utils.RunWithTimeRecord(() =>
                    {
                        lock (cameraPhotoLock)
                        {
                            CameraPhotoInfos.Clear();
                            foreach (var info in value)
                            {
                                CameraPhotoInfos.Add(info);
                            }
                        }
                    }, "CameraPhotoInfoList");
                    CameraEmptyMainContent = Application.Current.Resources["Picture Is Empty"] as string;
                }
            }
        }

        public void LoadAlbumPhotoData()
        {
            this.AlbumPhotoInfoList = ShutdownGuard.Instance.GetPictures().GetAllAlbumsPhotos();
        }

        /// <summary>
        /// Names each album from its Path when AlbumHelper returns a non-null name, then replaces
        /// AllAlbumPhotoInfos. SelectedAlbum still refers to the album object from before this
        /// load, so PictureInfosWithSelectedAlbum takes that object's imageInfos. IsLoadingAllAlbum
        /// is cleared even when the list is null.
        /// </summary>
        private List<SFImageAlbumInfo> AlbumPhotoInfoList
        {
            set
            {
                if (value != null)
                {
                    foreach (var album in value)
                    {
                        string name = AlbumHelper.RenameAlbumNameWithAlbum(album.Path);
                        if (name != null)
                        {
                            album.Name = name;
                        }
                    }
                    AllAlbumPhotoInfos = new ObservableCollection<SFImageAlbumInfo>(value);
                    if (IsAlbumDetailPicture)
                    {
                        if (SelectedAlbum == null)
                        {
                            Messenger.Default.Send(true, "BackToAlbumsView");
                        }
                        else
                        {
                            PictureInfosWithSelectedAlbum = SelectedAlbum.imageInfos;
                        }
                    }
                }
                IsLoadingAllAlbum = false;
            }
        }

        /// <summary>
        /// Items whose Id is in ids get a thumbnail only if they have none yet. Items outside ids
        /// lose theirs unless the preview flag is set. For example, ids [1,2] over items 1, 2 and 3
        /// fill 1 and 2 and clear 3. An id missing from the returned dictionary throws
        /// KeyNotFoundException, which is caught and logged and stops processing of the remaining
        /// items.
        /// </summary>
        public void LoadThumbnail(ObservableCollection<SFImageInfo> imageInfos, List<int> ids)
        {
            try
            {
                Dictionary<int, byte[]> thumbInfos = ShutdownGuard.Instance.GetPictures().QueryThumbnails(ids);

                foreach (SFImageInfo imageInfo in imageInfos)
                {
                    if (ids.Contains(imageInfo.Id))
                    {
                        if (imageInfo.Thumbnail == null)
                        {
                            imageInfo.Thumbnail = thumbInfos[imageInfo.Id];
                        }
                    }
                    else if (!this.IsPreviewImageView)
                    {
                        imageInfo.Thumbnail = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Message("PhotoView - Load thumbnail error: " + ex.Message);
            }
        }

        /// <summary>
        /// An album's cover is its first image. It is set only when that image's id is among the
        /// last album ids and present in the query result; TryGetValue means missing entries are
        /// skipped, and covers are never cleared. This method has no catch, so errors reach the
        /// caller; RequestAlbumPhoto does not catch them.
        /// </summary>
        public void LoadAlbumThumbnail()
        {
            Dictionary<int, byte[]> thumbInfos = ShutdownGuard.Instance.GetPictures().QueryThumbnails(_albumIds);
            foreach (var albumImageInfo in this.AllAlbumPhotoInfos)
            {
                SFImageInfo imageInfo = albumImageInfo.imageInfos.FirstOrDefault();
                byte[] thumb;
                if (imageInfo != null && _albumIds.Contains(imageInfo.Id) && thumbInfos.TryGetValue(imageInfo.Id, out thumb))
                {
                    imageInfo.Thumbnail = thumb;
                    albumImageInfo.Thumbnail = imageInfo.Thumbnail;
                    albumImageInfo.Orientation = imageInfo.Orientation;
                }
            }
        }

        /// <summary>
        /// With isVerify set, a request for the same ids as last time is skipped. The ids are
        /// stored before the request so the thumbnail event handler reloads this set. When
        /// RequestPictureThumbnailData returns false, thumbnails are loaded directly.
        /// </summary>
        public void RequestAllPhotoThumbnail(List<int> ids, bool isVerify = false)
        {
            if (isVerify && _photoIds.IsEqualWithTwoList(ids))
            {
                return;
            }
            _photoIds = ids;
            if (!PhotoLocalSource.Instance.RequestPictureThumbnailData(ids))
            {
                LoadThumbnail(AllPhotoInfos, ids);
            }
        }

        /// <summary>
        /// Same flow as RequestAllPhotoThumbnail, for the camera list and _cameraIds.
        /// </summary>
        public void RequestCameraThumbnail(List<int> ids, bool isVerify = false)
        {
            if (isVerify && _cameraIds.IsEqualWithTwoList(ids))
            {
                return;
            }
            _cameraIds = ids;
            if (!PhotoLocalSource.Instance.RequestPictureThumbnailData(ids))
            {
                LoadThumbnail(CameraPhotoInfos, ids);
            }
        }

        /// <summary>
        /// Unlike the other Request methods, this always checks for a repeated id list; no flag
        /// turns the check off.
        /// </summary>
        public void RequestAlbumPhoto(List<int> ids)
        {
            if (_albumIds.IsEqualWithTwoList(ids))
            {
                return;
            }
            _albumIds = ids;

            if (!PhotoLocalSource.Instance.RequestPictureThumbnailData(ids))
            {
                LoadAlbumThumbnail();
            };
        }

        /// <summary>
        /// When the direct path runs, SelectedAlbum must be non-null, because its imageInfos are
        /// read without a check.
        /// </summary>
        public void RequestAlbumDetailPhoto(List<int> ids, bool isVerify = false)
        {
            if (isVerify && _albumDetailIds.IsEqualWithTwoList(ids))
            {
                return;
            }
            _albumDetailIds = ids;

            if (!PhotoLocalSource.Instance.RequestPictureThumbnailData(ids))
            {
                LoadThumbnail(this.SelectedAlbum.imageInfos, ids);
            };
        }

        /// <summary>
        /// Sets the preview flag and calls the matching Request method without isVerify, so the
        /// request is always made. On the album tab outside detail view, no request is made.
        /// </summary>
        public void RequestThumbnailWithId(List<int> ids)
        {
            IsPreviewImageView = true;
            if (this.SelectedTabItemName == "AlbumPhotos")
            {
                if (this.IsAlbumDetailPicture)
                {
                    RequestAlbumDetailPhoto(ids);
                }
            }
            else if (this.SelectedTabItemName == "AllPictures")
            {
                RequestAllPhotoThumbnail(ids);
            }
            else
            {
                RequestCameraThumbnail(ids);
            }
        }

        /// <summary>
        /// Returns [selected count, total in the current view, 0]. For example, on AllPictures with
        /// 2 of 50 selected it returns [2, 50, 0] and sets SelectedItem to the first selected
        /// image. In album detail view with no album or no imageInfos, _itemCount is not updated
        /// and the previous list, null at first, is returned.
        /// </summary>
        private List<int> _itemCount;
        public List<int> ItemCounts
        {
            get
            {
                int selectedCount = 0;

                if (this.SelectedTabItemName == "AlbumPhotos")
                {
                    if (this.IsAlbumDetailPicture)
                    {
                        if (this.SelectedAlbum != null && this.SelectedAlbum.imageInfos != null)
                        {
                            if (this.SelectedImagesInCurrentAlbum != null && this.SelectedImagesInCurrentAlbum.Count > 0)
                            {
                                selectedCount = this.SelectedImagesInCurrentAlbum.Count;
                                this.SelectedItem = this.SelectedImagesInCurrentAlbum[0];
                            }
                            else
                            {
                                this.SelectedItem = null;
                            }
                            if (this.SelectedAlbum != null)
                            {
                                _itemCount = new List<int>() { selectedCount, this.SelectedAlbum.imageInfos.Count, 0 };
                            }
                        }
                    }
                    else if (!this.IsAlbumDetailPicture)
                    {
                        if (this.SelectedAlbumImages != null && this.SelectedAlbumImages.Count > 0)
                        {
                            selectedCount = this.SelectedAlbumImages.Count;
                            this.SelectedItem = this.SelectedAlbumImages[0];
                        }
                        else
                        {
                            this.SelectedItem = null;
                        }
                        _itemCount = new List<int>() { selectedCount, this.AllAlbumPhotoInfos.Count, 0 };
                    }
                }
                else if (this.SelectedTabItemName == "AllPictures")
                {
                    if (this.SelectedAllImages != null && this.SelectedAllImages.Count > 0)
                    {
                        selectedCount = this.SelectedAllImages.Count;
                        this.SelectedItem = this.SelectedAllImages[0];
                    }
                    else
                    {
                        this.SelectedItem = null;
                    }
                    _itemCount = new List<int>() { selectedCount, this.AllPhotoInfos.Count, 0 };
                }
                else
                {
                    if (this.SelectedCameraImages != null && this.SelectedCameraImages.Count > 0)
                    {
                        selectedCount = this.SelectedCameraImages.Count;
                        this.SelectedItem = this.SelectedCameraImages[0];
                    }
                    else
                    {
                        this.SelectedItem = null;
                    }
                    _itemCount = new List<int>() { selectedCount, this.CameraPhotoInfos.Count, 0 };
                }
                return _itemCount;
            }
        }


        /// <summary>
        /// Shared by all tabs. It is written by the single-selection setters and as a side effect
        /// of reading ItemCounts.
        /// </summary>
        BaseModel _selectItem;
        public BaseModel SelectedItem
        {
            get
            {
                return _selectItem;
            }
            set
            {
                if (_selectItem != value)
                {
                    _selectItem = value;
                    RaisePropertyChanged("SelectedItem");
                }
            }
        }

        /// <summary>
        /// Returns a new list each time, so changes to it do not touch the bound collections. The
        /// album list view returns the album objects themselves. Null is returned only in album
        /// detail view with no album selected.
        /// </summary>
        public List<BaseModel> CurrentDisplayPicture
        {
            get
            {
                if (this.SelectedTabItemName == "AlbumPhotos")
                {
                    if (this.IsAlbumDetailPicture)
                    {
                        if (this.SelectedAlbum != null)
                        {
                            return this.SelectedAlbum.imageInfos.Select(c => c as BaseModel).ToList();
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return this.AllAlbumPhotoInfos.Select(c => c as BaseModel).ToList();
                    }
                }
                else
                {
                    if (this.SelectedTabItemName == "AllPictures")
                    {
                        return this.AllPhotoInfos.Select(c => c as BaseModel).ToList();
                    }
                    else
                    {
                        return this.CameraPhotoInfos.Select(c => c as BaseModel).ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        RelayCommand<int> _starCommand = null;
        public RelayCommand<int> StarCommand
        {
            get
            {
                if (_starCommand == null)
                {
                    _starCommand = new RelayCommand<int>(PhotoViewModel_StarCommand);
                }
                return _starCommand;
            }
        }

        /// <summary>
        /// Matches each photo by CombinePath with '/' against RelativePathName by exact string
        /// equality; the other matchers use Combine instead. A photo with no entry gets IsStar
        /// false and keeps its orientation. A null star list or a null photoList leaves every item
        /// unchanged. Each photo scans the whole star list, so the cost is photos × entries.
        /// </summary>
        private void SetPhotoListStarStatus(ObservableCollection<SFImageInfo> photoList)
        {
            List<FileStar> fileStarList = SyncClient.Instance.GetStarList();
            if (fileStarList != null && photoList != null)
            {
                for (int i = photoList.Count - 1; i >= 0; i--)
                {
                    var p = photoList[i];
                    string path = FilePathHelper.CombinePath(p.Path, p.Name, '/');
                    var file = fileStarList.Where(w => w.RelativePathName == path).FirstOrDefault();
                    if (file != null)
                    {
                        p.Orientation = (uint)file.Orientation;
                        p.IsStar = file.IsStar;
                    }
                    else
                    {
                        p.IsStar = false;
                    }
                }
            }
        }
    }
}
