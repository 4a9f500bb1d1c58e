/*
 * Keeps the phone-side state for one connected client and turns it into display models. The Set*
 * methods store each response received from the device, update counters on the shared SFPhoneInfo
 * and raise notifications on the remote client held in _curContext. The Query* methods then build
 * album, artist, genre, folder, camera and flat lists from the stored audio, video and photo
 * responses. They also read thumbnail bytes cached by SetThumbnailInfo. Every path property
 * appends a suffix to RootDir, which is read from PhoneInfo.sdcard_root, so SetDeviceInfo (or a
 * PhoneInfo assignment) has to run before paths are meaningful. CurContext must be assigned before
 * any method that notifies or lists files, because those dereference _curContext.
 */
using IxdaLia.Communicator.Model.ModelConvertors;
using IxdaLia.Core;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Core.Model.File;
using IxdaLia.Core.Model.Image;
using IxdaLia.Core.Model.Video;
using IxdaLia.DataContract;
using IxdaLia.Infrastructure;
using ixdezo;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using WcfIxdaLiaDataContract = IxdaLia.DataContract.WcfIxdaLiaDataContract;
namespace IxdaLia.Communicator.Common
{
    /// <summary>
    /// Each library response is cached as one object, and a later Set* call replaces it rather than
    /// merging into it. The Path-keyed VideoInfo and PhotoInfo dictionaries are the only
    /// collections patched incrementally, through the Update*LibaryInfo methods.
    /// </summary>
    public sealed class SFDataManager
    {
        #region inner varch

        /// <summary>
        /// Set from ExternalStoragePath in SetDeviceInfo. A null or empty value means HasSDCard is
        /// false, and every SD-card branch in this class is then skipped.
        /// </summary>
        private string _sdCardDir;

        private string _apkVersion;

        private string _minAppVersion;

        /// <summary>
        /// When this is greater than zero, CheckApkAppMinVersion uses it instead of the
        /// _minAppVersion string.
        /// </summary>
        private long _minAppVersionCode;

        private SFPhoneInfo _sfPhoneInfo;
       
        private ulong _hostTimestamp;

        private ulong _clientTimestamp;

        /// <summary>
        /// Internal-storage file count used by SetFileCountInfo. It starts at 0, becomes -1 after a
        /// root count arrives while there is no SD card, and otherwise holds the last root count.
        /// </summary>
        private int _totalFilesCount;

        /// <summary>
        /// SD-card file count. It starts at 0, so a root count that arrives first is summed with 0
        /// until the SD count is stored.
        /// </summary>
        private int _totalSDCardFilesCount;

        private SSPGetAudioLibraryResponse _audioData;

        private SSPGetVideoLibraryResponse _videoData;

        private SSPGetClipboardResponse _clipboardData;

        private SSPGetPhotoLibraryResponse _photoData;

        private SSPGetDirFilesResponse _fileData;

        private SSPFileExistResponse _fileExistResponse;

        private SSPUpdateFileResponse _fileUpdateResponse;

        private SSPCreateFolderResponse _createFolderResponse;

        private SSPDeleteFileResponse _deleteFileResponse;

        private SSPRenameFileResponse _renameFileResponse;

        private SSPGetClipboardResponse _getClipboardResponse;

        private SSPPostClipboardResponse _postClipboardResponse;

        private SSPDeleteClipboardResponse _deleteClipboardResponse;

        private SSPClearClipboardResponse _clearClipboardResponse;

        private SSPPhotoSyncResponse _photoSyncResponse;

        private SSPSyncMonitorResponse _syncMonitorResponse;

        /// <summary>
        /// Keyed by photo Path. It stays null until SetPhotoLibraryInfo rebuilds it or the
        /// PhotoInfo setter assigns it, and UpdatePhotoLibaryInfo patches it in place.
        /// </summary>
        private ConcurrentDictionary<string, SFImageInfo> _photoInfo;

        /// <summary>
        /// Keyed by video Path. It stays null until SetVideoInfo rebuilds it or the VideoInfo
        /// setter assigns it, and UpdateVideoLibaryInfo patches it in place.
        /// </summary>
        private ConcurrentDictionary<string, SFVideoInfo> _videoInfo;

        /// <summary>
        /// Created once in the constructor and exposed only through the read-only AddedVideos
        /// property. Callers change the list itself, never the reference.
        /// </summary>
        private List<string> addedVideos;

        /// <summary>
        /// Keyed by image MediaId. SetThumbnailInfo overwrites existing entries here, whereas the
        /// audio and video caches keep the first bytes they received.
        /// </summary>
        private Dictionary<ulong, byte[]> _photoThumbnailData;

        /// <summary>
        /// Written only through the CurContext setter. Its CurRemoteClient receives every
        /// notification, and its CurOperater performs the directory listings.
        /// </summary>
        private SFClientContext _curContext;

        #endregion

        #region public varch

        /// <summary>
        /// Keyed by the Path carried in the thumbnail response. QueryFileThumbnails looks entries
        /// up with GetFullPath, so the two path forms must match for a hit.
        /// </summary>
        public Dictionary<string, byte[]> FileThumbnailData;

        /// <summary>
        /// Keyed by audio AlbumId, so a thumbnail belongs to an album, not to a song.
        /// QueryAudioThumbnails reads it.
        /// </summary>
        public Dictionary<ulong, byte[]> AudioThumbnailData;

        /// <summary>
        /// Keyed by video MediaId. QueryVideoThumbnails reads it.
        /// </summary>
        public Dictionary<ulong, byte[]> VideoThumbnailData;

        #endregion

        #region construct

        /// <summary>
        /// Creates every cache except PhotoInfo and VideoInfo, which stay null until the matching
        /// library response arrives. PhotoThumbnailData is assigned through its property, which
        /// sets _photoThumbnailData.
        /// </summary>
        public SFDataManager() {
            addedVideos = new List<string>();
            FileThumbnailData = new Dictionary<string, byte[]>();
            AudioThumbnailData = new Dictionary<ulong, byte[]>();
            VideoThumbnailData = new Dictionary<ulong, byte[]>();
            _sfPhoneInfo = new SFPhoneInfo();
            PhotoThumbnailData = new Dictionary<ulong, byte[]>();
        }

        #endregion

        #region common path

        /// <summary>
        /// Each of these paths concatenates RootDir with a suffix that has no leading separator, so
        /// RootDir must end in '/'. For example, RootDir "/sdcard/" gives "/sdcard/ValvodexReader/"
        /// here, while "/sdcard" would give "/sdcardValvodexReader/".
        /// </summary>
        public string ValvodexReaderDir
        {
            get { return RootDir + "ValvodexReader/"; }
        }

        public string QuickCaptureDir
        {
            get { return RootDir + "快速启动/"; }
        }

        /// <summary>
        /// A dot-prefixed subfolder nested under the same folder that ValvodexReaderDir returns.
        /// </summary>
        public string NewsReaderDir
        {
            get { return RootDir + "ValvodexReader/.news/"; }
        }

        public string WeiXinDir
        {
            get { return RootDir + "ValvodexReader/.msg/weixin/"; }
        }

        public string NotesDir
        {
            get { return RootDir + "ValvodexNotes/"; }
        }

        public string WeiboDir
        {
            get { return RootDir + "ValvodexReader/.msg/weibo/"; }
        }

        public string ScreenshotsDir
        {
            get { return RootDir + "Pictures/Screenshots/"; }
        }

        public string FromMacDir
        {
            get { return RootDir + "FromMac/"; }
        }

        public string FromWinDir
        {
            get { return RootDir + "FromWin/"; }
        }

        public string MusicDir
        {
            get { return RootDir + "Music/"; }
        }

        /// <summary>
        /// Keeps its trailing '/', because QueryCameraVideos, QuerySFAlbumsVideos and
        /// QueryCameraPhotos compare it case-insensitively against album paths and directory names
        /// built with that slash.
        /// </summary>
        public string CameraDir
        {
            get { return RootDir + "DCIM/Camera/"; }
        }

        public string DownloadDir
        {
            get { return RootDir + "Download/"; }
        }

        public string DCIMDir
        {
            get { return RootDir + "DCIM/"; }
        }

        /// <summary>
        /// Read live from PhoneInfo, so assigning a new PhoneInfo or running SetDeviceInfo changes
        /// every derived path at once. While it is null, string concatenation yields just the
        /// suffix, for example "Music/".
        /// </summary>
        public string RootDir
        {
            get { return _sfPhoneInfo.sdcard_root; }
        }

        #endregion

        #region sdcard path

        /// <summary>
        /// Depends only on SDCardDir being non-empty. It does not look at any SD size or count.
        /// </summary>
        public bool HasSDCard
        {
            get { return !string.IsNullOrEmpty(SDCardDir); }
        }

        /// <summary>
        /// Guarded by HasSDCard in every comparison in this class. With no SD card, the
        /// concatenation would give the bare suffix "DCIM/Camera/".
        /// </summary>
        public string SDCardCameraDir
        {
            get { return SDCardDir + "DCIM/Camera/"; }
        }

        public string SDCardDir
        {
            get { return _sdCardDir; }
            set { _sdCardDir = value; }
        }

        #endregion


        #region md

        public string ApkVersion
        {
            get { return _apkVersion; }
            set { _apkVersion = value; }
        }

        public string MinAppVersion
        {
            get { return _minAppVersion; }
            set { _minAppVersion = value; }
        }

        /// <summary>
        /// A value of zero or less means "not reported", and CheckApkAppMinVersion then falls back
        /// to the MinAppVersion string.
        /// </summary>
        public long MinAppVersionCode
        {
            get { return _minAppVersionCode; }
            set { _minAppVersionCode = value; }
        }

        public ulong HostTimestamp
        {
            get { return _hostTimestamp; }
            set { _hostTimestamp = value; }
        }

        public ulong ClientTimestamp
        {
            get { return _clientTimestamp; }
            set { _clientTimestamp = value; }
        }

        /// <summary>
        /// Can be -1. See SetFileCountInfo for when, and why the SD-card branch skips summing in
        /// that case.
        /// </summary>
        public int TotalFilesCount
        {
            get { return _totalFilesCount; }
            set { _totalFilesCount = value; }
        }

        public int TotalSDCardFilesCount
        {
            get { return _totalSDCardFilesCount; }
            set { _totalSDCardFilesCount = value; }
        }

        #endregion

        /// <summary>
        /// Replacing this object redirects RootDir and every path built on it. It also means
        /// SetDeviceInfo writes into the new instance.
        /// </summary>
        public SFPhoneInfo PhoneInfo
        {
            get { return _sfPhoneInfo; }
            set { _sfPhoneInfo = value; }
        }

        public SSPGetAudioLibraryResponse AudioData
        {
            get { return _audioData; }
            set { _audioData = value; }
        }

        public SSPGetVideoLibraryResponse VideoData
        {
            get { return _videoData; }
            set { _videoData = value; }
        }

        public SSPGetClipboardResponse ClipboardData
        {
            get { return _clipboardData; }
            set { _clipboardData = value; }
        }

        public SSPGetPhotoLibraryResponse PhotoData
        {
            get { return _photoData; }
            set { _photoData = value; }
        }

        public SSPGetDirFilesResponse FileData
        {
            get { return _fileData; }
            set { _fileData = value; }
        }

        public SSPFileExistResponse FileExistResponse
        {
            get { return _fileExistResponse; }
            set { _fileExistResponse = value; }
        }

        public SSPUpdateFileResponse FileUpdateResponse
        {
            get { return _fileUpdateResponse; }
            set { _fileUpdateResponse = value; }
        }

        public SSPCreateFolderResponse CreateFolderResponse
        {
            get { return _createFolderResponse; }
            set { _createFolderResponse = value; }
        }

        public SSPDeleteFileResponse DeleteFileResponse
        {
            get { return _deleteFileResponse; }
            set { _deleteFileResponse = value; }
        }

        public SSPRenameFileResponse RenameFileResponse
        {
            get { return _renameFileResponse; }
            set { _renameFileResponse = value; }
        }

        public SSPGetClipboardResponse GetClipboardResponse
        {
            get { return _getClipboardResponse; }
            set { _getClipboardResponse = value; }
        }

        public SSPPostClipboardResponse PostClipboardResponse
        {
            get { return _postClipboardResponse; }
            set { _postClipboardResponse = value; }
        }

        public SSPDeleteClipboardResponse DeleteClipboardResponse
        {
            get { return _deleteClipboardResponse; }
            set { _deleteClipboardResponse = value; }
        }

        public SSPClearClipboardResponse ClearClipboardResponse
        {
            get { return _clearClipboardResponse; }
            set { _clearClipboardResponse = value; }
        }

        public SSPPhotoSyncResponse PhotoSyncResponse
        {
            get { return _photoSyncResponse; }
            set { _photoSyncResponse = value; }
        }

        public SSPSyncMonitorResponse SyncMonitorResponse
        {
            get { return _syncMonitorResponse; }
            set { _syncMonitorResponse = value; }
        }

        public ConcurrentDictionary<string, SFImageInfo> PhotoInfo
        {
            get { return _photoInfo; }
            set { _photoInfo = value; }
        }

        public ConcurrentDictionary<string, SFVideoInfo> VideoInfo
        {
            get { return _videoInfo; }
            set { _videoInfo = value; }
        }

        public Dictionary<ulong, byte[]> PhotoThumbnailData
        {
            get { return _photoThumbnailData; }
            set { _photoThumbnailData = value; }
        }

        public List<string> AddedVideos
        {
            get { return addedVideos; }
        }

        /// <summary>
        /// Write-only. It must be set before SetDeviceInfo, the other notifying Set* methods, the
        /// file queries and CheckApkAppMinVersion, since all of them dereference _curContext.
        /// </summary>
        internal SFClientContext CurContext
        {
            set
            {
                _curContext = value;
            }
        }


        /// <summary>
        /// Only stores the response for later readers. It raises no notification, unlike the
        /// library Set* methods.
        /// </summary>
        public void SetMonitorResponse(SSPSyncMonitorResponse r)
        {
            SyncMonitorResponse = r;
        }

        public void SetPhotoSyncInfo(SSPPhotoSyncResponse r)
        {
            PhotoSyncResponse = r;
        }

        /// <summary>
        /// Copies version, timestamp and storage data from the device-info response into this
        /// object and into _sfPhoneInfo. It normalises the colour, decides the device flag and
        /// starts a background image-URL lookup. It raises the client-ready notifications only if
        /// the version check passes. RootDir becomes valid here, because it is read from
        /// sdcard_root, which is assigned below.
        /// </summary>
        public void SetDeviceInfo(SSPGetDeviceInfoResponse r)
        {
            //apk 版本信息
            SDCardDir = r.ExternalStoragePath;
            ApkVersion = r.ApkVersion;
            MinAppVersion = r.ClientMinHostVersion;
            MinAppVersionCode = r.ClientMinHostVersionCode;
            HostTimestamp = r.HostTimestamp;
            ClientTimestamp = r.ClientTimestamp;

            //设备信息
            _sfPhoneInfo.screen_locked = r.PhoneLocked ? 1 : 0 ;
            _sfPhoneInfo.device_name = r.PhoneName;
            _sfPhoneInfo.sdcard_root = r.RootPath;
            _sfPhoneInfo.battery_level = (int)r.BatteryPercentage;

            _sfPhoneInfo.TotalSpace = Utils.FormatDiskSize(r.DiskSize);
            // Free space is total minus used. For example, DiskSize 64000 and UsedDiskSize 40000
            // store 24000 raw in FreeSpaceB and the formatted form of 24000 in FreeSpace.
            _sfPhoneInfo.FreeSpace = Utils.FormatDiskSize(r.DiskSize - r.UsedDiskSize);
            _sfPhoneInfo.FreeSpaceB = (r.DiskSize - r.UsedDiskSize);

            _sfPhoneInfo.PhoneId = r.PhoneId;
            Log.Message("GetSmartMedia PhoneId:" + r.PhoneId);

            //外部存储
            if (!string.IsNullOrEmpty(r.ExternalStoragePath))
            {
                _sfPhoneInfo.SDCard_TotalSpace = Utils.FormatDiskSize(r.ExtDiskSize);
                _sfPhoneInfo.SDCard_FreeSpace = Utils.FormatDiskSize(r.ExtDiskSize - r.ExtUsedDiskSize);
            }
            else
            {
                _sfPhoneInfo.SDCard_TotalSpace = "";
                _sfPhoneInfo.SDCard_FreeSpace = "";
            }

            //ProductType ,ProductName must be convert first before using convert them to ProductImagePath
            _sfPhoneInfo.ProductType = SFGerneralInfo.GetDeviceProductType(r.PhoneModel);
            _sfPhoneInfo.ProductName = SFGerneralInfo.GetValvodexProductName(_sfPhoneInfo.ProductType);
            _sfPhoneInfo.Color = SFGerneralInfo.GetDeviceColorType(r.PhoneColor);
            // For the PKG10 and PKG11 product types, any colour other than black is replaced by
            // white, so those types only ever end up black or white.
            if (_sfPhoneInfo.ProductType == WcfIxdaLiaDataContract.SFDeviceProductType.PKG10 || _sfPhoneInfo.ProductType == WcfIxdaLiaDataContract.SFDeviceProductType.PKG11)
            {
                if (_sfPhoneInfo.Color != WcfIxdaLiaDataContract.SFDeviceColorType.SFDeviceColorTypeBlack)
                {
                    _sfPhoneInfo.Color = WcfIxdaLiaDataContract.SFDeviceColorType.SFDeviceColorTypeWhite;
                }
            }

            // SerialNumber, VenderID and ProductID come from the current remote client rather than
            // from the response, which is another reason _curContext must already be set.
            _sfPhoneInfo.SerialNumber = _curContext.CurRemoteClient.DeviceSerialNumber;
            // ConnectionType is not set in this method, so it must already be set on _sfPhoneInfo.
            // Over USB the flag comes from the remote client. Otherwise it is true when the
            // manufacturer equals "valvodex" ignoring case, or when any ValvodexVersion is
            // reported.
            if (_sfPhoneInfo.ConnectionType == WcfIxdaLiaDataContract.ConnectionTypeEnum.ADB)
            {
                _sfPhoneInfo.IsValvodexDevice_Serialized = _curContext.CurRemoteClient.IsValvodex;
            }
            else
            {
                _sfPhoneInfo.IsValvodexDevice_Serialized = r.ProductManufacturer.EqualsIgnoreCase("valvodex") || !string.IsNullOrEmpty(r.ValvodexVersion);
            }

            _sfPhoneInfo.ValvodexOSVersion = r.ValvodexVersion;
            _sfPhoneInfo.ProductBrand = r.ProductBrand;
            _sfPhoneInfo.ProductManufacturer = r.ProductManufacturer;
            Log.Message("ProductBrand=" + r.ProductBrand);
            Log.Message("SmartVersion=" + r.ValvodexVersion);
            
            _sfPhoneInfo.VenderID = _curContext.CurRemoteClient.VenderID;
            _sfPhoneInfo.ProductID = _curContext.CurRemoteClient.ProductID;

            // The image URL is resolved on the thread pool and SetDeviceInfo does not wait for it.
            // NotifyClientReady below can therefore fire before HttpPhoneImagePath is set, and
            // NotifyDeviceInfoChanged announces the URL once it has been resolved.
            Task.Run(delegate()
            {
                _sfPhoneInfo.HttpPhoneImagePath = SFGerneralInfo.GetPhoneImageUrl(this, r.PhoneModel, r.PhoneColor);
                _curContext.CurRemoteClient.NotifyDeviceInfoChanged(null);
            });
            
            // Each storage category passes its size together with its Has* flag, so the formatter
            // can tell a missing value apart from a real zero.
            _sfPhoneInfo.Audio_Space = Utils.FomatStoreSize(r.AudioSize, r.HasAudioSize);
            _sfPhoneInfo.Pic_Video_Space = Utils.FomatStoreSize(r.PicVideoSize, r.HasPicVideoSize);
            _sfPhoneInfo.Download_Space = Utils.FomatStoreSize(r.DownloadSize, r.HasDownloadSize);
            _sfPhoneInfo.Other_Space = Utils.FomatStoreSize(r.OtherSize, r.HasOtherSize);
            _sfPhoneInfo.App_Space = Utils.FomatStoreSize(r.AppSize, r.HasAppSize);
            _sfPhoneInfo.Cache_Space = Utils.FomatStoreSize(r.CacheSize, r.HasCacheSize);

            // Both ready notifications depend on the version check. When it fails,
            // CheckApkAppMinVersion has in most cases already set an error code and closed the
            // client.
            if (CheckApkAppMinVersion())
            {
                _curContext.CurRemoteClient.NotifyClientReady();

                _curContext.CurRemoteClient.NotifyDeviceInfoDataLoaded();
            }
        }

        /// <summary>
        /// Replaces the whole audio response; nothing is merged. ReloadAll tells listeners to
        /// rebuild, and every audio query reads AudioData afresh, so they see the new data on their
        /// next call.
        /// </summary>
        public void SetAudioInfo(SSPGetAudioLibraryResponse r)
        {
            _sfPhoneInfo.audio_number = r.AudioCount;
            AudioData = r;

            AudioDataEventArgs args = new AudioDataEventArgs();
            args.ReloadAll = true;
            args.AudioCount = r.AudioCount;
            _curContext.CurRemoteClient.NotifyAudioDataUpdate(args);
        }

        /// <summary>
        /// Rebuilds VideoInfo from scratch out of VideoList, so entries added earlier through
        /// UpdateVideoLibaryInfo are discarded. video_number takes the count reported in the
        /// response, not the dictionary size.
        /// </summary>
        public void SetVideoInfo(SSPGetVideoLibraryResponse r)
        {
            _sfPhoneInfo.video_number = r.VideoCount;
            VideoData = r;

            VideoInfo = new ConcurrentDictionary<string, SFVideoInfo>();
            if (VideoData != null)
            {
                foreach (var video in VideoData.VideoList)
                {
                    SFVideoInfo videoInfo = SFGerneralInfo.SSPVideoFile_SFVideoInfo(video, RootDir);
                    // When two videos share a path, the first one in VideoList is kept and later
                    // duplicates are ignored.
                    if (!VideoInfo.ContainsKey(videoInfo.Path))
                    {
                        VideoInfo.TryAdd(videoInfo.Path, videoInfo);
                    }
                }
            }

            VideoDataEventArgs args = new VideoDataEventArgs();
            args.ReloadAll = true;
            args.VideoCount = r.VideoCount;
            _curContext.CurRemoteClient.NotifyVideoDataUpdate(args);
        }

        /// <summary>
        /// just for watcher update 
        /// </summary>
        public void UpdateVideoLibaryInfo(VideoDataEventArgs args)
        {
            foreach (var info in args.Added)
            {
                if (!VideoInfo.ContainsKey(info.Path))
                {
                    VideoInfo.TryAdd(info.Path, info);
                }
            }

            foreach (var info in args.Deleted)
            {
                if (VideoInfo.ContainsKey(info.Path))
                {
                    SFVideoInfo videoInfo = null;
                    VideoInfo.TryRemove(info.Path, out videoInfo);
                }
            }

            PhoneInfo.video_number = VideoInfo.Count;
        }

        /// <summary>
        /// Matches r.Dir.Path with plain ordinal equality against DownloadDir, RootDir and
        /// SDCardDir. A path that differs in case or trailing slash updates nothing, and a path
        /// equal to more than one of them runs each matching branch.
        /// </summary>
        public void SetFileCountInfo(SSPGetFileCountResponse r)
        {
            if (r.Dir.Path == DownloadDir)
            {
                _sfPhoneInfo.download_number = (int)r.Count;
                _curContext.CurRemoteClient.NotifyUpdateCount(IxdaLia.DataContract.WcfIxdaLiaDataContract.UpdateCountType.Download, _sfPhoneInfo.download_number);
            }

            if (r.Dir.Path == RootDir)
            {
                // Without an SD card, TotalFilesCount stays -1 and file_num is the root count
                // alone. With an SD card, the root count is stored and summed with the SD count.
                // For example, root 1200 arriving before any SD count gives 1200 + 0 = 1200, and a
                // later SD count of 300 then gives 1500.
                TotalFilesCount = -1;
                Log.Message("GetSmartMedia get internal storage count:" + (int)r.Count);
                if (!HasSDCard)
                {
                    _sfPhoneInfo.file_num = (int)r.Count;
                }
                else
                {
                    TotalFilesCount = (int)r.Count;
                    if (TotalSDCardFilesCount >= 0)
                    {
                        int sum = TotalFilesCount + TotalSDCardFilesCount;
                        _sfPhoneInfo.file_num = sum;
                        Log.Message("GetSmartMedia total storage count:" + sum);
                    }
                }
                // AllFile is sent even when file_num was not changed in this call, so listeners
                // receive whatever value is currently stored.
                _curContext.CurRemoteClient.NotifyUpdateCount(IxdaLia.DataContract.WcfIxdaLiaDataContract.UpdateCountType.AllFile, _sfPhoneInfo.file_num);
            }
            if (r.Dir.Path == SDCardDir)
            {
                // The -1 is overwritten immediately, so after this branch TotalSDCardFilesCount
                // always holds the reported count.
                TotalSDCardFilesCount = -1;
                TotalSDCardFilesCount = (int)r.Count;
                Log.Message("GetSmartMedia get SD card count:" + TotalSDCardFilesCount);
                // TotalFilesCount is -1 only when the last root count arrived without an SD card.
                // In that case file_num is left unchanged here.
                if(TotalFilesCount >= 0)
                {
                    int sum = TotalFilesCount + TotalSDCardFilesCount;
                    _sfPhoneInfo.file_num = sum;
                    Log.Message("GetSmartMedia total storage count:" + sum);
                }
                _curContext.CurRemoteClient.NotifyUpdateCount(IxdaLia.DataContract.WcfIxdaLiaDataContract.UpdateCountType.AllFile, _sfPhoneInfo.file_num);
            }
        }

        /// <summary>
        /// Stores the response and mirrors ClipboardCount into clipboard_num before the ClipBoard
        /// count notification is sent.
        /// </summary>
        public void SetClipboardInfo(SSPGetClipboardResponse r)
        {
            ClipboardData = r;

            _sfPhoneInfo.clipboard_num = r.ClipboardCount;
            _curContext.CurRemoteClient.NotifyUpdateCount(IxdaLia.DataContract.WcfIxdaLiaDataContract.UpdateCountType.ClipBoard, _sfPhoneInfo.clipboard_num);
        }

        /// <summary>
        /// Works like SetVideoInfo. It rebuilds PhotoInfo from ImageList, keeping the first entry
        /// for a duplicated path, and sets picture_number from the reported ImageCount. The
        /// full-reload notification is raised from inside the non-null branch.
        /// </summary>
        public void SetPhotoLibraryInfo(SSPGetPhotoLibraryResponse r)
        {
            _sfPhoneInfo.picture_number = r.ImageCount;
            PhotoData = r;

            PhotoInfo = new ConcurrentDictionary<string, SFImageInfo>();
            if (PhotoData != null)
            {
                foreach (var photo in PhotoData.ImageList)
                {
                    SFImageInfo photoInfo = SFGerneralInfo.SSPImageFile_SFImageInfo(photo, RootDir);
                    if (!PhotoInfo.ContainsKey(photoInfo.Path))
                    {
                        PhotoInfo.TryAdd(photoInfo.Path, photoInfo);
                    }
                }

                PictureDataEventArgs args = new PictureDataEventArgs();
                args.ReloadAll = true;
                args.PictureCount = r.ImageCount;
                _curContext.CurRemoteClient.NotifyPictureDataUpdate(args);
            }
        }

        /// <summary>
        /// just for watcher update
        /// </summary>
        public void UpdatePhotoLibaryInfo(PictureDataEventArgs args)
        {
            foreach (var info in args.Added)
            {
                if (!PhotoInfo.ContainsKey(info.Path))
                {
                    PhotoInfo.TryAdd(info.Path, info);
                }
            }

            foreach (var info in args.Deleted)
            {
                if (PhotoInfo.ContainsKey(info.Path))
                {
                    SFImageInfo imageInfo = null;
                    PhotoInfo.TryRemove(info.Path, out imageInfo);
                }
            }

            PhoneInfo.picture_number = PhotoInfo.Count;
        }

        /// <summary>
        /// Merges thumbnails into the cache selected by mediaType and then raises that cache's
        /// update notification. A mediaType outside the four handled cases stores nothing and
        /// notifies no one.
        /// </summary>
        public void SetThumbnailInfo(WcfIxdaLiaDataContract.GetThumbnailRequestType mediaType, SSPGetThumbnailResponse r)
        {
            switch (mediaType)
            {
                case WcfIxdaLiaDataContract.GetThumbnailRequestType.PhotoThumbnail:
                    {
                        foreach (var image in r.ImageList)
                        {
                            // Photo thumbnails are refreshed: a second response for the same
                            // MediaId replaces the stored bytes.
                            if (!PhotoThumbnailData.ContainsKey(image.MediaId))
                            {
                                PhotoThumbnailData.Add(image.MediaId, image.Thumbnail.ToArray());
                            }
                            else
                            {
                                PhotoThumbnailData[image.MediaId] = image.Thumbnail.ToArray();
                            }
                        }
                        _curContext.CurRemoteClient.NotifyPictureThumbnailDataUpdate();
                        break;
                    }
                case WcfIxdaLiaDataContract.GetThumbnailRequestType.AudioAlbumThumbnail:
                    {
                        foreach (var audio in r.AudioAlbumList)
                        {
                            // Audio thumbnails are keyed by album, and the first bytes received
                            // for an album are kept. Later responses for the same AlbumId are
                            // ignored.
                            if (!AudioThumbnailData.ContainsKey(audio.AlbumId))
                            {
                                AudioThumbnailData.Add(audio.AlbumId, audio.Thumbnail.ToArray());
                            }
                        }
                        _curContext.CurRemoteClient.NotifyAudioThumbnailDataUpdate();
                        break;
                    }
                case WcfIxdaLiaDataContract.GetThumbnailRequestType.VideoThumbnail:
                    {
                        foreach (var video in r.VideoList)
                        {
                            // Video thumbnails also keep the first bytes received per MediaId, so
                            // a changed video thumbnail is not picked up here.
                            if (!VideoThumbnailData.ContainsKey(video.MediaId))
                            {
                                VideoThumbnailData.Add(video.MediaId, video.Thumbnail.ToArray());
                            }
                        }
                        _curContext.CurRemoteClient.NotifyVideoThumbnailDataUpdate();
                        break;
                    }
                case WcfIxdaLiaDataContract.GetThumbnailRequestType.FileThumbnail:
                    {
                        foreach (var image in r.ImageList)
                        {
                            // Images and videos share one path-keyed cache. Empty thumbnails are
                            // skipped, so a later response can still supply bytes for that path.
                            // If an image and a video report the same path, the image wins because
                            // images are processed first.
                            if (!FileThumbnailData.ContainsKey(image.Path) && image.Thumbnail.Length > 0)
                            {
                                FileThumbnailData.Add(image.Path, image.Thumbnail.ToArray());
                            }
                        }
                        foreach (var video in r.VideoList)
                        {
                            if (!FileThumbnailData.ContainsKey(video.Path) && video.Thumbnail.Length > 0)
                            {
                                FileThumbnailData.Add(video.Path, video.Thumbnail.ToArray());
                            }
                        }
                        _curContext.CurRemoteClient.NotifyFileThumbnailDataUpdate();
                        break;
                    }

            }
        }

        /// <summary>
        /// Only stores the listing. No notification is raised and no thumbnail or count is updated.
        /// </summary>
        public void SetFileDirDataInfo(SSPGetDirFilesResponse r)
        {
            FileData = r;
        }

        public void SetFileExistResponseInfo(SSPFileExistResponse r)
        {
            FileExistResponse = r;
        }

        public void SetFilePropertyUpdateResopnse(SSPUpdateFileResponse r)
        {
            FileUpdateResponse = r;
        }

        public void SetCreateFolderResponse(SSPCreateFolderResponse r)
        {
            CreateFolderResponse = r;
        }

        public void SetDeleteFileResponse(SSPDeleteFileResponse r)
        {
            DeleteFileResponse = r;
        }

        /// <summary>
        /// 获取文件原始地址
        /// </summary>
        public string GetFullPath(bool isSDCard, string relativePath)
        {
            return FilePathHelper.CombinePath(isSDCard ? SDCardDir : RootDir, relativePath, '/');
        }

        /// <summary>
        /// For each video album whose path equals CameraDir (or SDCardCameraDir when an SD card is
        /// present), this collects the VideoInfo entries carrying that album's id, so VideoInfo
        /// must be populated whenever VideoData is. The result is sorted newest first by
        /// ModifiedDate.
        /// </summary>
        public List<SFVideoInfo> QueryCameraVideos()
        {
            List<SFVideoInfo> cameraVideoList = new List<SFVideoInfo>();
            if (VideoData != null)
            {
                foreach (var album in VideoData.AlbumList)
                {
                    if ((album.AlbumPath.EqualsIgnoreCase(CameraDir)) ||
                        (HasSDCard && album.AlbumPath.EqualsIgnoreCase(SDCardCameraDir)))
                    {
                        foreach (var video in VideoInfo.Values)
                        {
                            // AlbumID is cast to ulong to compare with the response's AlbumId. A
                            // video shows up once for each matching camera album that carries its
                            // id.
                            if (album.AlbumId == (ulong)video.AlbumID)
                            {
                                cameraVideoList.Add(video);
                            }
                        }
                    }
                }
            }

            cameraVideoList = cameraVideoList.OrderByDescending(p => Convert.ToDateTime(p.ModifiedDate)).ToList();
            return cameraVideoList;
        }

        /// <summary>
        /// For Valvodex phones the camera albums are skipped here, because QueryCameraVideos lists
        /// them. For other phones they appear as ordinary albums.
        /// </summary>
        public List<SFVideoAlbumInfo> QuerySFAlbumsVideos(bool isValvodexPhone = true)
        {
            List<SFVideoAlbumInfo> videoAlbumInfoList = new List<SFVideoAlbumInfo>();

            if (VideoData == null)
            {
                return videoAlbumInfoList;
            }

            foreach (var album in VideoData.AlbumList)
            {
                if (isValvodexPhone && ((album.AlbumPath.EqualsIgnoreCase(CameraDir)) ||
                    (HasSDCard && album.AlbumPath.EqualsIgnoreCase(SDCardCameraDir))))
                {
                    continue;
                }
                SFVideoAlbumInfo videoAlbumInfo = SFGerneralInfo.SSPVideoAlbum_SFVideoAlbumInfo(album, RootDir);
                SFVideoAlbumAddVideos(videoAlbumInfo);
                videoAlbumInfoList.Add(videoAlbumInfo);
            }

            return videoAlbumInfoList;
        }

        /// <summary>
        /// Appends every video whose AlbumId equals the album's Id and accumulates their sizes into
        /// albumInfo.Size. Since it starts from the current Size, calling it twice on the same
        /// album doubles both the list and the total. VideoData must be non-null.
        /// </summary>
        public void SFVideoAlbumAddVideos(SFVideoAlbumInfo albumInfo)
        {
            foreach (var video in VideoData.VideoList)
            {
                if (albumInfo.Id == (long)video.AlbumId)
                {
                    SFVideoInfo videoInfo = SFGerneralInfo.SSPVideoFile_SFVideoInfo(video, RootDir);
                    albumInfo.VideoInfos.Add(videoInfo);
                    albumInfo.Size += videoInfo.Size;
                }
            }

            albumInfo.VideoInfos.OrderByDescending(p => Convert.ToDateTime(p.ModifiedDate));
        }


        /// <summary>
        /// 以非专辑视角查看视频信息
        /// </summary>
        public List<SFVideoInfo> QueryVideos()
        {
            List<SFVideoInfo> videoInfoList = new List<SFVideoInfo>();
            foreach (var videoInfo in VideoInfo.Values)
            {
                videoInfoList.Add(videoInfo);
            }
            return videoInfoList;
        }

        /// <summary>
        /// 以非专辑视角查看视频信息的缩略图
        /// </summary>
        public Dictionary<int, byte[]> QueryVideoThumbnails(List<int> mediaIds)
        {
            Dictionary<int, byte[]> thumbnailDictionary = new Dictionary<int, byte[]>();
            foreach (int id in mediaIds)
            {
                if (VideoThumbnailData.ContainsKey((ulong)id))
                {
                    thumbnailDictionary.Add(id, VideoThumbnailData[(ulong)id]);
                }
                else
                {
                    thumbnailDictionary.Add(id, null);
                }
            }

            return thumbnailDictionary;
        }

        /// <summary>
        /// 按专辑音乐流派手机获取专辑视角歌曲信息
        /// </summary>
        public List<SFArtistInfo> QueryGenreInfos()
        {
            List<SFArtistInfo> artistInfoList = new List<SFArtistInfo>();
            if (AudioData == null)
            {
                return artistInfoList;
            }

            // ToLookup groups songs by Genre, and First() takes the GenreName of the earliest song
            // in AudioList order. Songs that share a genre id but carry different names therefore
            // all appear under that first name.
            Dictionary<uint, string> genreDic = AudioData.AudioList.ToLookup(p => p.Genre, p => p.GenreName).ToDictionary(p => p.Key, p => p.First());

            foreach (var pair in genreDic)
            {
                SFArtistInfo artistInfo = new SFArtistInfo
                {
                    Id = (int)pair.Key,
                    Name = pair.Value,
                    IsDirectory = true,
                    Path = "",
                    albumInfo = new ObservableCollection<SFAlbumInfo>()
                };
                artistInfoList.Add(artistInfo);

            }
            foreach (var audio in AudioData.AudioList)
            {
                foreach (var artistInfo in artistInfoList)
                {
                    // Genre (uint) is compared with the int Id it was cast to, so genre ids above
                    // int.MaxValue would not match here.
                    if (audio.Genre == artistInfo.Id)
                    {
                        bool isFind = false;
                        foreach (var album in artistInfo.albumInfo)
                        {
                            if ((long)audio.AlbumId == album.Id)
                            {
                                SFSongInfo songInfo = SFGerneralInfo.SSPAudioFile_SFSongInfo(audio, album.Name, RootDir);
                                songInfo.Sort = album.songInfos.Count + 1;
                                album.songInfos.Add(songInfo);
                                isFind = true;
                                break;
                            }
                        }
                        if (isFind)
                        {
                            // After a song is appended to an existing album, this exits the genre
                            // loop so the song is placed only once.
                            break;
                        }
                        SSPAudioAlbum phoneAlbum = null;
                        foreach (var a in AudioData.AlbumList)
                        {
                            if (audio.AlbumId == a.AlbumId)
                            {
                                phoneAlbum = a;
                                break;
                            }
                        }

                        if (phoneAlbum != null)
                        {
                            SFAlbumInfo info = SFGerneralInfo.SSPAudioAlbum_SFAlbumInfo(phoneAlbum, RootDir);
                            SFSongInfo songInfo = SFGerneralInfo.SSPAudioFile_SFSongInfo(audio, phoneAlbum.AlbumName, RootDir);
                            songInfo.Sort = 1;
                            info.songInfos.Add(songInfo);
                            artistInfo.albumInfo.Add(info);
                        }
                        // Reached after a new album was created, or the song was dropped; either
                        // way the genre loop ends here for this song.
                        break;
                    }
                }
            }
            return artistInfoList;
        }

        /// <summary>
        /// 按专辑视角获取歌曲信息
        /// </summary>
        public List<SFAlbumInfo> QueryAlbums()
        {
            List<SFAlbumInfo> albumInfoList = new List<SFAlbumInfo>();

            if (AudioData == null)
            {
                return albumInfoList;
            }

            foreach (var album in AudioData.AlbumList)
            {
                SFAlbumInfo albumInfo = SFGerneralInfo.SSPAudioAlbum_SFAlbumInfo(album, RootDir);
                SFAlbumInfoAddAudios(albumInfo);

                albumInfoList.Add(albumInfo);
            }

            return albumInfoList;

        }

        /// <summary>
        /// Song numbering restarts at 1 for each album and follows AudioList order. For example,
        /// the 2nd and 5th songs of the list belonging to this album get Sort 1 and 2. AudioData
        /// must be non-null.
        /// </summary>
        internal void SFAlbumInfoAddAudios(SFAlbumInfo albumInfo)
        {
            int i = 0;
            foreach (var audio in AudioData.AudioList)
            {
                if (albumInfo.Id == (long)audio.AlbumId)
                {
                    SFSongInfo songInfo = SFGerneralInfo.SSPAudioFile_SFSongInfo(audio, albumInfo.Name, RootDir);
                    songInfo.Sort = ++i;
                    albumInfo.songInfos.Add(songInfo);
                }
            }
        }

        /// <summary>
        /// 按歌手视角获取歌曲信息
        /// </summary>
        public List<SFArtistInfo> QueryArtistInfos()
        {
            List<SFArtistInfo> artistInfoList = new List<SFArtistInfo>();
            if (AudioData == null)
            {
                return artistInfoList;
            }

            foreach (var album in AudioData.AlbumList)
            {
                SFAlbumInfo albumInfo = SFGerneralInfo.SSPAudioAlbum_SFAlbumInfo(album, RootDir);
                SFAlbumInfoAddAudios(albumInfo);

                bool isFind = false;
                foreach (var artistInfo in artistInfoList)
                {
                    if (artistInfo.Id == albumInfo.ArtistId)
                    {
                        artistInfo.albumInfo.Add(albumInfo);
                        isFind = true;
                        break;
                    }
                }

                if (!isFind)
                {
                    SFArtistInfo info = new SFArtistInfo
                    {
                        Id = albumInfo.ArtistId,
                        Name = albumInfo.ArtistName,
                        IsDirectory = true,
                        Path = "",
                        albumInfo = new ObservableCollection<SFAlbumInfo>()
                    };
                    info.albumInfo.Add(albumInfo);
                    artistInfoList.Add(info);
                }
            }

            return artistInfoList;
        }

        /// <summary>
        /// 根据mediaIds获取相关歌曲的图片
        /// </summary>
        public Dictionary<int, byte[]> QueryAudioThumbnails(List<int> mediaIds)
        {
            Dictionary<int, byte[]> thumbnailDictionary = new Dictionary<int, byte[]>();
            foreach (int albumId in mediaIds)
            {
                if (AudioThumbnailData.ContainsKey((ulong)albumId))
                {
                    thumbnailDictionary.Add(albumId, AudioThumbnailData[(ulong)albumId]);
                }
                else
                {
                    thumbnailDictionary.Add(albumId, null);
                }
            }

            return thumbnailDictionary;
        }

        /// <summary>
        /// 歌曲视角获取信息
        /// </summary>
        public List<SFSongInfo> QuerySongs()
        {
            List<SFSongInfo> songInfoList = new List<SFSongInfo>();
            if (AudioData == null)
            {
                return songInfoList;
            }

            int index = 0;
            foreach (var audio in AudioData.AudioList)
            {
                string albumName = SFGetAlbumNameById(audio.AlbumId);
                SFSongInfo songInfo = SFGerneralInfo.SSPAudioFile_SFSongInfo(audio, albumName, RootDir);
                songInfo.Sort = ++index;
                songInfoList.Add(songInfo);
            }

            return songInfoList;
        }

        /// <summary>
        /// Returns the name of the first album with a matching id. It returns an empty string when
        /// there is no audio data, no album list or no match.
        /// </summary>
        private string SFGetAlbumNameById(ulong id)
        {
            if (AudioData == null)
            {
                return string.Empty;
            }

            if (AudioData.AlbumList == null)
            {
                return string.Empty;
            }

            foreach (var album in AudioData.AlbumList)
            {
                if (album.AlbumId == id)
                {
                    return album.AlbumName;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 按目录获取音乐信息
        /// </summary>
        public List<SFFoldInfo> QueryFolds()
        {
            List<SFFoldInfo> foldInfoList = new List<SFFoldInfo>();

            if (AudioData == null)
            {
                return foldInfoList;
            }

            foreach (var audio in AudioData.AudioList)
            {
                string albumName = SFGetAlbumNameById(audio.AlbumId);
                SFSongInfo songInfo = SFGerneralInfo.SSPAudioFile_SFSongInfo(audio, albumName, RootDir);

                string foldPath = FilePathHelper.GetDirectoryName(audio.Path);
                bool isFind = false;
                foreach (var fold in foldInfoList)
                {
                    if (fold.Path == foldPath)
                    {
                        fold.Children.Add(SFGerneralInfo.SFSongInfo_SFFoldInfo(songInfo, (long)audio.FileSize, RootDir));
                        fold.Size += (long)audio.FileSize;
                        isFind = true;
                        break;
                    }
                }

                if (!isFind)
                {
                    SFFoldInfo foldInfo = new SFFoldInfo
                   {
                       Name = FilePathHelper.GetFileName(foldPath),
                       Path = foldPath,
                       ImagePath = null,
                       IsDirectory = true,
                       Children = new ObservableCollection<SFFoldInfo>(),
                       IsFromSDCard = SFGerneralInfo.IsFromSDCard(foldPath, RootDir)
                   };

                    foldInfo.Children.Add(SFGerneralInfo.SFSongInfo_SFFoldInfo(songInfo, (long)audio.FileSize, RootDir));
                    foldInfo.Size += (long)audio.FileSize;

                    foldInfoList.Add(foldInfo);
                }
            }

            int i = 0;
            foreach (var fold in foldInfoList)
            {
                fold.Id = ++i;
                fold.SongCount = fold.Children.Count;
                fold.Name = FilePathHelper.GetFileName(fold.Path);
            }

            return foldInfoList;
        }

        /// <summary>
        /// 获取所有Camera 相机拍摄
        /// </summary>
        public List<SFImageInfo> QueryCameraPhotos()
        {
            Log.Message("QueryCameraPhotos start");
            List<SFImageInfo> cameraPhotoList = new List<SFImageInfo>();

            if (PhotoData != null)
            {
                foreach (var imageFile in PhotoData.ImageList)
                {
                    SFImageInfo photoInfo = SFGerneralInfo.SSPImageFile_SFImageInfo(imageFile, RootDir);

                    // A photo counts as a camera photo when its directory, with the trailing '/' that
                    // CameraDir has, equals CameraDir, or the SD camera directory when an SD card is
                    // present, ignoring case.
                    string photoDir = FilePathHelper.GetDirectoryName(imageFile.Path) + "/";
                    if (photoDir.EqualsIgnoreCase(CameraDir) || (HasSDCard && photoDir.EqualsIgnoreCase(SDCardCameraDir)))
                    {
                        cameraPhotoList.Add(photoInfo);
                    }
                }
            }

            var sortedPhotos = cameraPhotoList.OrderByDescending(p => Convert.ToDateTime(p.TakeDate)).ToList();
            Log.Message("QueryCameraPhotos end");
            return sortedPhotos;
        }

        /// <summary>
        /// 根据目录查看图片信息
        /// </summary>
        public List<SFImageAlbumInfo> QueryPhotoAlbums()
        {
            Log.Message("QueryPhotoAlbums start");
            List<SFImageAlbumInfo> photoAlbumInfo = new List<SFImageAlbumInfo>();

            if (PhotoData == null)
            {
                return photoAlbumInfo;
            }

            foreach (var album in PhotoData.AlbumList)
            {
                SFImageAlbumInfo albumInfo = new SFImageAlbumInfo
                {
                    Id = (int)album.AlbumId,
                    Name = album.AlbumName,
                    Path = album.AlbumPath,
                    IsDirectory = true,
                    imageInfos = new ObservableCollection<SFImageInfo>(),
                    IsFromSDCard = SFGerneralInfo.IsFromSDCard(album.AlbumPath, RootDir)
                };

                ulong size = 0;
                List<SFImageInfo> photoInfoList = new List<SFImageInfo >();

                foreach (var image in PhotoData.ImageList)
                {
                    if (album.AlbumId == image.AlbumId)
                    {
                        size += image.FileSize;
                        SFImageInfo imageInfo = SFGerneralInfo.SSPImageFile_SFImageInfo(image, RootDir);
                        photoInfoList.Add(imageInfo);
                    }
                }
                albumInfo.Size = size.ToString();
                // The camera check here uses DevicePaths.CameraDir through
                // FilePathHelper.PathCompare, not this class's CameraDir property. A camera album
                // is ordered by TakeDate and every other album by CreatedDate, both newest first.
                if (FilePathHelper.PathCompare(albumInfo.Path, DevicePaths.CameraDir))
                {
                    albumInfo.imageInfos = new ObservableCollection<SFImageInfo>(photoInfoList.OrderByDescending(p => Convert.ToDateTime(p.TakeDate)));
                }
                else
                {
                    albumInfo.imageInfos = new ObservableCollection<SFImageInfo>(photoInfoList.OrderByDescending(p => Convert.ToDateTime(p.CreatedDate)));
                }
                photoAlbumInfo.Add(albumInfo);
            }
            Log.Message("QueryPhotoAlbums end");
            return photoAlbumInfo;
        }

        /// <summary>
        /// 同步非专辑视图下信息
        /// </summary>
        public List<SFImageInfo> QueryPhotos()
        {
            Log.Message("QueryPhotos start");
            List<SFImageInfo> photoInfoList = new List<SFImageInfo>();

            if (PhotoData == null)
            {
                return photoInfoList;
            }

            foreach (var imageInfo in PhotoInfo.Values)
            {
                photoInfoList.Add(imageInfo);
            }

            Log.Message("QueryPhotos end");
            return photoInfoList.OrderByDescending(p => Convert.ToDateTime(p.CreatedDate)).ToList();
        }

        /// <summary>
        /// 根据mediaIds获取图片数据流
        /// </summary>
        public Dictionary<int, byte[]> QueryPhotoThumbnails(List<int> mediaIds)
        {
            Dictionary<int, byte[]> thumbnailDictionary = new Dictionary<int, byte[]>();
            foreach (int id in mediaIds)
            {
                if (PhotoThumbnailData.ContainsKey((ulong)id))
                {
                    if (!thumbnailDictionary.ContainsKey(id))
                    {
                        thumbnailDictionary.Add(id, PhotoThumbnailData[(ulong)id]);
                    }
                }
                else
                {
                    thumbnailDictionary.Add(id, null);
                }
            }

            return thumbnailDictionary;
        }

        /// <summary>
        /// 获取Download 相关文件数据
        /// </summary>
        public List<SFFileShowModel> QueryDownloadFiles(SFFileShowModel parent, bool isSDCard = false)
        {
            string path = parent == null ? "Download/" : parent.Path;
            path = GetFullPath(false, path) + "/";

            List<SFFileShowModel> fileList = queryDirectoryFiles(parent, path, isSDCard);
            return fileList;
        }

        /// <summary>
        /// 获取相关目录下文件数据
        /// </summary>
        public List<SFFileShowModel> QueryFiles(SFFileShowModel parent, bool isSDCard = false)
        {
            string path = parent == null ? "/" : parent.Path;
            path = GetFullPath(isSDCard, path);

            List<SFFileShowModel> fileList = queryDirectoryFiles(parent, path, isSDCard);
            return fileList;
        }

        /// <summary>
        /// Same listing as QueryFiles, but no folder-change watch is registered.
        /// </summary>
        public List<SFFileShowModel> QueryFiles_WithoutRegisterMonitor(SFFileShowModel parent, bool isSDCard = false)
        {
            string path = parent == null ? "/" : parent.Path;
            path = GetFullPath(isSDCard, path);

            List<SFFileShowModel> fileList = queryDirectoryFiles_WithoutRegisterMonitor(parent, path, isSDCard);
            return fileList;
        }

        /// <summary>
        /// Same listing as QueryDownloadFiles, but no folder-change watch is registered.
        /// </summary>
        public List<SFFileShowModel> QueryDownloadFiles_WithoutRegisterMonitor(SFFileShowModel parent, bool isSDCard = false)
        {
            string path = parent == null ? "Download/" : parent.Path;
            path = GetFullPath(false, path) + "/";

            List<SFFileShowModel> fileList = queryDirectoryFiles_WithoutRegisterMonitor(parent, path, isSDCard);
            return fileList;
        }

        /// <summary>
        /// Lists the directory through CurOperater.GetDirFiles and points each entry's Parent at
        /// the given parent so the tree can be walked upward. It then requests folder icons for the
        /// listed entries and registers a change watch on the listed path.
        /// </summary>
        private List<SFFileShowModel> queryDirectoryFiles(SFFileShowModel parent, string path, bool isSDCard)
        {
            if (path[path.Length - 1] == '/')
            {
                path.Substring(0, path.Length - 1);
            }

            List<SFFileShowModel> fileList = _curContext.CurOperater.GetDirFiles(path, 1);
            foreach (var file in fileList)
            {
                file.Parent = parent;
            }
            _curContext.CurOperater.GetFolderIcon(fileList);
            // Registering the watch is the only step that differs from
            // queryDirectoryFiles_WithoutRegisterMonitor. The watch is set up after the listing is
            // fetched.
            _curContext.CurOperater.RegisterWatchFolderChange(path);
            return fileList;
        }

        private List<SFFileShowModel> queryDirectoryFiles_WithoutRegisterMonitor(SFFileShowModel parent, string path, bool isSDCard)
        {
            if (path[path.Length - 1] == '/')
            {
                path.Substring(0, path.Length - 1);
            }

            List<SFFileShowModel> fileList = _curContext.CurOperater.GetDirFiles(path, 1);
            foreach (var file in fileList)
            {
                file.Parent = parent;
            }
            _curContext.CurOperater.GetFolderIcon(fileList);
            return fileList;
        }

        /// <summary>
        /// Looks each name up as a full path built by GetFullPath, but keys the result by the name
        /// as passed in. Unlike the other thumbnail queries, names without a cached thumbnail are
        /// simply left out. A repeated name that has a cached thumbnail throws on Add.
        /// </summary>
        public Dictionary<string, byte[]> QueryFileThumbnails(List<string> filenames, bool isSDCard = false)
        {
            Dictionary<string, byte[]> thumbnailDictionary = new Dictionary<string, byte[]>();
            foreach (string name in filenames)
            {
                string path = GetFullPath(isSDCard, name);
                if (FileThumbnailData.ContainsKey(path))
                {
                    thumbnailDictionary.Add(name, FileThumbnailData[path]);
                }
            }

            return thumbnailDictionary;
        }

        /// <summary>
        /// Decides whether the connection may proceed. ApkVersion must parse as an integer of at
        /// least 201; otherwise the client gets ErrorCodeApkVersionLow and is closed. A positive
        /// MinAppVersionCode above 14 closes the client with KERROR_CAN_NOT_CONNECT. Without a
        /// code, the MinAppVersion string is checked instead. For example, "250" with code 12
        /// passes, "250" with code 15 closes, and "200" closes.
        /// </summary>
        private bool CheckApkAppMinVersion()
        {
            int version = 0;
            Int64 ssMetaVersion = 0;
            if (Int32.TryParse(ApkVersion, out version))
            {
                if (version < 201)
                {
                    _curContext.CurRemoteClient.ClientErrorCode = ErrorCode.ErrorCodeApkVersionLow;
                    _curContext.CurRemoteClient.Close();
                    return false;
                }

                if (MinAppVersionCode > 0)
                {
                    ssMetaVersion = 14;
                    if (MinAppVersionCode > ssMetaVersion)
                    {
                        _curContext.CurRemoteClient.ClientErrorCode = ErrorCode.KERROR_CAN_NOT_CONNECT;
                        _curContext.CurRemoteClient.Close();
                        return false;
                    }
                }
                else
                {
                    string clientMinHostVersion = MinAppVersion;
                    if (!string.IsNullOrEmpty(clientMinHostVersion))
                    {
                        // An empty MinAppVersion, or one that does not start with "S1", is
                        // accepted without any further comparison.
                        if (!clientMinHostVersion.StartsWith("S1"))
                        {
                            return true;
                        }

                        // string.CompareTo is a culture-sensitive lexical comparison, not a
                        // numeric one. A version sorting after SFConstants.SS_META_VERSION_EM02
                        // closes the client with KERROR_CAN_NOT_CONNECT.
                        if (clientMinHostVersion.CompareTo(SFConstants.SS_META_VERSION_EM02) > 0)
                        {
                            _curContext.CurRemoteClient.ClientErrorCode = ErrorCode.KERROR_CAN_NOT_CONNECT;
                            _curContext.CurRemoteClient.Close();
                            return false;
                        }
                    }
                }

                return true;
            }
            else
            {
                // When ApkVersion is not an integer, the check only logs MinAppVersion and returns
                // false. No error code is set and the client is not closed.
                Log.Message("影响前客户端版本号： " + MinAppVersion);
                return false;
            }
        }
    }
}
