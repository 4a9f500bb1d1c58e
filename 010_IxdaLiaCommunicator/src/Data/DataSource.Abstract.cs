/*
 * Defines the abstract data source through which the communicator reaches a connected phone, and a
 * process-wide singleton of it exposed as Current. Concrete subclasses supply the query, request,
 * file, clipboard and device members. This base class raises the UI events through its Notify and
 * DS methods. For picture, audio and video data, when no handler is attached, the event args are
 * parked in a per-instance callback cache keyed by CallBackType, which callers can test and clear.
 * Setting ConnectionType to a new value swaps in a fresh instance and carries over only the remote
 * client UUID and three device/start handlers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using BaseModel = IxdaLia.Core.Model.BaseModel;
using UserDecision = IxdaLia.Core.Model.UserDecision;

using ClipboardDataEventArgs = IxdaLia.Core.Data.ClipboardDataEventArgs;
using AudioDataEventArgs = IxdaLia.Core.Data.AudioDataEventArgs;
using VideoDataEventArgs = IxdaLia.Core.Data.VideoDataEventArgs;
using FileDataEventArgs = IxdaLia.Core.Data.FileDataEventArgs;
using DeviceInfoEventArgs = IxdaLia.Core.Data.DeviceInfoEventArgs;
using PictureDataEventArgs = IxdaLia.Core.Data.PictureDataEventArgs;
using IxdaLia.DataContract;
using IxdaLia.Core.Data;
using IxdaLia.Infrastructure;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model.Image;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Core.Model.Video;
using IxdaLia.Core.Model.File;
using IxdaLia.Core.Model.Clipboard;
using IxdaLia.Communicator.Data;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using SFPhoneInfo = IxdaLia.Core.Model.SFPhoneInfo;

namespace IxdaLia.Communicator.Data
{

    /// <summary>
    /// Base for every phone data source; the static members below keep one shared instance, and the
    /// path properties derive from that instance's PhoneInfo.
    /// </summary>
    public abstract class DataSource
    {
        #region 事件声明

        public event EventHandler AudioDataUpdate;

        public event EventHandler AudioThumbnailDataUpdate;

        public event EventHandler PictureDataUpdate;

        public event EventHandler PictureThumbnailDataUpdate;

        public event EventHandler VideoDataUpdate;

        public event EventHandler VideoThumbnailDataUpdate;

        public event EventHandler FileThumbnailDataUpdate;

        public event EventHandler FolderDataUpdate;

        public event EventHandler DeviceInfoDataLoaded;

        public event EventHandler DeviceInfoDataUpdate;

        public event EventHandler StartRequestData;

        public event EventHandler ClipboardDataUpdate;

        public event EventHandler FileSyncUpdate;

        /// <summary>
        /// A plain public delegate field rather than an event, so any caller can replace or clear
        /// it with "=". The Notify methods invoke it on Current, not on this, with the navigation
        /// item, the report event and a count read from Current.PhoneInfo.
        /// </summary>
        public Action<PhoneNavItemEnum, ReportEvent, int?> UpdateCountInfo;

        #endregion

        #region 数据成员


        public abstract SFPhoneInfo PhoneInfo { get; set; }

        /// <summary>
        /// Static, so it is created once per process and shared by all instances, including the
        /// ones ConnectionType creates. The "B" format gives a hyphenated GUID wrapped in braces,
        /// e.g. {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}.
        /// </summary>
        protected static string PCUUID = Guid.NewGuid().ToString("B");

        /// <summary>
        /// The singleton behind Current; the ConnectionType setter replaces it, which also replaces
        /// its event handlers and callback cache.
        /// </summary>
        private static DataSource _instance = null;

        /// <summary>
        /// Starts at the enum's default value, so the setter treats the first assignment of that
        /// same value as no change.
        /// </summary>
        private static ConnectionTypeEnum _connectionType;

        /// <summary>
        /// Lazily creates an SFSSPDataSource on the first read; until then _instance is null, and
        /// ClearContent depends on it being set.
        /// </summary>
        public static DataSource Current
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SFSSPDataSource();
                }
                return _instance;
            }
        }

        public static ConnectionTypeEnum ConnectionType
        {
            get
            {
                return _connectionType;
            }
            set
            {
                // Assigning the current value again keeps the existing instance and its handlers;
                // only a real change builds a replacement.
                if (value != _connectionType)
                {
                    Log.Message("ConnectionType: " + value.ToString());
                    // Whatever the new connection type is, the replacement built here is an
                    // SFSSPDataSource.
                    DataSource oldInstance = new SFSSPDataSource();
                    if (_instance != null)
                    {
                        // Inside the declaring class the events can be read and assigned like
                        // delegate fields, so the whole handler lists are copied here. Picture,
                        // audio, video, file, folder, clipboard and sync handlers,
                        // UpdateCountInfo, the progress reporters and the callback cache are not
                        // copied and start empty on the new instance.
                        oldInstance.CurRemoteClientUUID  = _instance.CurRemoteClientUUID ;

                        oldInstance.StartRequestData = _instance.StartRequestData;
                        oldInstance.DeviceInfoDataLoaded = _instance.DeviceInfoDataLoaded;
                        oldInstance.DeviceInfoDataUpdate = _instance.DeviceInfoDataUpdate;
                    }
                    _instance = oldInstance;
                }
                // The field is stored even when unchanged, so the getter always returns the last
                // value set.
                _connectionType = value;
            }
        }



        #endregion


        /// <summary>
        /// Protected, so only subclasses construct instances; the cache must exist before any
        /// Notify method can fall back to AddCallback.
        /// </summary>
        protected DataSource()
        {
            _callBackCache = new ConcurrentDictionary<CallBackType, object>();
        }


        /// <summary>
        /// Hard-wired to false in this class.
        /// </summary>
        public bool IsTestData
        {
            get
            {
                return false;
            }
        }

        public string CurRemoteClientUUID { 
            get {
                return _curRemoteClientUUID;
            }
            set {
                _curRemoteClientUUID = value;
            }
        }

        public abstract 

            bool IsSupportClipboard { get; }

        public abstract 

            string SDCardDir { get; set; }

        /// <summary>
        /// Reads Current.PhoneInfo rather than this instance's, so every directory property below
        /// follows the singleton. If PhoneInfo is null, reading it throws NullReferenceException.
        /// </summary>
        public virtual string RootDir
        {
            get => Current.PhoneInfo.sdcard_root;
        }


        private string _curRemoteClientUUID;

        /// <summary>
        /// The base class only stores these reporters; they hold the progress sinks for the file
        /// download, upload, music download and delete operations in flight.
        /// </summary>
        public IProgress<ProgressArgs> CurFileDownloadProgress { get => _curFileDownloadProgress; set => _curFileDownloadProgress = value; }
        public IProgress<ProgressArgs> CurFileUploadProgress { get => _curFileUploadProgress; set => _curFileUploadProgress = value; }
        public IProgress<ProgressArgs> CurMusicDownloadProgress { get => _curMusicDownloadProgress; set => _curMusicDownloadProgress = value; }
        public IProgress<ProgressArgs> CurDeleteProgress { get => _curDeleteProgress; set => _curDeleteProgress = value; }
        
        public abstract ulong ClientTimestamp { get; set; }

        public abstract ulong HostTimestamp { get; set; }

        /// <summary>
        /// Detaches only the picture, audio and video handlers of this instance. File, folder,
        /// clipboard, device, start-request and sync handlers stay attached, and the callback cache
        /// is left untouched.
        /// </summary>
        public void ClearEvents()
        {
            PictureDataUpdate = null;
            PictureThumbnailDataUpdate = null;

            AudioDataUpdate = null;
            AudioThumbnailDataUpdate = null;

            VideoDataUpdate = null;
            VideoThumbnailDataUpdate = null;
        }

        public abstract 
            void

            NotifyDeviceInfoDataLoaded(DeviceInfoEventArgs args);

        public abstract 

            void

            NotifyDeviceInfoDataUpdate(DeviceInfoEventArgs args);

        public abstract 
            
            void 
            

            StopFileOperation();

        public abstract
            LastErrorInfo
            
            GetLastErrorInfo(OperationType op);

        public abstract 
            
            bool 
            
            InitSFPhoneInfo();

        /// <summary>
        /// Appends to RootDir with a leading slash: a root of "/storage/emulated/0" gives
        /// "/storage/emulated/0/FromMac/". A root that already ends in "/" produces a double slash.
        /// </summary>
        public 

            string 
            
            FromMacDir { get => RootDir + "/FromMac/"; }
        
        public 

            string 
            
            FromWinDir { get => RootDir + "/FromWin/"; }

        /// <summary>
        /// For the example root above, this gives "/storage/emulated/0/download/Music/", a
        /// subfolder of DownloadDir.
        /// </summary>
        public 

            string 
            
            MusicDir { get => RootDir + "/download/Music/"; }

        public 

            string 
            
            CameraDir {
            get => RootDir + "/DCIM/Camera/";
        }

        public 

            string 
            
            DownloadDir {
            get => RootDir + "/download/";
        }
        public 

            string 
            
            DCIMDir {
            get => RootDir + "/DCIM/";
        }

        /// <summary>
        /// Unlike the other path properties, this one is built from SDCardDir, not RootDir. It
        /// therefore depends on the subclass's SDCardDir value, not on PhoneInfo.
        /// </summary>
        public 

            string 
            
            SDCardCameraDir {
            get => SDCardDir + "/DCIM/Camera/";
        }
        
        #region 请求手机数据
        public abstract 

            void 
            
            RequestPictureData();

        public abstract 

            bool 
            
            RequestPictureThumbnailData(List<int> mediaIds);
        /// <summary>
        /// 查询图片相册信息.
        /// </summary>
        /// <returns></returns>
        public abstract 

            List<SFImageAlbumInfo> 
            
            QueryPhotoAlbums();
        /// <summary>
        /// 查询相机图片.
        /// </summary>
        /// <returns></returns>
        public abstract 

            List<SFImageInfo> 
            
            QueryCameraPhotos();

        /// <summary>
        /// 查询所有的图片文件夹.
        /// </summary>
        /// <returns></returns>
        public abstract List<SFImageInfo> QueryPhotos();
        public abstract 

            Dictionary<int, byte[]> 
            
            QueryPhotoThumbnails(List<int> mediaIds);

        public abstract 

            void 
            
            RequestAudioData();

        public abstract 

            bool 
            
            RequestAudioThumbnailData(List<int> albumIds);
        /// <summary>
        /// 查询歌曲信息.
        /// </summary>
        /// <returns></returns>
        public abstract 

            List<SFSongInfo> 
            
            QuerySongs();
        /// <summary>
        /// 查询专辑信息.
        /// </summary>
        /// <returns></returns>
        public abstract 

            List<SFAlbumInfo> 
            
            QueryAlbums();
        /// <summary>
        /// 查询音乐文件夹信息.
        /// </summary>
        /// <returns></returns>
        public abstract

            List<SFFoldInfo>
            
            QueryFolds();

        public abstract 

            List<SFArtistInfo> 
            
            QueryArtistInfos();

        public abstract 

            List<SFArtistInfo>

            QueryGenreInfos();
        /// <summary>
        /// 查询音乐album封面.
        /// </summary>
        /// <param name="mediaIds"></param>
        /// <returns></returns>
        public abstract

            Dictionary<int, byte[]>
            
            QueryAudioThumbnails(List<int> mediaIds);

        public abstract 

            void 
            
            RequestVideoData();

        public abstract 

            bool 
            
            RequestVideoThumbnailData(List<int> mediaIds);
        /// <summary>
        /// 相册视频.
        /// </summary>
        /// <returns></returns>
        public abstract 

            List<SFVideoAlbumInfo> 
            
            QuerySFAlbumsVideos(bool isValvodexPhone = true);
        /// <summary>
        /// 相机视频.
        /// </summary>
        /// <returns></returns>
        public abstract 

            List<SFVideoInfo> 
            
            QueryCameraVideos();
        /// <summary>
        /// 所有视频.
        /// </summary>
        /// <returns></returns>
        public abstract

            List<SFVideoInfo>
            
            QueryVideos();


        public abstract 

            Dictionary<int, byte[]> 
            
            QueryVideoThumbnails(List<int> mediaIds);


        public abstract 

            void 
            
            SetCurFileOperationDeceision(UserDecision ud);

        public abstract 
            
            void 
            
            SetCanFileOverSizeDeceision(bool res);

        public abstract 

            void 
            
            RequestDownloadFileCount();

        public abstract 
            
            void 
            
            RequestFilesFileCount();

        public abstract 
            
            void 
            
            RequestAllFileCount();
        #endregion

        #region 操作手机文件
        /// <summary>
        /// With the defaults, no progress is reported through the parameter, and the token is
        /// CancellationToken.None, which can never be cancelled.
        /// </summary>
        public abstract 

            bool 
            
            CopyToDevice(SFModelType type, 
                         List<string> pcPath,
                         string devPath,
                         IProgress<ProgressArgs> progress = null,
                         CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Defaults: existing files are not overwritten wholesale, progress display is on, and the
        /// starting decision is UDSkip.
        /// </summary>
        public abstract 

            bool 
            
            CopyFromDevice(SFModelType type, 
                           List<BaseModel> devPath, 
                           string pcPath, 
                           bool overWriteAll = false, 
                           bool displayProgress = true,
                           UserDecision ud = UserDecision.UDSkip);

        public abstract 

            bool 
            
            RenameFileOnDevice(SFModelType type, 
                               string devPath, 
                               string newName);

        public abstract 

            bool 
            
            MkdirOnDevice(SFModelType type, 
                          string devPath, 
                          string dirName);

        public abstract 

            bool 
            
            DeleteFileOnDevice(SFModelType type, 
                               BaseModel baseModel);

        public abstract

            bool
            
            DeleteFilesOnDevice(SFModelType type,
                                BaseModel[] baseModels);


        public abstract 

            void 
            
            SendDeleteMediaCmd(List<int> mediaIds);


        /// <summary>
        /// 查询下载的文件(手机上)
        /// </summary>
        /// <returns></returns>
        public abstract 

            List<SFFileShowModel> 
            
            QueryDownloadFiles(SFFileShowModel f,
                               bool isSDCard = false);

        public abstract 

            List<SFFileShowModel> 
            
            QueryDownloadFiles_WithoutRegisterMonitor(SFFileShowModel f,
                                                      bool isSDCard = false);


        /// <summary>
        /// 查询文件缩略图.
        /// </summary>
        /// <param name="filenames"></param>
        /// <returns></returns>
        public abstract 

            Dictionary<string, byte[]> 
            
            QueryFileThumbnails(List<string> filenames,

                                bool isSDCard = false);

        /// <summary>
        /// 查询手机文件夹.
        /// </summary>
        /// <returns></returns>
        public abstract 

            List<SFFileShowModel> 
            
            QueryFiles(SFFileShowModel f, 
                       bool isSDCard = false);

        public abstract 

            List<SFFileShowModel> 
            
            QueryFiles_WithoutRegisterMonitor(SFFileShowModel f,
                                              bool isSDCard = false);

        public abstract 

            void 
            
            RequestFileThumbnailData(List<string> files,
                                     bool isSDCard = false);

        public abstract 

            void 
            
            RegisterWatchFolderChange(SFFileShowModel f,
                                      SFModelType modelType,
                                      bool isSDCard = false);
        #endregion

        #region 剪切板
        public abstract 

            List<SFClipboardShowModel> 
            
            QueryClipboards();

        public abstract 

            bool 
            
            PostClipboard(SFClipboardShowModel cb);

        public abstract 

            bool 
            
            ClearClipboards();

        public abstract 

            bool 
            
            DeleteClipboard(SFClipboardShowModel cb);
        #endregion

        #region UI需要
        /// <summary>
        /// 清空对应UI的数据缓存.
        /// </summary>
        public 

            virtual 

            void 
            
            ClearContent()
        {
            // Works on the static _instance, not this, so calling it on an instance that is not
            // current clears the singleton's handlers instead. It throws NullReferenceException if
            // neither Current nor the ConnectionType setter has run yet. DeviceInfoDataLoaded,
            // DeviceInfoDataUpdate, StartRequestData and FileSyncUpdate are deliberately left, so
            // connection handling survives a UI reset.
            _instance.PictureDataUpdate = null;
            _instance.PictureThumbnailDataUpdate = null;

            _instance.AudioDataUpdate = null;
            _instance.AudioThumbnailDataUpdate = null;

            _instance.VideoDataUpdate = null;
            _instance.VideoThumbnailDataUpdate = null;

            _instance.FileThumbnailDataUpdate = null;
            _instance.FolderDataUpdate = null;

            _instance.ClipboardDataUpdate = null;
        }

        /// <summary>
        /// Raises DeviceInfoDataLoaded first and then StartRequestData with the same args. There is
        /// no try/catch, so an exception in a loaded handler reaches the caller and
        /// StartRequestData is not raised.
        /// </summary>
        public void DSDeviceInfoDataLoaded(DeviceInfoEventArgs args = null)
        {
            Log.Message("======================DSDeviceInfoDataLoaded=================== ");
            DeviceInfoDataLoaded?.Invoke(this, args);
            StartRequestData?.Invoke(this, args);
            Log.Message("------------------------DSDeviceInfoDataLoaded--------------------- ");
        }

        public void DSDeviceInfoDataUpdate(DeviceInfoEventArgs args = null)
        {
            Log.Message(" ====================================DSDeviceInfoDataUpdate========================= ");
            // Exceptions thrown by handlers are logged and swallowed, so a failing subscriber
            // cannot break the caller.
            try
            {
                DeviceInfoDataUpdate?.Invoke(this, args);
            }
            catch (Exception ex)
            {
                Log.Message(" PictureDataUpdateEvent. Hanle and report. " + ex.ToString());
            }
            Log.Message(" -------------------------------------DSDeviceInfoDataUpdate------------------------------- ");
        }

        public void NotifyPictureDataUpdate(PictureDataEventArgs args)
        {
            try
            {
                // Only a non-null args triggers the count report. For example, with picture_number
                // 120, UpdateCountInfo receives (PIC, ENUM_REPORT_DATA_UPDATE_PIC, 120).
                if (args != null)
                {
                    Current.UpdateCountInfo?.Invoke(PhoneNavItemEnum.PIC,
                        ReportEvent.ENUM_REPORT_DATA_UPDATE_PIC,
                        Current.PhoneInfo.picture_number
                    );
                }

                // With no subscriber, the args are kept under UpdatePhoto instead of being lost;
                // null args are stored too, so the key's presence alone records a pending update.
                // If an entry already exists, AddCallback keeps the first one and these args are
                // dropped.
                if (PictureDataUpdate == null)
                {
                    AddCallback(CallBackType.UpdatePhoto, args);
                }
                else
                {
                    PictureDataUpdate(this, args);
                }

            }
            catch (Exception ex)
            {
                Log.Message(" PictureDataUpdateEvent. Hanle and report. " + ex.ToString());
            }

        }

        /// <summary>
        /// Unlike the data update, thumbnail updates are not cached, so with no subscriber the
        /// notification is lost.
        /// </summary>
        public void NotifyPictureThumbnailDataUpdate()
        {

            try
            {
                PictureThumbnailDataUpdate?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Log.Message(" PictureThumbnailDataUpdateEvent. Hanle and report. " + ex.ToString());
            }

        }



        /// <summary>
        /// Same pattern as the picture update: report the audio_number count when args is non-null,
        /// then raise the event or park the args under UpdateAudio.
        /// </summary>
        public void NotifyAudioDataUpdate(AudioDataEventArgs args = null)
        {
            Log.Message(" ====================================AudioDataUpdate========================= ");
            try
            {
                if (args != null)
                {
                    Current.UpdateCountInfo?.Invoke(PhoneNavItemEnum.AUDIO,
                        ReportEvent.ENUM_REPORT_DATA_UPDATE_SONG,
                        Current.PhoneInfo.audio_number
                    );
                }

                if (AudioDataUpdate == null)
                {
                    AddCallback(CallBackType.UpdateAudio, args);
                }
                else
                {
                    AudioDataUpdate(this, args);
                }
            }
            catch (Exception ex)
            {
                Log.Message(" AudioDataUpdateEvent. Hanle and report. " + ex.ToString());
            }
            Log.Message(" ------------------------AudioDataUpdate--------------------- ");
        }

        /// <summary>
        /// Thumbnail notifications carry no data, only EventArgs.Empty; subscribers have to fetch
        /// the thumbnails themselves.
        /// </summary>
        public void NotifyAudioThumbnailDataUpdate()
        {
            Log.Message(" ====================================AudioThumbnailDataUpdate========================= ");
            try
            {
                AudioThumbnailDataUpdate?.Invoke(this, EventArgs.Empty);

            }
            catch (Exception ex)
            {
                Log.Message(" AudioThumbnailDataUpdateEvent. Hanle and report. " + ex.ToString());
            }
            Log.Message(" -------------------------------AudioThumbnailDataUpdate------------------------------- ");
        }


        /// <summary>
        /// Mirrors the picture and audio paths with VIDEO, ENUM_REPORT_DATA_UPDATE_VIDEO,
        /// video_number and the UpdateVideo cache key.
        /// </summary>
        public void NotifyVideoDataUpdate(VideoDataEventArgs args = null)
        {
            Log.Message(" ====================================VideoDataUpdate========================= ");
            try
            {

                if (args != null)
                {
                    Current.UpdateCountInfo?.Invoke(PhoneNavItemEnum.VIDEO,
                        ReportEvent.ENUM_REPORT_DATA_UPDATE_VIDEO,
                        Current.PhoneInfo.video_number
                    );
                }


                if (VideoDataUpdate == null)
                {
                    AddCallback(CallBackType.UpdateVideo, args);
                }
                else
                {
                    VideoDataUpdate(this, args);
                }
            }
            catch (Exception ex)
            {
                Log.Message(" VideoDataUpdateEvent. Hanle and report. " + ex.ToString());
            }
            Log.Message(" -------------------------------VideoDataUpdate------------------------------- ");
        }



        /// <summary>
        /// Not cached, and handler exceptions are logged and swallowed, as for the other thumbnail
        /// notifications.
        /// </summary>
        public void NotifyVideoThumbnailDataUpdate()
        {

            Log.Message(" ====================================VideoThumbnailDataUpdate========================= ");
            try
            {
                VideoThumbnailDataUpdate?.Invoke(this, EventArgs.Empty);

            }
            catch (Exception ex)
            {
                Log.Message(" VideoThumbnailDataUpdateEvent. Hanle and report. " + ex.ToString());
            }
            Log.Message(" -------------------------------VideoThumbnailDataUpdate------------------------------- ");
        }


        /// <summary>
        /// There is no try/catch here or in NotifyFolderDataUpdate, so handler exceptions propagate
        /// to whoever calls the Notify method.
        /// </summary>
        public void NotifyFileThumbnailDataUpdate()
        {
            Log.Message(" ====================================FileThumbnailDataUpdate========================= ");
            FileThumbnailDataUpdate?.Invoke(this, EventArgs.Empty);
            Log.Message(" ------------------------FileThumbnailDataUpdate--------------------- ");
        }

        /// <summary>
        /// With no args given, subscribers receive null, not EventArgs.Empty.
        /// </summary>
        public void NotifyFolderDataUpdate(FileDataEventArgs args = null)
        {
            Log.Message(" ====================================FolderDataUpdate========================= ");
            FolderDataUpdate?.Invoke(this, args);
            Log.Message(" ------------------------FolderDataUpdate--------------------- ");
        }

        /// <summary>
        /// Handler exceptions are logged and swallowed. There is no count report and no caching
        /// when nobody subscribes.
        /// </summary>
        public void NotifyClipboardDataUpdate(ClipboardDataEventArgs args = null)
        {
            try
            {
                ClipboardDataUpdate?.Invoke(this, args);

            }
            catch (Exception ex)
            {
                Log.Message(" ClipboardDataUpdateEvent. Hanle and report. " + ex.ToString());
            }
        }

        /// <summary>
        /// The args parameter has no default, unlike the other Notify methods, so callers must pass
        /// it explicitly, though null is accepted.
        /// </summary>
        public void NotifyFileSyncChange(FileSyncDataEventArgs args)
        {
            Log.Message(" ====================================FileSyncUpdateEvent========================= ");
            try
            {
                FileSyncUpdate?.Invoke(this, args);

            }
            catch (Exception ex)
            {
                Log.Message(" FileSyncUpdateEvent. Hanle and report. " + ex.ToString());
            }
            Log.Message(" -------------------------FileSyncUpdateEvent------------------------------- ");
        }

        /// <summary>
        /// Holds at most one pending args object per CallBackType for this instance. It survives
        /// ClearEvents and ClearContent but not the instance swap done by ConnectionType.
        /// </summary>
        private readonly ConcurrentDictionary<CallBackType, object> _callBackCache;
        private IProgress<ProgressArgs> _curFileDownloadProgress;
        private IProgress<ProgressArgs> _curFileUploadProgress;
        private IProgress<ProgressArgs> _curMusicDownloadProgress;
        private IProgress<ProgressArgs> _curDeleteProgress;

        /// <summary>
        /// The first value stored for a type wins. If the type is already present, nothing changes
        /// and these args are discarded, so repeated updates without a subscriber keep only the
        /// earliest.
        /// </summary>
        public 

            void 
            
            AddCallback(CallBackType type, 
                        object args)
        {
            if (!_callBackCache.ContainsKey(type))
            {
                _callBackCache.TryAdd(type, args);
            }
        }

        /// <summary>
        /// Reports only whether an entry exists; because null args are cached as well, presence,
        /// not the stored value, marks a pending update.
        /// </summary>
        public 

            bool 
            
            IsContainsCallback(CallBackType type)
        {
            return _callBackCache.ContainsKey(type);
        }

        /// <summary>
        /// Removes the entry and discards its value; for a type that is absent this does nothing,
        /// so calling it twice is harmless.
        /// </summary>
        public 
            
            void 
            
            RemoveCallback(CallBackType type)
        {
            if (_callBackCache.ContainsKey(type))
            {
                object removed = null;
                _callBackCache.TryRemove(type, out removed);
            }
        }


        #endregion
    }
}
