/*
 * Connects the abstract DataSource to one remote client service, taken from
 * Services.SFClientService.Ins when the object is built. It forwards clipboard, file-system,
 * photo, audio, video and error-info calls to that service, tagging each call with
 * CurRemoteClientUUID and, for transfer-control calls, also with DataSource.PCUUID. Most members
 * follow one pattern: skip the call when the service reference is null, catch and log any
 * exception, and return a default such as false, null or an empty collection. Capability and path
 * properties read two cached info objects, which the device-info notifications refresh before
 * raising the base class events. InitSFPhoneInfo then issues the first round of media, count,
 * listing and clipboard requests on a background task, so the phone info must be loaded before it
 * runs.
 */
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Extension;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WcfServiceContract = IxdaLia.InterfaceContract.WcfInterfaceContract;
using WcfDataContract = IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Core.UtilTools;
using IxdaLia.Core.Message;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Core.Model.Clipboard;
using IxdaLia.Core.Model.Image;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Core.Model.Video;
using IxdaLia.Infrastructure;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.File;
using IxdaLia.Core.Model.Contact;
using IxdaLia.Core;

namespace IxdaLia.Communicator.Data
{
    /// <summary>
    /// Device-side data source backed by the remote client service rather than by local storage;
    /// every query goes out over the service and comes back as model objects.
    /// </summary>
    public class SFSSPDataSource : DataSource
    {
        /// <summary>
        /// Assigned only in the constructor, so each null check below depends on whether the
        /// singleton existed when this object was created; later changes to the singleton are not
        /// picked up.
        /// </summary>
        private WcfServiceContract.ISFClientServiceInterface _curRemoteClient;
        /// <summary>
        /// Stays null until NotifyDeviceInfoDataLoaded or NotifyDeviceInfoDataUpdate fills it; the
        /// guarded properties return fallbacks until then.
        /// </summary>
        private WcfDataContract.SFRemoteClientBaseInfo _curRemoteClientBaseInfo;
        /// <summary>
        /// Filled by the same two notifications, and it can also be replaced directly through the
        /// PhoneInfo setter.
        /// </summary>
        private SFPhoneInfo _curRemoteClientPhoneInfo;

        public SFSSPDataSource()
        {
            // Stores a reference to the service instance once; every later call goes through this
            // stored reference.
            _curRemoteClient = Services.SFClientService.Ins;
        }

        /// <summary>
        /// 是否支持剪切板功能
        /// </summary>
        public override bool IsSupportClipboard
        {
            // Returns false while no base info has been loaded, so clipboard support is only
            // reported after the device-info notification has run.
            get { return _curRemoteClientBaseInfo != null && _curRemoteClientBaseInfo.IsSupportClipborad; }
        }

        public override SFPhoneInfo PhoneInfo
        {
            get { return _curRemoteClientPhoneInfo; }
            set { _curRemoteClientPhoneInfo = value; }
        }

        public override string SDCardDir
        {
            get
            {
                if (_curRemoteClientBaseInfo == null)
                {
                    // Returns an empty string rather than null before the device info arrives, so
                    // callers can build paths without a null check.
                    return "";
                }
                return _curRemoteClientBaseInfo.SDCardDir;
            }
            set { }
        }

        /// <summary>
        /// 电脑端的时间戳，每次链接初始化的时候会影响远程端的该值
        /// </summary>
        public override ulong ClientTimestamp
        {
            // Has no null guard, so it must only be used after a device-info notification has
            // populated the base info.
            get { return _curRemoteClientBaseInfo.ClientTimestamp; }
            set { _curRemoteClientBaseInfo.ClientTimestamp = value; }
        }


        /// <summary>
        /// 远程端的时间戳
        /// </summary>
        public override ulong HostTimestamp
        {
            // Has the same precondition as ClientTimestamp: the base info must already be loaded.
            get { return _curRemoteClientBaseInfo.HostTimestamp; }
            set { _curRemoteClientBaseInfo.HostTimestamp = value; }
        }


        public override string RootDir
        {
            // Uses the base class's RootDir until the remote base info is available, then uses the
            // device-reported root.
            get { return _curRemoteClientBaseInfo != null ? _curRemoteClientBaseInfo.RootDir : base.RootDir; }
        }

        public override bool ClearClipboards()
        {
            // The result stays false both when no service is present and when the call throws, so
            // false does not tell the caller which of these happened.
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // The UUID tells the service which connected device's clipboard to clear.
                    result = _curRemoteClient.ClearClipboards(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "ClearClipboards", e.ToString()));
                }
            }
            return result;
        }

        public override bool DeleteClipboard(SFClipboardShowModel cb)
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Passes the model object to the service as is; the service decides how to
                    // match it on the device.
                    result = _curRemoteClient.DeleteClipboard(cb, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "DeleteClipboard", e.ToString()));
                }
            }
            return result;
        }

        public override bool PostClipboard(SFClipboardShowModel cb)
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Sends the clipboard entry to the current device; a failure is only logged
                    // and shows up as a false return value.
                    result = _curRemoteClient.PostClipboard(cb, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "PostClipboard", e.ToString()));
                }
            }
            return result;
        }

        public override List<SFClipboardShowModel> QueryClipboards()
        {
            List<SFClipboardShowModel> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // A null reply from the service and a thrown exception end up the same way
                    // below.
                    result = _curRemoteClient.QueryClipboards(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryClipboards", e.ToString()));
                }
            }
            // Callers never receive null: a missing service, a failed call or a null reply all
            // give an empty list.
            if (result == null)
            {
                result = new List<SFClipboardShowModel>();
            }
            return result;
        }

        public override void SendDeleteMediaCmd(List<int> mediaIds)
        {
        }

        public override void StopFileOperation()
        {
            if (_curRemoteClient != null)
            {
                try
                {
                    // Identifies both the device and this PC, like CopyFromDevice, CopyToDevice
                    // and the two decision setters do.
                    _curRemoteClient.StopFileOperation(CurRemoteClientUUID, DataSource.PCUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "StopFileOperation", e.ToString()));
                }
            }
        }


        public override bool CopyFromDevice(SFModelType type, List<BaseModel> devPath, string pcPath,
                                            bool overWriteAll = false, bool displayProgress = true,
                                            UserDecision ud = UserDecision.UDOverrite)
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // The overwrite flag, progress display flag and user decision are forwarded
                    // unchanged, with the PC's UUID appended after the local target path.
                    result = _curRemoteClient.CopyFromDevice(CurRemoteClientUUID, type, devPath, pcPath, DataSource.PCUUID,
                                                             overWriteAll, displayProgress, ud);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "CopyFromDevice", e.ToString()));
                }
            }
            return result;
        }

        public override bool CopyToDevice(SFModelType type, List<string> pcPath, string devPath, IProgress<ProgressArgs> progress = null, CancellationToken ct = default(CancellationToken))
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Sends the device UUID, the model type, the list of local paths, the device
                    // target folder and the PC's UUID, in that order.
                    result = _curRemoteClient.CopyToDevice(CurRemoteClientUUID, type, pcPath, devPath, DataSource.PCUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "CopyToDevice", e.ToString()));
                }
            }
            return result;
        }

        public override bool DeleteFileOnDevice(SFModelType type, BaseModel baseModel)
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Deletes a single model entry of the given type on the current device.
                    result = _curRemoteClient.DeleteFileOnDevice(type, baseModel, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "DeleteFileOnDevice", e.ToString()));
                    // Unlike most members here, this rethrows after logging, so callers must
                    // handle the service exception themselves.
                    throw e;
                }
            }
            return result;
        }

        public override bool DeleteFilesOnDevice(SFModelType type, BaseModel[] baseModels)
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Batch form of DeleteFileOnDevice; the whole array goes to the service in a
                    // single call.
                    result = _curRemoteClient.DeleteFilesOnDevice(type, baseModels, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "DeleteFileOnDevice", e.ToString()));
                    // Like the single-file delete, this rethrows after logging.
                    throw e;
                }
            }
            return result;
        }

        public override bool MkdirOnDevice(SFModelType type, string devPath, string dirName)
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Creates dirName under devPath on the device; any failure only logs and
                    // returns false.
                    result = _curRemoteClient.MkdirOnDevice(type, devPath, dirName, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "MkdirOnDevice", e.ToString()));
                }
            }
            return result;
        }

        public override List<SFFileShowModel> QueryDownloadFiles(SFFileShowModel f, bool isSDCard = false)
        {
            List<SFFileShowModel> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // A null folder model is passed through as is; InitSFPhoneInfo calls this with
                    // null for its first listing.
                    result = _curRemoteClient.QueryDownloadFiles(CurRemoteClientUUID, f,isSDCard);
                    // Runs after a successful listing to refresh the download-folder count; if the
                    // listing throws, the count request is skipped.
                    RequestDownloadFileCount();
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryFiles", e.ToString()));
                }
            }
            if (result == null)
            {
                result = new List<SFFileShowModel>();
            }
            return result;
        }

        public override List<SFFileShowModel> QueryDownloadFiles_WithoutRegisterMonitor(SFFileShowModel f, bool isSDCard = false)
        {
            List<SFFileShowModel> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Same flow as QueryDownloadFiles, including the follow-up count request, but
                    // it calls the service's WithoutRegisterMonitor variant.
                    result = _curRemoteClient.QueryDownloadFiles_WithoutRegisterMonitor(CurRemoteClientUUID, f, isSDCard);
                    RequestDownloadFileCount();
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryFiles", e.ToString()));
                }
            }
            if (result == null)
            {
                result = new List<SFFileShowModel>();
            }
            return result;
        }

        public override List<SFFileShowModel> QueryFiles(SFFileShowModel f, bool isSDCard = false)
        {
            List<SFFileShowModel> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // The isSDCard flag selects which storage the service lists; it defaults to
                    // false.
                    result = _curRemoteClient.QueryFiles(CurRemoteClientUUID, f,isSDCard);
                    // Refreshes the files count after the listing succeeds, the same way the
                    // download listing refreshes its own count.
                    RequestFilesFileCount();
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryFiles", e.ToString()));
                }
            }
            if (result == null)
            {
                result = new List<SFFileShowModel>();
            }
            return result;
        }

        public override List<SFFileShowModel> QueryFiles_WithoutRegisterMonitor(SFFileShowModel f, bool isSDCard = false)
        {
            List<SFFileShowModel> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Matches QueryFiles step for step except for the service method it calls.
                    result = _curRemoteClient.QueryFiles_WithoutRegisterMonitor(CurRemoteClientUUID, f, isSDCard);
                    RequestFilesFileCount();
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryFiles", e.ToString()));
                }
            }
            if (result == null)
            {
                result = new List<SFFileShowModel>();
            }
            return result;
        }

        public override Dictionary<string, byte[]> QueryFileThumbnails(List<string> filenames, bool isSDCard = false)
        {
            Dictionary<string, byte[]> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // The reply is keyed by file name, matching the strings in filenames.
                    result = _curRemoteClient.QueryFileThumbnails(CurRemoteClientUUID, filenames,isSDCard);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryFileThumbnails", e.ToString()));
                }
            }
            if (result == null)
            {
                // An empty dictionary stands in for any failure, so a lookup for a requested name
                // can simply miss.
                result = new Dictionary<string, byte[]>();
            }
            return result;
        }

        public override bool RenameFileOnDevice(SFModelType type, string devPath, string newName)
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Renames the item at devPath to newName on the current device.
                    result = _curRemoteClient.RenameFileOnDevice(type, devPath, newName, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "RenameFileOnDevice", e.ToString()));
                }
            }
            return result;
        }

        public override void RequestDownloadFileCount()
        {
            if (_curRemoteClient != null)
            {
                try
                {
                    // Passes the base class's DownloadDir as the folder to count, so the count
                    // follows whatever that property holds at call time.
                    _curRemoteClient.RequestFileCount(DownloadDir, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "RequestFileCount", e.ToString()));
                }
            }
        }

        public override void RequestFilesFileCount()
        {
            if (_curRemoteClient != null)
            {
                try
                {
                    // Only sends the request and returns nothing here; exceptions are logged and
                    // swallowed.
                    _curRemoteClient.RequestFilesFileCount(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "RequestFilesFileCount", e.ToString()));
                }
            }
        }

        public override void RequestAllFileCount()
        {
            if (_curRemoteClient != null)
            {
                try
                {
                    // Requests counts for every category in one call; failures are logged under
                    // the files-count tag.
                    _curRemoteClient.RequestAllFileCount(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "RequestFilesFileCount", e.ToString()));
                }
            }
        }


        public override void RequestFileThumbnailData(List<string> files, bool isSDCard = false)
        {
            try
            {
                // The null-conditional call has the same effect as the outer null checks used
                // elsewhere: nothing happens when no service is set.
                _curRemoteClient?.RequestFileThumbnailData(files, CurRemoteClientUUID, isSDCard);
            }
            catch (Exception e)
            {
                Log.Message(String.Format(L10n.Exception, "RequestFileThumbnailData", e.ToString()));
            }
        }

        /// <summary>
        /// 要求手机端监控文件系统改变
        /// </summary>
        public override void RegisterWatchFolderChange(SFFileShowModel f, SFModelType modelType, bool isSDCard = false)
        {
            try
            {
                // Asks the device to watch folder f for changes to modelType items; a missing
                // service makes this a no-op.
                _curRemoteClient?.RegisterWatchFolderChange(CurRemoteClientUUID, f, modelType,isSDCard);
            }
            catch (Exception e)
            {
                Log.Message(String.Format(L10n.Exception, "RegisterWatchFolderChange", e.ToString()));
            }
        }

        public override bool InitSFPhoneInfo()
        {
            // Fire-and-forget: the task is not awaited, so the caller continues at once while the
            // requests run on a pool thread.
            Task.Run(() =>
                     {
                         this.RequestPictureData();
                         // Puts 20 ms between consecutive requests; six pauses give at least 120
                         // ms for the run, or 140 ms when the clipboard branch is taken.
                         Thread.Sleep(20);
                         this.RequestAudioData();
                         Thread.Sleep(20);
                         this.RequestVideoData();
                         Thread.Sleep(20);
                         this.RequestDownloadFileCount();
                         Thread.Sleep(20);
                         this.RequestFilesFileCount();
                         Thread.Sleep(20);
                         // The returned list is discarded; the call matters for its side effect,
                         // and it requests the files count again, so that count is asked for twice
                         // in this sequence.
                         this.QueryFiles(null);
                         Thread.Sleep(20);
                         // Likewise re-requests the download count, which was already requested a
                         // few steps earlier.
                         this.QueryDownloadFiles(null);
                         // Clipboard data is fetched only for Valvodex devices or WiFi
                         // connections. This reads PhoneInfo, which must already be set before
                         // this point.
                         if (PhoneInfo.IsValvodexDevice || DataSource.ConnectionType == ConnectionTypeEnum.WIFI)
                         {
                             Thread.Sleep(20);
                             this.QueryClipboards();
                         }
                     });
            // Always returns true, before any request has run, so the value says nothing about
            // whether the requests succeeded.
            return true;
        }

        /// <summary>
        /// 照相机获取相册
        /// </summary>
        /// <returns></returns>
        public override List<SFImageInfo> QueryCameraPhotos()
        {
            List<SFImageInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Camera photos come from a separate service query from the full photo list in
                    // QueryPhotos.
                    result = _curRemoteClient.QueryCameraPhotos(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryCameraPhotos", e.ToString()));
                }
            }
            if (result == null)
            {
                result = new List<SFImageInfo>();
            }
            return result;
        }



        public override List<SFImageAlbumInfo> QueryPhotoAlbums()
        {
            List<SFImageAlbumInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Returns album descriptors rather than individual images; failures give an
                    // empty list.
                    result = _curRemoteClient.QueryPhotoAlbums(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryPhotoAlbums", e.ToString()));
                }
            }
            if (result == null)
            {
                result = new List<SFImageAlbumInfo>();
            }
            return result;
        }

        public override List<SFImageInfo> QueryPhotos()
        {
            List<SFImageInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Returns every photo the service reports for the current device, or an empty
                    // list on failure.
                    result = _curRemoteClient.QueryPhotos(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryPhotos", e.ToString()));
                }
            }
            if (result == null)
            {
                result = new List<SFImageInfo>();
            }
            return result;
        }

        public override Dictionary<int, byte[]> QueryPhotoThumbnails(List<int> mediaIds)
        {
            Dictionary<int, byte[]> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // The thumbnails are keyed by the media IDs that were passed in.
                    result = _curRemoteClient.QueryPhotoThumbnails(mediaIds, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    // The empty dictionary is assigned here as well as by the null check below, so
                    // both paths return an empty result.
                    result = new Dictionary<int, byte[]>();
                    Log.Message(String.Format(L10n.Exception, "QueryPhotoThumbnails", e.ToString()));
                }
            }
            if (result == null)
            {
                result = new Dictionary<int, byte[]>();
            }
            return result;
        }

        /// <summary>
        /// Device -> PC
        /// </summary>
        public override void RequestPictureData()
        {
            try
            {
                // Only triggers the transfer; no data comes back from this call, and failures are
                // only logged.
                _curRemoteClient?.RequestPictureData(CurRemoteClientUUID);
            }
            catch (Exception exception)
            {
                Log.Message(String.Format(L10n.Exception, "RequestPictureData", exception.ToString()));
            }
        }


        /// <summary>
        /// 获取照片缩略图，返回请求是否成功
        /// </summary>
        public override bool RequestPictureThumbnailData(List<int> mediaIds)
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // True means only that the service accepted the request; the thumbnail data is
                    // not returned here.
                    result = _curRemoteClient.RequestPictureThumbnailData(mediaIds, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "RequestPictureThumbnailData", e.ToString()));
                }
            }
            return result;
        }

        public override List<SFArtistInfo> QueryGenreInfos()
        {
            List<SFArtistInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // The genre query uses the same artist-info model type as QueryArtistInfos.
                    result = _curRemoteClient.QueryGenreInfos(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryGenreInfos", e.ToString()));
                }
            }
            if (result == null)
            {
                result = new List<SFArtistInfo>();
            }
            return result;
        }

        public override List<SFAlbumInfo> QueryAlbums()
        {
            List<SFAlbumInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    result = _curRemoteClient.QueryAlbums(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryAlbums", e.ToString()));
                }
            }
            // The null-coalescing return gives the same empty-list fallback as the explicit checks
            // in the earlier methods.
            return result ?? new List<SFAlbumInfo>();
        }

        public override List<SFArtistInfo> QueryArtistInfos()
        {
            List<SFArtistInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    result = _curRemoteClient.QueryArtistInfos(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryArtistInfos", e.ToString()));
                }
            }
            // Returns an empty list when no service is set or the call fails.
            return result ?? new List<SFArtistInfo>();
        }

        public override Dictionary<int, byte[]> QueryAudioThumbnails(List<int> mediaIds)
        {
            Dictionary<int, byte[]> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Audio thumbnails are keyed by integer IDs in the same way as photo and video
                    // thumbnails.
                    result = _curRemoteClient.QueryAudioThumbnails(mediaIds, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryAudioThumbnails", e.ToString()));
                }
            }

            return result ?? new Dictionary<int, byte[]>();
        }

        public override List<SFSongInfo> QuerySongs()
        {
            List<SFSongInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    result = _curRemoteClient.QuerySongs(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QuerySong", e.ToString()));
                }
            }
            // The song list has the same empty-list fallback as the other media queries.
            return result ?? new List<SFSongInfo>();
        }


        public override List<SFFoldInfo> QueryFolds()
        {
            List<SFFoldInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Returns folder entries for the current device; errors fall back to an empty
                    // list.
                    result = _curRemoteClient.QueryFolds(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryAudioFolds", e.ToString()));
                }
            }
            return result ?? new List<SFFoldInfo>();
        }

        /// <summary>
        /// Device -> PC
        /// </summary>
        public override void RequestAudioData()
        {
            try
            {
                // Starts the device-to-PC audio transfer; InitSFPhoneInfo calls this second, after
                // the picture request.
                _curRemoteClient?.RequestAudioData(CurRemoteClientUUID);
            }
            catch (Exception e)
            {
                Log.Message(String.Format(L10n.Exception, "RequestAudioData", e.ToString()));
            }
        }

        /// <summary>
        /// 获取音频缩略图
        /// </summary>
        /// <param name="albumIds">音频索引</param>
        /// <returns>如果请求成功，返回 true </returns>
        public override bool RequestAudioThumbnailData(List<int> albumIds)
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // The IDs are passed straight through; a true result means the request was
                    // accepted.
                    result = _curRemoteClient.RequestAudioThumbnailData(albumIds, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "RequestAudioThumbnailData", e.ToString()));
                }
            }
            return result;
        }


        public override List<SFVideoInfo> QueryCameraVideos()
        {
            List<SFVideoInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Video counterpart of QueryCameraPhotos.
                    result = _curRemoteClient.QueryCameraVideos(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryCameraVideos", e.ToString()));
                }
            }
            return result ?? new List<SFVideoInfo>();
        }

        public override List<SFVideoAlbumInfo> QuerySFAlbumsVideos(bool isValvodexPhone = true)
        {
            List<SFVideoAlbumInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // The flag defaults to true and is forwarded to the service unchanged.
                    result = _curRemoteClient.QuerySFAlbumsVideos(CurRemoteClientUUID, isValvodexPhone);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryLocalVideos", e.ToString()));
                }
            }
            // Written as an explicit branch, but it has the same fallback behaviour as the ??
            // returns used elsewhere.
            if (result != null)
                return result;
            return new List<SFVideoAlbumInfo>();
        }

        public override List<SFVideoInfo> QueryVideos()
        {
            List<SFVideoInfo> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Returns the full video list for the current device, or an empty list.
                    result = _curRemoteClient.QueryVideos(CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryCameraVideos", e.ToString()));
                }
            }
            return result ?? new List<SFVideoInfo>();
        }

        public override Dictionary<int, byte[]> QueryVideoThumbnails(List<int> mediaIds)
        {
            Dictionary<int, byte[]> result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    // The video thumbnail dictionary has the same empty fallback as the audio one.
                    result = _curRemoteClient.QueryVideoThumbnails(mediaIds, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "QueryVideoThumbnails", e.ToString()));
                }
            }
            return result ?? new Dictionary<int, byte[]>();
        }

        /// <summary>
        /// Device -> PC
        /// </summary>
        public override void RequestVideoData()
        {
            try
            {
                // Third of the media transfer requests issued by InitSFPhoneInfo.
                _curRemoteClient?.RequestVideoData(CurRemoteClientUUID);
            }
            catch (Exception e)
            {
                Log.Message(String.Format(L10n.Exception, "RequestVideoData", e.ToString()));
            }
        }


        /// <summary>
        /// 获取视频缩略图
        /// </summary>
        /// <param name="mediaIds">视频索引</param>
        /// <returns>如果请求成功，返回 true </returns>
        public override bool RequestVideoThumbnailData(List<int> mediaIds)
        {
            bool result = false;
            if (_curRemoteClient != null)
            {
                try
                {
                    // Reports only whether the request was accepted; the thumbnails themselves are
                    // not returned by this call.
                    result = _curRemoteClient.RequestVideoThumbnailData(mediaIds, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "RequestVideoThumbnailData", e.ToString()));
                }
            }
            return result;
        }

        public override LastErrorInfo GetLastErrorInfo(OperationType op)
        {
            // Unlike the collection queries, this can return null when no service is set, the call
            // fails or the service has nothing to report, so callers must check.
            LastErrorInfo result = null;
            if (_curRemoteClient != null)
            {
                try
                {
                    result = _curRemoteClient.GetLastErrorInfo(op, CurRemoteClientUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "GetLastErrorInfo", e.ToString()));
                }
            }
            return result;
        }

        /// <summary>
        /// 关闭设备的链接, 主要是清除绑定的数据
        /// </summary>
        public override void ClearContent()
        {
            if (_curRemoteClient != null)
            {
                try
                {
                    // Closes the connection to the current device before the base class clears its
                    // bound data.
                    _curRemoteClient?.ClosePhoneConnection(CurRemoteClientUUID);
                    // Runs only after a successful close; if ClosePhoneConnection throws, or no
                    // service is set, the base data is left in place.
                    base.ClearContent();
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "ClearContent", e.ToString()));
                }
            }
        }

        public override void SetCurFileOperationDeceision(UserDecision ud)
        {
            if (_curRemoteClient != null)
            {
                try
                {
                    // Passes the user's choice for the pending file operation, tagged with both
                    // the device UUID and the PC UUID.
                    _curRemoteClient.SetCurFileOperationDeceision(CurRemoteClientUUID, ud, DataSource.PCUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "SetCurFileOperationDeceision", e.ToString()));
                }
            }
        }

        public override void SetCanFileOverSizeDeceision(bool res)
        {
            if (_curRemoteClient != null)
            {
                try
                {
                    // Forwards to the service's SetCanFileOverSizeResult method, with the same
                    // pair of UUIDs.
                    _curRemoteClient.SetCanFileOverSizeResult(CurRemoteClientUUID, res, DataSource.PCUUID);
                }
                catch (Exception e)
                {
                    Log.Message(String.Format(L10n.Exception, "SetCanFileOverSizeDeceision", e.ToString()));
                }
            }
        }


        /// <summary>
        /// 通知 设备信息获取成功
        /// </summary>
        public override void NotifyDeviceInfoDataLoaded(DeviceInfoEventArgs args)
        {
            try
            {
                // Both caches are replaced before the event is raised, so handlers of
                // DSDeviceInfoDataLoaded see the fresh values.
                _curRemoteClientBaseInfo =
                _curRemoteClient?.GetRemoteClientBaseInfoByUUID(CurRemoteClientUUID);
                _curRemoteClientPhoneInfo =
                               _curRemoteClient?.GetRemoteClientPhoneInfo(CurRemoteClientUUID);
                // Copies the phone's device name onto the base info, so code that reads only the
                // base info still gets the name.
                _curRemoteClientBaseInfo.DeviceName = this._curRemoteClientPhoneInfo.device_name;
                // If any earlier step throws, the event is not raised and the caches may be only
                // partly refreshed; the exception is only logged.
                DSDeviceInfoDataLoaded(args);
            }
            catch (Exception e)
            {
                Log.Message(String.Format(L10n.Exception, "NotifyDeviceInfoDataLoaded", e.ToString()));
            }
        }

        /// <summary>
        /// 通知 设备信息改变
        /// </summary>
        public override void NotifyDeviceInfoDataUpdate(DeviceInfoEventArgs args)
        {
            try
            {
                // Repeats the refresh done on first load, so later property reads reflect the
                // updated device state.
                _curRemoteClientBaseInfo =
                    _curRemoteClient?.GetRemoteClientBaseInfoByUUID(CurRemoteClientUUID);
                _curRemoteClientPhoneInfo =
                               _curRemoteClient?.GetRemoteClientPhoneInfo(CurRemoteClientUUID);
                // Keeps the base info's device name in step with the newly fetched phone info.
                _curRemoteClientBaseInfo.DeviceName = this._curRemoteClientPhoneInfo.device_name;
                // Raised only after both caches and the name copy have succeeded; any failure is
                // logged instead.
                DSDeviceInfoDataUpdate(args);
            }
            catch (Exception e)
            {
                Log.Message(String.Format(L10n.Exception, "NotifyDeviceInfoDataUpdate", e.ToString()));
            }
        }
    }
}
