/*
 * Keeps the photo screen's data for three tabs (camera photos, all photos, and albums with an
 * album-detail view) in step with a device data source. The constructor subscribes to picture-data
 * and thumbnail events on DataSource.Current. A full reload runs LoadData on a pool thread, and
 * the Queried* setters then append the query results to the bound lists under per-list locks that
 * WPF bindings share through EnableCollectionSynchronization. Incremental change events insert
 * added pictures by date into lists already marked loaded, and deleted pictures are removed on the
 * dispatcher. The view reports visible ids through the Request* methods, whose stored id lists
 * decide which thumbnails are fetched now or when the thumbnail event fires; RefreshItemCounts and
 * the Set*Background methods then derive counts and empty-state strings from the current tab.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using IxdaLia.Communicator.Data;
using IxdaLia.Core.Data;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using IxdaLia.Modules.Picture.Messages;
using IxdaLia.UI.Main;
using IxdaLia.UI.Main.Views;
using IxdaLia.UICommon.Utils;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace IxdaLia.Modules.Picture.ViewModels
{
    /// <summary>
    /// Every tab-dependent method compares SelectedTabItemName with the album title and the
    /// all-photos title; any other value, including the default below, is handled as the camera
    /// tab.
    /// </summary>
    public class PhotoViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts as the picture title, which matches neither the album nor the all-photos title,
        /// so every tab switch in this class sends it down the camera branch until the constructor
        /// or the view changes it.
        /// </summary>
        public string SelectedTabItemName = Constant.TableTitlePicture;

        /// <summary>
        /// 是否是相册的图片
        /// </summary>
        public bool isAlbumDetailPicture;

        /// <summary>
        /// Holds the last id list sent for the all-photos tab. RequestAllPhotoThumbnail compares
        /// each new list against it to skip repeat requests, and PictureThumbnailDataUpdate later
        /// loads thumbnails for exactly these ids.
        /// </summary>
        private List<int> needLoadAllPhotoIds = new List<int>();//未加载的图片Id

        /// <summary>
        /// Same role for the camera tab; RequestCameraThumbnail stores here and the thumbnail event
        /// handler reads it when the camera tab is current.
        /// </summary>
        private List<int> needLoadCameraPhotoIds = new List<int>();//未加载的图片Id

        /// <summary>
        /// Ids last requested for album covers; LoadAlbumThumbnail queries with this list directly,
        /// so it must be assigned before that method runs.
        /// </summary>
        private List<int> needLoadAlbumPhotoIds = new List<int>(); //未加载的图片Id 

        /// <summary>
        /// Ids last requested inside the selected album's detail view, used both to skip repeats
        /// and by the thumbnail event handler.
        /// </summary>
        private List<int> needLoadAlbumDetailPhoto = new List<int>();//未加载相册详情的图片

        /// <summary>
        /// Each of these four locks guards one bound collection and is handed to
        /// EnableCollectionSynchronization in the constructor, so the binding engine takes the same
        /// lock when it reads while background tasks append under it.
        /// </summary>
        private readonly object lockAll = new object();

        private readonly object lockCamera = new object();

        private readonly object lockAlbum = new object();

        private readonly object lockAlbumDetail = new object();

        /// <summary>
        /// Buffer for deleted pictures from one change event; it is filled, passed to
        /// DeletedPhotoInfos and cleared within a single call of
        /// PicentDataSource_PictureChangedEvent.
        /// </summary>
        private List<BaseModel> needDeleteInMainThread = new List<BaseModel>();

        /// <summary>
        /// RequestThumbnailWithId sets this to true before every request; LoadThumbnail reads it to
        /// decide whether thumbnails may be cleared.
        /// </summary>
        public bool IsPreviewImageView;

        private bool _isAllPhotoLoaded;

        /// <summary>
        /// 是否已经加载所有数据.
        /// </summary>
        public bool IsAllPhotoLoaded {
            get { return _isAllPhotoLoaded; }
            set { _isAllPhotoLoaded = value; }
        }

        private bool _isCameraPhotoLoaded;

        /// <summary>
        /// 是否已经加载所有数据.
        /// </summary>
        public bool IsCameraPhotoLoaded
        {
            get { return _isCameraPhotoLoaded; }
            set { _isCameraPhotoLoaded = value; }
        }

        private bool _isAlbumPhotoLoaded;

        /// <summary>
        /// 是否已经加载所有数据.
        /// </summary>
        public bool IsAlbumPhotoLoaded
        {
            get { return _isAlbumPhotoLoaded; }
            set { _isAlbumPhotoLoaded = value; }
        }

        #region Ctor
        /// <summary>
        /// The three main lists and the detail list come from field initializers, which run before
        /// this body, so the instances registered below are the ones the view binds to. Each
        /// background string starts as the list-blocking resource until data arrives.
        /// </summary>
        public PhotoViewModel()
        {
            SelectedCameraImages = new ObservableCollection<SFImageInfo>();
            SelectedAllImages = new ObservableCollection<SFImageInfo>();
            SelectedAlbumImages = new ObservableCollection<SFImageAlbumInfo>();
            SelectedImagesInCurrentAlbum = new ObservableCollection<SFImageInfo>();
            CameraBackGroundStr = Application.Current.Resources[Constant.KeyListBlockingView] as string;
            AlbumBackGroundStr = Application.Current.Resources[Constant.KeyListBlockingView] as string;
            AllPhotoBackGroundStr = Application.Current.Resources[Constant.KeyListBlockingView] as string;

            // Registers each bound list with its own lock. From then on the binding engine locks
            // it when reading, which lets the Task.Run loops further down add items from pool
            // threads while the view is bound.
            BindingOperations.EnableCollectionSynchronization(CameraPhotoInfos, lockCamera);
            BindingOperations.EnableCollectionSynchronization(AllPhotoInfos, lockAll);
            BindingOperations.EnableCollectionSynchronization(AllAlbumPhotoInfos, lockAlbum);
            BindingOperations.EnableCollectionSynchronization(PictureInfosWithSelectedAlbum, lockAlbumDetail);

            // Devices that report IsValvodexDevice start on the camera tab; every other connected
            // device starts on the all-photos tab. With no phone info the camera default stays.
            if (DataSource.Current.PhoneInfo != null && !DataSource.Current.PhoneInfo.IsValvodexDevice)
            {
                SelectedTabItemName = Constant.TablTitleAllPhotor;
            }

            // A pending UpdatePhoto callback means the source's data was ready before this view
            // model existed. The callback is consumed and a full load starts at once instead of
            // waiting for the next PictureDataUpdate event.
            if (DataSource.Current.IsContainsCallback(CallBackType.UpdatePhoto))
            {
                DataSource.Current.RemoveCallback(CallBackType.UpdatePhoto);

                PicentDataSource_InitCompletedEvent(null, new EventArgs());
            }
            // Subscription happens after the possible immediate load, so an update raised during
            // construction before this point is only seen through the pending-callback check
            // above.
            DataSource.Current.PictureDataUpdate += PictureDataUpdate;
            DataSource.Current.PictureThumbnailDataUpdate += PictureThumbnailDataUpdate;
        }

        /// <summary>
        /// Runs when the source signals that requested thumbnails are ready. It reloads thumbnails
        /// for the id list last stored for whichever tab is current now, so a tab switch between
        /// request and event loads the new tab's ids. The album overview goes through
        /// LoadAlbumThumbnail, which reads needLoadAlbumPhotoIds itself.
        /// </summary>
        private void PictureThumbnailDataUpdate(object c, EventArgs e)
        {
            try
            {
                if (SelectedTabItemName == Constant.TableTitleAlbum)
                {
                    if (isAlbumDetailPicture == true)
                    {
                        LoadThumbnail(SelectedAlbum.imageInfos, needLoadAlbumDetailPhoto);
                    }
                    else
                    {
                        LoadAlbumThumbnail();
                    }
                }
                else if (SelectedTabItemName == Constant.TablTitleAllPhotor)
                {
                    LoadThumbnail(AllPhotoInfos, needLoadAllPhotoIds);
                }
                else
                {
                    LoadThumbnail(CameraPhotoInfos, needLoadCameraPhotoIds);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only a PictureDataEventArgs whose ReloadAll is false is treated as an incremental
        /// change. A null argument, any other EventArgs type, or ReloadAll set to true all trigger
        /// the full reload path.
        /// </summary>
        private void PictureDataUpdate(object c, EventArgs e)
        {
            if (e != null && e is PictureDataEventArgs && !(e as PictureDataEventArgs).ReloadAll)
            {
                PicentDataSource_PictureChangedEvent(e as PictureDataEventArgs);
            }
            else
            {
                PicentDataSource_InitCompletedEvent(c, e);
            }
        }

        /// <summary>
        /// Applies one change batch. Each added picture goes into every list already marked loaded:
        /// a copy into the camera list, the original into all photos, and another copy into its
        /// album. Deleted pictures are then removed in one batch, and all three backgrounds are
        /// recomputed.
        /// </summary>
        private void PicentDataSource_PictureChangedEvent(PictureDataEventArgs c)
        {
            try
            {
                List<SFImageInfo> picAdd = c.Added;
                if (picAdd != null && picAdd.Count > 0)
                {
                    foreach (var addItem in picAdd)
                    {
                        // Set on the incoming object before any copy is made, so the camera and
                        // album copies inherit IsSelected as true as well.
                        addItem.IsSelected = true;
                        if (IsCameraPhotoLoaded && FilePathHelper.PathContains(addItem.Path, DataSource.Current.CameraDir))
                        {
                            var isadded = false;
                            // The camera list gets a field-by-field copy, so it and AllPhotoInfos
                            // hold separate objects for the same id. A thumbnail later assigned to
                            // one object is not seen on the other, although both copies start with
                            // the same Thumbnail array reference.
                            var item = new SFImageInfo
                            {
                                Id = addItem.Id,
                                Address = addItem.Address,
                                AlbumID = addItem.AlbumID,
                                CreatedDate = addItem.CreatedDate,
                                DeleteTime = addItem.DeleteTime,
                                DestFolderWhenDownload = addItem.DestFolderWhenDownload,
                                ExifInfo = addItem.ExifInfo,
                                Height = addItem.Height,
                                IsDeleted = addItem.IsDeleted,
                                IsDirectory = addItem.IsDirectory,
                                IsFromSDCard = addItem.IsFromSDCard,
                                IsNoRename = addItem.IsNoRename,
                                IsSelected = addItem.IsSelected,
                                IsStar = addItem.IsStar,
                                IsSystemFile = addItem.IsSystemFile,
                                Mime_type = addItem.Mime_type,
                                ModifiedDate = addItem.ModifiedDate,
                                ModifiedDateUtc = addItem.ModifiedDateUtc,
                                Name = addItem.Name,
                                Orientation = addItem.Orientation,
                                Path = addItem.Path,
                                PhotoFileFullName = addItem.PhotoFileFullName,
                                ShowMonthDate = addItem.ShowMonthDate,
                                ShowWeekDate = addItem.ShowWeekDate,
                                Size = addItem.Size,
                                TakeDate = addItem.TakeDate,
                                TakeDateMonthDate = addItem.TakeDateMonthDate,
                                TakeDateWeekDate = addItem.TakeDateWeekDate,
                                Thumbnail = addItem.Thumbnail,
                                Width = addItem.Width
                            };
                            lock (lockCamera)
                            {
                            // Keeps the camera list newest first by TakeDate. The new item goes
                            // before the first entry whose date is earlier or equal. For example,
                            // with dates 10:00, 09:00 and 08:00, a new 09:00 picture lands at
                            // index 1, ahead of the existing 09:00 one.
                            for (var i = 0; i < CameraPhotoInfos.Count; i++)
                            {
                                if (Convert.ToDateTime(CameraPhotoInfos[i].TakeDate) <=
                                    Convert.ToDateTime(addItem.TakeDate))
                                {
                                    CameraPhotoInfos.Insert(i, item);
                                    isadded = true;
                                    break;
                                }
                            }
                            // Nothing earlier or equal was found, because the list is empty or the
                            // new picture is the oldest, so it is appended at the end.
                            if (!isadded)
                            {
                                CameraPhotoInfos.Add(item);
                            }
                            }
                        }
                        // All photos are ordered by CreatedDate with a strict comparison, so a new
                        // item goes after existing items that have the same CreatedDate. Unlike
                        // the camera and album paths, the incoming object itself is inserted here.
                        if (IsAllPhotoLoaded)
                        {
                            var isadded = false;
                            lock (lockAll)
                            {
                            for (var i = 0; i < AllPhotoInfos.Count; i++)
                            {
                                if (Convert.ToDateTime(AllPhotoInfos[i].CreatedDate) <
                                    Convert.ToDateTime(addItem.CreatedDate))
                                {
                                    AllPhotoInfos.Insert(i, addItem);
                                    isadded = true;
                                    break;
                                }
                            }
                            if (!isadded)
                            {
                                AllPhotoInfos.Add(addItem);
                            }
                            }
                        }
                        if (IsAlbumPhotoLoaded)
                        {
                            // The album is found by the picture's containing directory, using
                            // FilePathHelper's path comparison against each album's Path.
                            var albumPath = FilePathHelper.GetDirectoryName(addItem.Path);

                            //这里用路径来匹配，因为图库专辑的id是固定的大数，会与创建的id冲突覆盖.
                            var album =
                                AllAlbumPhotoInfos.FirstOrDefault(p => FilePathHelper.PathCompare(p.Path, albumPath));

                            // A second independent copy for the album, separate from the camera
                            // copy above.
                            var item = new SFImageInfo
                            {
                                Id = addItem.Id,
                                Address = addItem.Address,
                                AlbumID = addItem.AlbumID,
                                CreatedDate = addItem.CreatedDate,
                                DeleteTime = addItem.DeleteTime,
                                DestFolderWhenDownload = addItem.DestFolderWhenDownload,
                                ExifInfo = addItem.ExifInfo,
                                Height = addItem.Height,
                                IsDeleted = addItem.IsDeleted,
                                IsDirectory = addItem.IsDirectory,
                                IsFromSDCard = addItem.IsFromSDCard,
                                IsNoRename = addItem.IsNoRename,
                                IsSelected = addItem.IsSelected,
                                IsStar = addItem.IsStar,
                                IsSystemFile = addItem.IsSystemFile,
                                Mime_type = addItem.Mime_type,
                                ModifiedDate = addItem.ModifiedDate,
                                ModifiedDateUtc = addItem.ModifiedDateUtc,
                                Name = addItem.Name,
                                Orientation = addItem.Orientation,
                                Path = addItem.Path,
                                PhotoFileFullName = addItem.PhotoFileFullName,
                                ShowMonthDate = addItem.ShowMonthDate,
                                ShowWeekDate = addItem.ShowWeekDate,
                                Size = addItem.Size,
                                TakeDate = addItem.TakeDate,
                                TakeDateMonthDate = addItem.TakeDateMonthDate,
                                TakeDateWeekDate = addItem.TakeDateWeekDate,
                                Thumbnail = addItem.Thumbnail,
                                Width = addItem.Width
                            };
                            if (album != null)
                            {
                                var isadded = false;
                                // The album is kept newest first. Camera-directory pictures are
                                // ordered by TakeDate: entries at least as new are skipped and the
                                // item goes before the first older one. Other pictures use
                                // CreatedDate with a strict comparison. The directory test depends
                                // only on addItem, so one rule applies for the whole loop.
                                for (var i = 0; i < album.imageInfos.Count; i++)
                                {
                                    if (FilePathHelper.PathContains(addItem.Path, DataSource.Current.CameraDir))
                                    {
                                        if (Convert.ToDateTime(album.imageInfos[i].TakeDate) >= Convert.ToDateTime(addItem.TakeDate))
                                        {
                                            continue;
                                        }

                                        else
                                        {
                                            album.imageInfos.Insert(i, item);
                                            isadded = true;
                                            break;
                                        }
                                    }
                                    else if (Convert.ToDateTime(album.imageInfos[i].CreatedDate) <
                                             Convert.ToDateTime(addItem.CreatedDate))
                                    {
                                        album.imageInfos.Insert(i, item);
                                        isadded = true;
                                        break;
                                    }
                                }
                                // The item is appended when the album was empty or the new picture
                                // is the oldest under the active rule.
                                if (!isadded)
                                {
                                    album.imageInfos.Add(item); ;
                                }
                                // If this album is the one open in the detail view, the copy is
                                // also appended to the end of PictureInfosWithSelectedAlbum, under
                                // its lock, whatever its date.
                                if (SelectedAlbum == album)
                                {
                                    lock (lockAlbumDetail)
                                    {
                                        PictureInfosWithSelectedAlbum.Add(item);
                                    }
                                }
                            }
                            else
                            {
                                // A new album takes the last '/'-separated segment of the
                                // directory as its name, so "a/b/Holiday" gives "Holiday".
                                // GetPicTableName then replaces it with a localized resource name
                                // when the directory is a known folder.
                                string[] paths = albumPath.Split('/');
                                var name = paths[paths.Length - 1];

                                var knownFolderName = GetPicTableName(albumPath);
                                if (knownFolderName != null)
                                {
                                    name = knownFolderName;
                                }
                                // The album id comes from the added picture's AlbumID, and
                                // CreatedDate is the current local time formatted with
                                // DateTime.ToString.
                                album = new SFImageAlbumInfo
                                {
                                    Id = addItem.AlbumID,
                                    Name = name,
                                    CreatedDate = DateTime.Now.ToString(),
                                    IsDirectory = true,
                                    Path = albumPath,
                                    IsFromSDCard = addItem.IsFromSDCard,
                                    imageInfos = new ObservableCollection<SFImageInfo>()
                                };
                                album.imageInfos.Add(item);
                                lock (lockAlbum)
                                {
                                    AllAlbumPhotoInfos.Add(album);
                                }
                            }
                        }
                    }
                    // After every added picture has been placed, one message carrying true is sent
                    // on the UI thread. Dispatcher.Invoke blocks this thread until the handlers
                    // finish.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Messenger.Default.Send(true, MessageType.PictureDeletedWhenPictureInsert);
                    });
                }
                // Deleted pictures are gathered into the buffer and handed to DeletedPhotoInfos in
                // one batch, which removes them on the dispatcher. The buffer is cleared
                // afterwards so the next event starts empty.
                List<SFImageInfo> picDelete = c.Deleted;
                foreach (SFImageInfo info in picDelete)
                {
                    needDeleteInMainThread.Add(info);
                }
                if (needDeleteInMainThread != null && needDeleteInMainThread.Count > 0)
                {
                    DeletedPhotoInfos(needDeleteInMainThread);
                    needDeleteInMainThread.Clear();
                }
                // Any of the three lists may have become empty or gained its first item, so all
                // three empty-state strings are recomputed.
                SetCameraBackground();
                SetAllPhotoBackground();
                SetAlbumBackground();
            }
            catch (Exception ex)
            {
                // Any exception thrown while applying the batch is shown to the user in a message
                // box and not passed back to the event source; items placed before the failure
                // stay in their lists.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts a full load on a pool thread and returns without waiting. LoadData only appends
        /// through the Queried* setters and does not clear the lists first.
        /// </summary>
        private void PicentDataSource_InitCompletedEvent(object c, EventArgs e)
        {
            IxdaLia.Infrastructure.Log.Message($"PhotoViewModel==》PicentDataSource_InitCompletedEvent. need load album Picture count is {needLoadCameraPhotoIds.Count}");
            Task.Run(LoadData);
        }
        #endregion

        #region async load data
        /// <summary>
        /// Marks all photos as loaded before querying, so change events that arrive during the
        /// query are merged in. The query runs on a pool thread, and the background string is
        /// recomputed once it returns.
        /// </summary>
        public async void LoadAllPhotoData()
        {
            IsAllPhotoLoaded = true;
            await Task.Run(GetPhotoInfos);
            SetAllPhotoBackground();
        }

        /// <summary>
        /// 从服务端获取照片列表.
        /// </summary>
        private void GetPhotoInfos() => QueriedPhotoInfos = ((App)Application.Current).CurrSFPhoneContext.PictureManager.QueryPhotos();

        /// <summary>
        /// Write-only sink for the query result. A null result is ignored; otherwise items are
        /// appended to AllPhotoInfos one by one on a further pool task under lockAll, and the
        /// counts are then refreshed. Existing items are kept.
        /// </summary>
        private List<SFImageInfo> QueriedPhotoInfos
        {
            set
            {
                if (value != null)
                {
                    Task.Run(() =>
                    {
                        lock (lockAll)
                        {
                            for (int i = 0; i < value.Count; i++)
                            {
                                AllPhotoInfos.Add(value[i]);
                            }
                        }
                        RefreshItemCounts();
                    });
                }
            }
        }

        /// <summary>
        /// Runs the camera query synchronously on the calling thread, which is a pool thread when
        /// reached through LoadData, then updates the camera background and counts.
        /// </summary>
        public void LoadCameraPhotoData()
        {
            IsCameraPhotoLoaded = true;
            QueriedCameraPhotoInfos = ((App)Application.Current).CurrSFPhoneContext.PictureManager.QueryCameraPhotos();

            SetCameraBackground();
            RefreshItemCounts();
        }

        /// <summary>
        /// Same pattern as QueriedPhotoInfos for the camera list: null is ignored, and items are
        /// appended under lockCamera on a pool task followed by a count refresh.
        /// </summary>
        private List<SFImageInfo> QueriedCameraPhotoInfos
        {
            set
            {
                if (value != null)
                {
                    Task.Run(() =>
                    {
                        lock (lockCamera)
                        {
                            for (int i = 0; i < value.Count; i++)
                            {
                                CameraPhotoInfos.Add(value[i]);
                            }
                        }
                        RefreshItemCounts();
                    });
                }
            }
        }

        /// <summary>
        /// Sets the album flag first so concurrent adds are placed into albums, runs the album
        /// query off the calling thread, then recomputes the album background.
        /// </summary>
        public async void LoadAlbumPhotoData()
        {
            IsAlbumPhotoLoaded = true;
            await Task.Run(GetAlbumPhotoInfos);

            SetAlbumBackground();
        }

        /// <summary>
        /// 从服务端获取照片列表.
        /// </summary>
        private void GetAlbumPhotoInfos() => QueriedAlbumPhotoInfos = ((App)Application.Current).CurrSFPhoneContext.PictureManager.GetAllAlbumsPhotos();

        /// <summary>
        /// Known folders are renamed on the caller's thread before any album is added, so the view
        /// never shows their raw names. Albums are appended under lockAlbum on a pool task. If the
        /// detail view is open, the detail list is rebuilt; with no SelectedAlbum, an
        /// AlbumSelectedDeleted message with a null id is sent and the setter returns.
        /// </summary>
        private List<SFImageAlbumInfo> QueriedAlbumPhotoInfos
        {
            set
            {
                if (value != null)
                {
                    foreach (var album in value)
                    {
                        var name = GetPicTableName(album.Path);
                        if (name != null)
                        {
                            album.Name = name;
                        }
                    }
                    Task.Run(() =>
                    {
                        lock (lockAlbum)
                        {
                            for (int i = 0; i < value.Count; i++)
                            {
                                AllAlbumPhotoInfos.Add(value[i]);
                            }
                        }
                        RefreshItemCounts();
                    });
                    if (isAlbumDetailPicture)
                    {
                        if (SelectedAlbum == null)
                        {
                            Messenger.Default.Send((int?)null, MessageType.AlbumSelectedDeleted);
                            return;
                        }
                        SetPictureInfosWithSelectedAlbum();
                    }
                }
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// The instance created here is the one registered for cross-thread access in the
        /// constructor.
        /// </summary>
        private ObservableCollection<SFImageInfo> _allPhotoInfos = new ObservableCollection<SFImageInfo>();

        /// <summary>
        /// Like the other collection properties, the setter raises PropertyChanged only when a
        /// different reference is assigned.
        /// </summary>
        public ObservableCollection<SFImageInfo> AllPhotoInfos
        {
            get { return _allPhotoInfos; }
            set
            {
                if (_allPhotoInfos != value)
                {
                    _allPhotoInfos = value;
                    RaisePropertyChanged("AllPhotoInfos");
                }
            }
        }

        private SFImageInfo _selectedAllPhotoInfo;

        /// <summary>
        /// Each of the four single-selection setters also writes SelectedItem, so SelectedItem
        /// follows whichever tab's selection was set most recently.
        /// </summary>
        public SFImageInfo SelectedAllPhotoInfo
        {
            get { return _selectedAllPhotoInfo; }
            set
            {
                if (_selectedAllPhotoInfo != value)
                {
                    _selectedAllPhotoInfo = value;
                    SelectedItem = value;
                    RaisePropertyChanged("SelectedAllPhotoInfo");
                }
            }
        }

        private ObservableCollection<SFImageInfo> _selectedAllImages;

        public ObservableCollection<SFImageInfo> SelectedAllImages
        {
            get { return _selectedAllImages; }
            set
            {
                if (_selectedAllImages != value)
                {
                    _selectedAllImages = value;
                    RaisePropertyChanged("SelectedAllImages");
                }
            }
        }

        private ObservableCollection<SFImageInfo> _cameraPhotoInfos = new ObservableCollection<SFImageInfo>();

        public ObservableCollection<SFImageInfo> CameraPhotoInfos
        {
            get { return _cameraPhotoInfos; }
            set
            {
                if (_cameraPhotoInfos != value)
                {
                    _cameraPhotoInfos = value;
                    RaisePropertyChanged("CameraPhotoInfos");
                }
            }
        }

        private SFImageInfo _selectedCameraPic;

        public SFImageInfo SelectedCameraPic
        {
            get { return _selectedCameraPic; }
            set
            {
                if (_selectedCameraPic != value)
                {
                    _selectedCameraPic = value;
                    SelectedItem = value;
                    RaisePropertyChanged("SelectedCameraPic");
                }
            }
        }

        private ObservableCollection<SFImageInfo> _selectedCameraImages;

        public ObservableCollection<SFImageInfo> SelectedCameraImages
        {
            get { return _selectedCameraImages; }
            set
            {
                if (_selectedCameraImages != value)
                {
                    _selectedCameraImages = value;
                    RaisePropertyChanged("SelectedCameraImages");
                }
            }
        }

        private ObservableCollection<SFImageAlbumInfo> _allAlbumPhotoInfos = new ObservableCollection<SFImageAlbumInfo>();

        public ObservableCollection<SFImageAlbumInfo> AllAlbumPhotoInfos
        {
            get { return _allAlbumPhotoInfos; }
            set
            {
                if (_allAlbumPhotoInfos != value)
                {
                    _allAlbumPhotoInfos = value;
                    RaisePropertyChanged("AllAlbumPhotoInfos");
                }
            }
        }

        private SFImageAlbumInfo _selectedAlbum;

        public SFImageAlbumInfo SelectedAlbum
        {
            get { return _selectedAlbum; }
            set
            {
                if (_selectedAlbum != value)
                {
                    _selectedAlbum = value;
                    SelectedItem = value;
                    RaisePropertyChanged("SelectedAlbum");
                }
            }
        }

        private ObservableCollection<SFImageAlbumInfo> _selectedAlbumImages;

        public ObservableCollection<SFImageAlbumInfo> SelectedAlbumImages
        {
            get { return _selectedAlbumImages; }
            set
            {
                if (_selectedAlbumImages != value)
                {
                    _selectedAlbumImages = value;
                    RaisePropertyChanged("SelectedAlbumImages");
                }
            }
        }

        private ObservableCollection<SFImageInfo> _pictureInfosWithSelectedAlbum = new ObservableCollection<SFImageInfo>();

        public ObservableCollection<SFImageInfo> PictureInfosWithSelectedAlbum
        {
            get { return _pictureInfosWithSelectedAlbum; }
            set
            {
                if (_pictureInfosWithSelectedAlbum != value)
                {
                    _pictureInfosWithSelectedAlbum = value;
                    RaisePropertyChanged("PictureInfosWithSelectedAlbum");
                }
            }
        }

        private SFImageInfo _selectedPictureInAlbum;

        public SFImageInfo SelectedPictureInAlbum
        {
            get { return _selectedPictureInAlbum; }
            set
            {
                if (_selectedPictureInAlbum != value)
                {
                    _selectedPictureInAlbum = value;
                    SelectedItem = value;
                    RaisePropertyChanged("SelectedPictureInAlbum");
                }
            }
        }

        private ObservableCollection<SFImageInfo> _selectedImagesInCurrentAlbum;

        public ObservableCollection<SFImageInfo> SelectedImagesInCurrentAlbum
        {
            get { return _selectedImagesInCurrentAlbum; }
            set
            {
                if (_selectedImagesInCurrentAlbum != value)
                {
                    _selectedImagesInCurrentAlbum = value;
                    RaisePropertyChanged("SelectedImagesInCurrentAlbum");
                }
            }
        }

        private BaseModel _selectedItem;

        /// <summary>
        /// The common current item, also written by RefreshItemCounts with the first multi-selected
        /// item of the current tab, or null when nothing is selected.
        /// </summary>
        public BaseModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    RaisePropertyChanged("SelectedItem");
                }
            }
        }
       

        private List<int> _itemCounts;

        /// <summary>
        /// Built only by RefreshItemCounts as three numbers: selected count, total count, and a
        /// third entry that is always 0 there.
        /// </summary>
        public List<int> ItemCounts
        {
            get { return _itemCounts; }
            set
            {
                if (_itemCounts != value)
                {
                    _itemCounts = value;
                    RaisePropertyChanged("ItemCounts");
                }
            }
        }

        /// <summary>
        /// Returns a fresh list of the current tab's items as BaseModel. On the album tab it holds
        /// album objects unless the detail view is open, in which case it reads
        /// SelectedAlbum.imageInfos rather than PictureInfosWithSelectedAlbum.
        /// </summary>
        public List<BaseModel> CurrentDisplayPicture
        {
            get
            {
                if (SelectedTabItemName == Constant.TableTitleAlbum)
                {
                    if (isAlbumDetailPicture == true)
                    {
                        return SelectedAlbum.imageInfos.Select(p => p as BaseModel).ToList();
                    }
                    else
                    {
                        return AllAlbumPhotoInfos.Select(p => p as BaseModel).ToList();
                    }
                }
                else if(SelectedTabItemName == Constant.TablTitleAllPhotor)
                {
                    return AllPhotoInfos.Select(p => p as BaseModel).ToList();
                }

                return CameraPhotoInfos.Select(p => p as BaseModel).ToList();
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// 获取所有图片的缩略图
        /// </summary>
        /// <param name="ids"></param>
        public void RequestAllPhotoThumbnail(List<int> ids)

        {
            // A list that GenericExtension.IsEqualWithTwoList reports as equal to the stored one
            // ends the call. Otherwise the list is stored, and if RequestPictureThumbnailData
            // returns false the thumbnails are queried here at once. When it returns true nothing
            // loads here, and PictureThumbnailDataUpdate, when raised, uses the stored list.
            if (GenericExtension.IsEqualWithTwoList(needLoadAllPhotoIds, ids))
            {
                return;
            }

            needLoadAllPhotoIds = ids;

            if (!DataSource.Current.RequestPictureThumbnailData(ids))
            {
                LoadThumbnail(AllPhotoInfos, ids);
            }
        }

        /// <summary>
        /// 请求相册Camera缩略图
        /// </summary>
        /// <param name="ids"></param>
        public void RequestCameraThumbnail(List<int> ids, bool isVerify = true)
        {
            // Passing false for isVerify forces a new request even when the ids match the previous
            // camera request.
            if (isVerify)
            {
                if (GenericExtension.IsEqualWithTwoList(needLoadCameraPhotoIds, ids))
                {
                    return;
                }
            }
            needLoadCameraPhotoIds = ids;

            if (!DataSource.Current.RequestPictureThumbnailData(ids))
            {
                LoadThumbnail(CameraPhotoInfos, ids);
            }
        }

        /// <summary>
        /// 根据ids去加载相应Album
        /// </summary>
        /// <param name="ids"></param>
        public void RequestAlbumPhoto(List<int> ids)
        {
            if (GenericExtension.IsEqualWithTwoList(needLoadAlbumPhotoIds, ids))
            {
                return;
            }

            needLoadAlbumPhotoIds = ids;

            // The fallback LoadAlbumThumbnail reads needLoadAlbumPhotoIds, so the assignment above
            // must come before it.
            if (!DataSource.Current.RequestPictureThumbnailData(ids))
            {
                LoadAlbumThumbnail();
            }
        }

        /// <summary>
        /// 加载相册详情下的图片
        /// </summary>
        /// <param name="ids"></param>
        public void RequestAlbumDetailPhoto(List<int> ids)
        {
            if (GenericExtension.IsEqualWithTwoList(needLoadAlbumDetailPhoto, ids) == true)
            {
                return;
            }

            needLoadAlbumDetailPhoto = ids;

            if (!DataSource.Current.RequestPictureThumbnailData(ids))
            {
                // The fallback loads into SelectedAlbum.imageInfos, so an album must be selected
                // when the detail view requests ids.
                LoadThumbnail(SelectedAlbum.imageInfos, ids);
            }
        }

        /// <summary>
        /// 根据返回的可视化列表项的id，请求图片
        /// </summary>
        /// <param name="ids"></param>
        public void RequestThumbnailWithId(List<int> ids)
        {
            // Routes visible ids to the current tab's request method. On the album tab outside the
            // detail view nothing is requested here; album covers go through RequestAlbumPhoto.
            IsPreviewImageView = true;
            if (SelectedTabItemName == Constant.TableTitleAlbum)
            {
                if (isAlbumDetailPicture == true)
                {
                    RequestAlbumDetailPhoto(ids);
                }
            }
            else if (SelectedTabItemName == Constant.TablTitleAllPhotor)
            {
                RequestAllPhotoThumbnail(ids);
            }
            else
            {
                RequestCameraThumbnail(ids);
            }
        }

        /// <summary>
        /// 加载缩略图
        /// </summary>
        /// <param name="imageInfos"></param>
        /// <param name="ids"></param>
        public void LoadThumbnail(ObservableCollection<SFImageInfo> imageInfos, List<int> ids)
        {
            // Queries thumbnails synchronously and gives up on a null result. The matching items
            // are first copied into a list, so the loop walks a fixed set instead of the live
            // collection. Existing thumbnails are never overwritten: with ids {3, 7} and a result
            // holding only 3, item 3 gets its bytes and item 7 stays empty.
            try
            {
                Dictionary<int, byte[]> thumbnails =
                        ((App)Application.Current).CurrSFPhoneContext.PictureManager.QueryThumbnails(ids);
                if (thumbnails == null)
                {
                    return;
                }

                var imagesNeedToLoad = imageInfos.Where(p => ids.Contains(p.Id));
                var upToDateInfos = new List<SFImageInfo>();
                upToDateInfos.AddRange(imagesNeedToLoad);
                foreach (SFImageInfo item in upToDateInfos)
                {
                    if (ids.Contains(item.Id))
                    {
                        if (item.Thumbnail == null)
                        {
                            if (thumbnails.ContainsKey(item.Id))
                            {
                                item.Thumbnail = thumbnails[item.Id]; ;
                            }
                        }
                    }
                    else if (!IsPreviewImageView)
                    {
                        item.Thumbnail = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with its full text and rethrown to the caller, or to the
                // event raiser when reached from PictureThumbnailDataUpdate.
                IxdaLia.Infrastructure.Log.Message("PhotoViewModel===>LoadThumbnail" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Album covers come from each album's first picture. When that picture's id is in the
        /// returned dictionary, the bytes go to both the picture and the album. For example, album
        /// A starting with picture 12 gets a cover only if 12 was among needLoadAlbumPhotoIds and
        /// came back. A null or empty result changes nothing.
        /// </summary>
        public void LoadAlbumThumbnail()
        {
            Dictionary<int, byte[]> thumbnails =
            ((App)Application.Current).CurrSFPhoneContext.PictureManager.QueryThumbnails(needLoadAlbumPhotoIds);
            if (thumbnails == null || thumbnails.Count <= 0)
            {
                return;
            }

            foreach (var item in AllAlbumPhotoInfos)
            {
                var aImage = item.imageInfos.FirstOrDefault();
                if (aImage != null)
                {
                    if (thumbnails.ContainsKey(aImage.Id))
                    {
                        aImage.Thumbnail = thumbnails[aImage.Id];
                        item.Thumbnail = aImage.Thumbnail;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the detail list on the calling thread, then refills it from SelectedAlbum on a
        /// pool task.
        /// </summary>
        public void SetPictureInfosWithSelectedAlbum()
        {
            PictureInfosWithSelectedAlbum.Clear();
            Task.Run(SelectedAlbumLoad);
        }

        /// <summary>
        /// Reads SelectedAlbum when the task runs, not when it was queued, and adds every picture
        /// in album order under lockAlbumDetail.
        /// </summary>
        private void SelectedAlbumLoad()
        {
            lock (lockAlbumDetail)
            {
                for (int i = 0; i < SelectedAlbum.imageInfos.Count; i++)
                {
                    PictureInfosWithSelectedAlbum.Add(SelectedAlbum.imageInfos[i]);
                }
            }
        }

        /// <summary>
        /// For the current tab, takes the selected count from that tab's multi-selection
        /// collection, sets SelectedItem to its first entry or null, and publishes selected, total
        /// and 0. For example, on the all-photos tab with 2 of 120 selected, ItemCounts becomes [2,
        /// 120, 0].
        /// </summary>
        public void RefreshItemCounts()
        {
            int selectedCount = 0;
            if (SelectedTabItemName == Constant.TableTitleAlbum)
            {
                if (isAlbumDetailPicture)
                {
                    // An album detail view whose album is missing or empty reports itself deleted.
                    // Processing then continues, and the total count below reads
                    // SelectedAlbum.imageInfos, or 0 when it is missing.
                    if (SelectedAlbum == null || SelectedAlbum.imageInfos == null || SelectedAlbum.imageInfos.Count <= 0)
                    {
                        Messenger.Default.Send((int?)null, MessageType.AlbumSelectedDeleted);
                    }
                }

                if (isAlbumDetailPicture)
                {

                    if (SelectedImagesInCurrentAlbum != null && SelectedImagesInCurrentAlbum.Count > 0)
                    {
                        selectedCount = SelectedImagesInCurrentAlbum.Count;
                        SelectedItem = SelectedImagesInCurrentAlbum[0];
                    }
                    else
                    {
                        SelectedItem = null;
                    }
                    ItemCounts = new List<int>()
                        {
                            selectedCount, SelectedAlbum?.imageInfos?.Count ?? 0, 0
                        };
                }
                else
                {
                    // The album overview counts albums, not pictures, for both the selection and
                    // the total.
                    if (SelectedAlbumImages != null && SelectedAlbumImages.Count > 0)
                    {
                        selectedCount = SelectedAlbumImages.Count;
                        SelectedItem = SelectedAlbumImages[0];
                    }
                    else
                    {
                        SelectedItem = null;
                    }

                    ItemCounts = new List<int>()
                        {
                            selectedCount, AllAlbumPhotoInfos.Count, 0
                        };
                }
            }
            else if (SelectedTabItemName == Constant.TablTitleAllPhotor)
            {
                if (SelectedAllImages != null && SelectedAllImages.Count > 0)
                {
                    selectedCount = SelectedAllImages.Count;
                    SelectedItem = SelectedAllImages[0];
                }
                else
                {
                    SelectedItem = null;
                }

                ItemCounts = new List<int>()
                        {
                            selectedCount, AllPhotoInfos.Count, 0
                        };
            }
            else
            {
                // The fallback branch serves the camera tab and any unrecognized tab name.
                if (SelectedCameraImages != null && SelectedCameraImages.Count > 0)
                {
                    selectedCount = SelectedCameraImages.Count;
                    SelectedItem = SelectedCameraImages[0];
                }
                else
                {
                    SelectedItem = null;
                }

                ItemCounts = new List<int>()
                        {
                            selectedCount, CameraPhotoInfos.Count, 0
                        };
            }
        }

        #endregion

        #region Delte item
        /// <summary>
        /// 删除文件更新 pictureViewModel 数据
        /// </summary>
        /// <param name="model">picture</param>
        public void DeletedPhotoInfo(BaseModel model)
        {
            // Removes one picture by id from the camera and all-photos lists, then from the first
            // album that contains it. The method returns after that album, so at most one album is
            // touched. If the album is left empty, an AlbumSelectedDeleted message with its id is
            // sent. No list lock is taken here, and a null model does nothing.
            if (model == null)
            {
                return;
            }

            SFImageInfo picture =
                    CameraPhotoInfos.FirstOrDefault(P => P.Id == model.Id);
            if (picture != null)
            {
                CameraPhotoInfos.Remove(picture);
            }

            picture =
                   AllPhotoInfos.FirstOrDefault(P => P.Id == model.Id);
            if (picture != null)
            {
                AllPhotoInfos.Remove(picture);
            }

            for (int i = 0; i < AllAlbumPhotoInfos.Count; i++)
            {
                picture =
                        AllAlbumPhotoInfos[i].imageInfos.FirstOrDefault(P => P.Id == model.Id);
                if (picture != null)
                {
                    AllAlbumPhotoInfos[i].imageInfos.Remove(picture);
                    if (PictureInfosWithSelectedAlbum != null)
                    {
                        if (PictureInfosWithSelectedAlbum.Contains(picture))
                        {
                            PictureInfosWithSelectedAlbum.Remove(picture);
                        }
                    }
                    if (AllAlbumPhotoInfos.Count > 0)
                    {
                        if (AllAlbumPhotoInfos[i].imageInfos == null ||
                            AllAlbumPhotoInfos[i].imageInfos.Count <= 0)
                        {
                            Messenger.Default.Send((int?)AllAlbumPhotoInfos[i].Id, MessageType.AlbumSelectedDeleted);
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Serializes calls to DeletedPhotoInfos so two deletion batches never run at the same
        /// time.
        /// </summary>
        readonly object needDeletedPictureLock = new object();

        /// <summary>
        /// 删除多张照片时
        /// </summary>
        /// <param name="models"></param>
        public void DeletedPhotoInfos(List<BaseModel> models)
        {
            lock (needDeletedPictureLock)
            {
                if (models == null)
                {
                    return;
                }

                // All removal runs on the UI thread through Dispatcher.Invoke, while the calling
                // thread waits inside the lock above.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // Matches are copied into picturesToDelete before removing anything, because
                    // removing from a collection while enumerating a Where query over it raises
                    // InvalidOperationException.
                    var ids = models.Select(p => p.Id).ToList();
                    List<SFImageInfo> picturesToDelete = new List<SFImageInfo>();
                    IEnumerable<SFImageInfo> pictureToDelete;

                    pictureToDelete =
                           CameraPhotoInfos.Where(P => ids.Contains(P.Id));
                    picturesToDelete.AddRange(pictureToDelete);
                    foreach (SFImageInfo item in picturesToDelete)
                    {
                        if (CameraPhotoInfos.Contains(item))
                        {
                            CameraPhotoInfos.Remove(item);
                        }
                    }

                    pictureToDelete =
                           AllPhotoInfos.Where(P => ids.Contains(P.Id));

                    picturesToDelete.Clear();
                    picturesToDelete.AddRange(pictureToDelete);

                    foreach (SFImageInfo item in picturesToDelete)
                    {
                        if (AllPhotoInfos.Contains(item))
                        {
                            AllPhotoInfos.Remove(item);
                        }
                    }

                    // The detail list is searched only for albums that had matches, and it is
                    // searched for the whole id list each time.
                    for (int i = 0; i < AllAlbumPhotoInfos.Count; i++)
                    {
                        pictureToDelete =
                       AllAlbumPhotoInfos[i].imageInfos.
                               Where(p => ids.Contains(p.Id));
                        if (pictureToDelete.Count() > 0)
                        {
                            picturesToDelete.Clear();
                            picturesToDelete.AddRange(pictureToDelete);
                            foreach (SFImageInfo item in picturesToDelete)
                            {
                                if (AllAlbumPhotoInfos[i].imageInfos.Contains(item))
                                {
                                    AllAlbumPhotoInfos[i].imageInfos.Remove(item);
                                }
                            }

                            if (PictureInfosWithSelectedAlbum != null)
                            {
                                pictureToDelete =
                               PictureInfosWithSelectedAlbum.
                                      Where(p => ids.Contains(p.Id));

                                if (pictureToDelete.Count() > 0)
                                {
                                    picturesToDelete.Clear();
                                    picturesToDelete.AddRange(pictureToDelete);

                                    foreach (SFImageInfo item in picturesToDelete)
                                    {
                                        if (PictureInfosWithSelectedAlbum.Contains(item))
                                        {
                                            PictureInfosWithSelectedAlbum.Remove(item);
                                        }

                                    }

                                }
                            }
                        }
                    }

                    // After removal, every album with a null or empty picture list gets an
                    // AlbumSelectedDeleted message with its id, including albums that were already
                    // empty. The albums themselves stay in AllAlbumPhotoInfos.
                    List<int> albumToDelete = new List<int>();

                    foreach (var item in AllAlbumPhotoInfos)
                    {
                        if (item.imageInfos == null || item.imageInfos.Count <= 0)
                        {
                            albumToDelete.Add(item.Id);
                        }
                    }

                    foreach (int item in albumToDelete)
                    {
                        Messenger.Default.Send((int?)item, MessageType.AlbumSelectedDeleted);
                    }
                });
            }
        }
        #endregion

        #region Background change

        /// <summary>
        /// 根据相册路径获取显示名称.
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        private string GetPicTableName(string Path)
        {
            // Compares the path with RootDir joined to each known folder constant, in turn, and
            // returns the first matching localized resource string. RootDir itself and SDCardDir
            // are tested last. Any other path yields null, and callers then keep the name they
            // already have.
            string displayName = null;
            if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.CameraFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyMypc] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.WeChatFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyWeiChat] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.ScreenShotFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyShoot] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.QQFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyQQ] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.InstagramFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyInstas] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.FaceBookFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyFaceBook] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.DownloadFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyDownload] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.WhatssFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyWWhats] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.KakaoTalkFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyKaKa] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.LinkedInFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyLink] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir + Constant.PinterestFolder))
            {
                displayName = Application.Current.Resources[Constant.KeyLink] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.RootDir))
            {
                displayName = Application.Current.Resources[Constant.KeyPhone] as string;
            }
            else if (FilePathHelper.PathCompare(Path, DataSource.Current.SDCardDir))
            {
                displayName = Application.Current.Resources[Constant.KeySDCard] as string;
            }

            return displayName;
        }

        /// <summary>
        /// Drops SD-card items from all three lists. After each removal the index steps back so the
        /// element that shifted into that slot is checked. For [A(sd), B(sd), C]: A is removed at
        /// 0, B moves to 0 and is removed, and C is kept. Only albums flagged IsFromSDCard are
        /// dropped; pictures inside other albums are left in place.
        /// </summary>
        internal void RemoveSDCardPictures()
        {
            for (int i = 0; i < AllPhotoInfos.Count; i++)
            {
                if (AllPhotoInfos[i].IsFromSDCard)
                {
                    AllPhotoInfos.Remove(AllPhotoInfos[i]);
                    i--;
                }
            }

            for (int i = 0; i < CameraPhotoInfos.Count; i++)
            {
                if (CameraPhotoInfos[i].IsFromSDCard)
                {
                    CameraPhotoInfos.Remove(CameraPhotoInfos[i]);
                    i--;
                }
            }

            for (int i = 0; i < AllAlbumPhotoInfos.Count; i++)
            {
                if (AllAlbumPhotoInfos[i].IsFromSDCard)
                {
                    AllAlbumPhotoInfos.Remove(AllAlbumPhotoInfos[i]);
                    i--;
                }
            }
        }

        private string _cameraBackGroundStr;

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged;
        /// the other two background strings behave the same way.
        /// </summary>
        public string CameraBackGroundStr
        {
            get { return _cameraBackGroundStr; }
            set
            {
                _cameraBackGroundStr = value;
                RaisePropertyChanged("CameraBackGroundStr");
            }
        }

        /// <summary>
        /// A null or empty camera list shows the no-content resource string, and any content shows
        /// the list view string. The other two Set*Background methods apply the same rule to their
        /// own lists.
        /// </summary>
        private void SetCameraBackground()
        {
            if (CameraPhotoInfos == null || CameraPhotoInfos.Count == 0)
            {
                CameraBackGroundStr = Application.Current.Resources[Constant.KeyNoneViewBlocking] as string;
            }
            else
            {
                CameraBackGroundStr = Application.Current.Resources[Constant.KeyListBlockingView] as string;
            }
        }

        private string _allPhotoBackGroundStr;

        public string AllPhotoBackGroundStr
        {
            get { return _allPhotoBackGroundStr; }
            set
            {
                _allPhotoBackGroundStr = value;
                RaisePropertyChanged("AllPhotoBackGroundStr");
            }
        }

        private void SetAllPhotoBackground()
        {
            if (AllPhotoInfos == null || AllPhotoInfos.Count == 0)
            {
                AllPhotoBackGroundStr = Application.Current.Resources[Constant.KeyNoneViewBlocking] as string;
            }
            else
            {
                AllPhotoBackGroundStr = Application.Current.Resources[Constant.KeyListBlockingView] as string;
            }
        }

        private string _albumBackGroundStr;

        public string AlbumBackGroundStr
        {
            get { return _albumBackGroundStr; }
            set
            {
                _albumBackGroundStr = value;
                RaisePropertyChanged("AlbumBackGroundStr");
            }
        }

        private void SetAlbumBackground()
        {
            if (AllAlbumPhotoInfos == null || AllAlbumPhotoInfos.Count == 0)
            {
                AlbumBackGroundStr = Application.Current.Resources[Constant.KeyNoneViewBlocking] as string;
            }
            else
            {
                AlbumBackGroundStr = Application.Current.Resources[Constant.KeyListBlockingView] as string;
            }
        }
        #endregion   
        #region Data Oper
        /// <summary>
        /// Runs on a pool thread. It loads all photos when that tab is current and camera photos
        /// otherwise, so the other of the two stays unloaded and does not receive incremental adds.
        /// Albums always load. LoadAllPhotoData and LoadAlbumPhotoData are async void and return at
        /// their first await, so the RefreshCommon message can be sent before their queries finish.
        /// </summary>
        private void LoadData()
        {
            if (SelectedTabItemName == Constant.TablTitleAllPhotor)
            {
                LoadAllPhotoData();
            }
            else
            {
                LoadCameraPhotoData();
            }

            LoadAlbumPhotoData();

            Messenger.Default.Send(Tuple.Create("", false), MessageType.RefreshCommon);
        }
        #endregion
    }
}
