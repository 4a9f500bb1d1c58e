/*
 * Client service contract for connected phones, mostly addressed by a device UUID. A caller
 * registers an ISFClientServiceCallback, tracks WiFi client tags and connections, requests or
 * queries photo, audio, video, file and clipboard data, and creates, renames, deletes and copies
 * items on the device. Copy operations carry an operationUUID that the stop, decision and
 * over-size calls also take, and the last error for each operation type can be read back.
 */
using System.Collections.Generic;
using System.ServiceModel;
using IxdaLia.Core.Config;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Core.Model.Clipboard;
using IxdaLia.Core.Model.File;
using IxdaLia.Core.Model.Image;
using IxdaLia.Core.Model.Video;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;

namespace IxdaLia.InterfaceContract.WcfInterfaceContract
{
    public interface ISFClientServiceInterface
    {
        /// <summary>
        /// Sets the single listener for ISFClientServiceCallback notifications; the contract takes
        /// one callback, not one per device UUID.
        /// </summary>
        void SetCallBack(ISFClientServiceCallback callback);

        /// <summary>
        /// Add WiFi Remote ClientTag
        /// </summary>
        void AddWifiRmoteClientTag(ConnectionTypeEnum connType, string clientTag);

        void AddtoClearClientTag(ConnectionTypeEnum connType, string clientTag);

        System.Collections.Generic.Dictionary<string, SFRemoteClientBaseInfo> GetReadyWifiRemoteClients();

        SFRemoteClientBaseInfo GetReadyRemoteClientByUUID(string uuid);
        // 建立连接
        void FinalConnect(ConnectionTypeEnum connType, string deviceUUID);
        // 关闭连接
        void ClosePhoneConnection(string deviceUUID);
        // 查询某个uuid是否已经允许连接
        bool IsPhoneTrusted(string uuid);
        // 关闭所有连接
        void CloseAllPhoneConnections();

        SFRemoteClientBaseInfo GetRemoteClientBaseInfoDefault();

        SFRemoteClientBaseInfo GetRemoteClientBaseInfoByUUID(string uuid);

        SFPhoneInfo GetRemoteClientPhoneInfo(string uuid);

        void RequestPictureData(string uuid);

        /// <summary>
        /// Request methods return void or bool, while Query methods return the data. The callback's
        /// thumbnail notifications carry no arguments, so a listener has to fetch the bytes through
        /// the matching Query method, such as QueryPhotoThumbnails.
        /// </summary>
        bool RequestPictureThumbnailData(List<int> mediaIds, string uuid);

        Dictionary<int, byte[]> QueryPhotoThumbnails(List<int> mediaIds, string uuid);

        List<SFImageInfo> QueryPhotos(string uuid);

        List<SFImageAlbumInfo> QueryPhotoAlbums(string uuid);

        List<SFImageInfo> QueryCameraPhotos(string uuid);


        void RequestAudioData(string uuid);

        /// <summary>
        /// Audio thumbnails are requested by albumIds, while QueryAudioThumbnails names its list
        /// mediaIds, so check which IDs an implementation expects before pairing them.
        /// </summary>
        bool RequestAudioThumbnailData(List<int> albumIds, string uuid);

        List<SFFoldInfo> QueryFolds(string uuid);

        List<SFSongInfo> QuerySongs(string uuid);

        Dictionary<int, byte[]> QueryAudioThumbnails(List<int> mediaIds, string uuid);

        List<SFArtistInfo> QueryArtistInfos(string uuid);

        List<SFAlbumInfo> QueryAlbums(string uuid);

        List<SFArtistInfo> QueryGenreInfos(string uuid);

        
        void RequestVideoData(string uuid);

        bool RequestVideoThumbnailData(List<int> mediaIds, string uuid);

        Dictionary<int, byte[]> QueryVideoThumbnails(List<int> mediaIds, string uuid);

        List<SFVideoInfo> QueryVideos(string uuid);

        /// <summary>
        /// isValvodexPhone defaults to true, so other phones must pass false explicitly.
        /// </summary>
        List<SFVideoAlbumInfo> QuerySFAlbumsVideos(string uuid,bool isValvodexPhone=true);

        List<SFVideoInfo> QueryCameraVideos(string uuid);

               
        void RequestFileCount(string Dir, string uuid);

        void RequestAllFileCount(string uuid);
        // for file
        void RequestFilesFileCount(string uuid);

        /// <summary>
        /// isSDCard defaults to false here and on the file thumbnail, query, download-query and
        /// watch members, so callers must pass true explicitly for the SD card variant.
        /// </summary>
        void RequestFileThumbnailData(List<string> files, string uuid, bool isSDCard=false);


        bool RenameFileOnDevice(SFModelType type, string devPath, string newName, string uuid);

        Dictionary<string, byte[]> QueryFileThumbnails(string uuid,List<string> filenames, bool isSDCard = false);

        List<SFFileShowModel> QueryFiles(string uuid, SFFileShowModel f, bool isSDCard = false);

        List<SFFileShowModel> QueryFiles_WithoutRegisterMonitor(string uuid, SFFileShowModel f, bool isSDCard = false);
        
        List<SFFileShowModel> QueryDownloadFiles(string uuid, SFFileShowModel f, bool isSDCard = false);
        List<SFFileShowModel> QueryDownloadFiles_WithoutRegisterMonitor(string uuid, SFFileShowModel f, bool isSDCard = false);

        bool MkdirOnDevice(SFModelType type, string devPath, string dirName, string uuid);

        bool DeleteFileOnDevice(SFModelType type, BaseModel baseModel, string uuid);

        bool DeleteFilesOnDevice(SFModelType type, BaseModel[] baseModels, string uuid);

        /// <summary>
        /// operationUUID names this transfer. StopFileOperation, SetCurFileOperationDeceision and
        /// SetCanFileOverSizeResult take the same kind of ID, which is how a caller targets one
        /// running copy.
        /// </summary>
        bool CopyToDevice(string uuid, SFModelType type, List<string> pcPath, string devPath , string operationUUID);

        /// <summary>
        /// Defaults are overWriteAll false, displayProgress true and ud UserDecision.UDOverrite, so
        /// a caller wanting another conflict choice must pass ud explicitly.
        /// </summary>
        bool CopyFromDevice(string uuid, SFModelType type, List<BaseModel> devPath, string pcPath , string operationUUID , bool overWriteAll = false , bool displayProgress = true , Core.Model.UserDecision ud = UserDecision.UDOverrite);



        void StopFileOperation(string uuid, string operationUUID);

        // 以上的所有 文件操作
        void RegisterWatchFolderChange(string uuid, SFFileShowModel f, SFModelType modelType, bool isSDCard=false);

        List<SFClipboardShowModel> QueryClipboards(string uuid);

        bool PostClipboard(SFClipboardShowModel cb, string uuid);

        bool DeleteClipboard(SFClipboardShowModel cb, string uuid);

        bool ClearClipboards(string uuid);



        /// <summary>
        /// The callback's FileOperationDecisionRequire and CanFileOverSize give only a file name or
        /// nothing at all. The uuid and operationUUID passed here and to SetCanFileOverSizeResult
        /// must therefore come from the caller's own record of the transfer it started.
        /// </summary>
        void SetCurFileOperationDeceision(string uuid,UserDecision ud , string operationUUID);


        void SetCanFileOverSizeResult(string uuid, bool res, string operationUUID);

        /// <summary>
        /// get the last error info
        /// </summary>
        Core.Data.LastErrorInfo GetLastErrorInfo(OperationType op , string uuid);

    }
}
