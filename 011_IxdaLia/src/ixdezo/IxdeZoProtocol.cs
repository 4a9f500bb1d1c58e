#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ixdezo {
  #region Messages
  /// <summary>
  /// The debugger treats every member of this class as non-user code and steps over it. The class
  /// is static, so it only holds shared metadata and is never instantiated.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class IxdeZoProtocol {

    #region Static variables
    /// <summary>
    /// Descriptor of the first top-level message, set from MessageTypes[0] inside the assigner
    /// callback. Like every field in this region, it stays null until the static constructor has
    /// run that callback, and nothing else in this class writes to it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPFile__Descriptor;
    /// <summary>
    /// Accessor table for SSPFile and its Builder. It is built right after the descriptor above,
    /// because its constructor takes that descriptor together with six property names.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFile, global::ixdezo.SSPFile.Builder> internal__static_ixdezo_SSPFile__FieldAccessorTable;
    /// <summary>
    /// Set from MessageTypes[1]. Because the assigner fills descriptors strictly by index, moving
    /// this message inside the descriptor data without moving its assignment would bind the wrong
    /// descriptor here.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPImageFile__Descriptor;
    /// <summary>
    /// Table pairing the SSPImageFile descriptor with six property names. The names are resolved
    /// against the message type and its Builder by reflection.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPImageFile, global::ixdezo.SSPImageFile.Builder> internal__static_ixdezo_SSPImageFile__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[2]. SSPAudioAlbum and SSPVideoAlbum use the same four property names, but
    /// each table resolves them against its own message type.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPImageAlbum__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPImageAlbum, global::ixdezo.SSPImageAlbum.Builder> internal__static_ixdezo_SSPImageAlbum__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[3], the first of two five-field descriptors here. SSPVideoFile at index 5
    /// takes the same names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPAudioFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPAudioFile, global::ixdezo.SSPAudioFile.Builder> internal__static_ixdezo_SSPAudioFile__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[4]. The fields are internal, so other types in this assembly can read
    /// them, but code outside the assembly cannot.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPAudioAlbum__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPAudioAlbum, global::ixdezo.SSPAudioAlbum.Builder> internal__static_ixdezo_SSPAudioAlbum__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPVideoFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPVideoFile, global::ixdezo.SSPVideoFile.Builder> internal__static_ixdezo_SSPVideoFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPVideoAlbum__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPVideoAlbum, global::ixdezo.SSPVideoAlbum.Builder> internal__static_ixdezo_SSPVideoAlbum__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[7], whose table lists three names: Name, Start, EndTime.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPDataRange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDataRange, global::ixdezo.SSPDataRange.Builder> internal__static_ixdezo_SSPDataRange__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[8]. Its table exposes File and Album, the same names that appear on the
    /// single-file messages at indexes 1, 3 and 5.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPFileEvent__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFileEvent, global::ixdezo.SSPFileEvent.Builder> internal__static_ixdezo_SSPFileEvent__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[9], a message whose table has the single name Main. The same name
    /// reappears as the first field of the table at index 62.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPRequest, global::ixdezo.SSPRequest.Builder> internal__static_ixdezo_SSPRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[10]. The type names of this pair and the pair at indexes 12 and 13 are
    /// used as they stand.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPIxdaLiaequest01__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPIxdaLiaequest01, global::ixdezo.SSPIxdaLiaequest01.Builder> internal__static_ixdezo_SSPIxdaLiaequest01__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[11], the widest of the four messages in this family, with five property
    /// names in its table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPIxdaLiaesponse01__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPIxdaLiaesponse01, global::ixdezo.SSPIxdaLiaesponse01.Builder> internal__static_ixdezo_SSPIxdaLiaesponse01__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPIxdaLiaequest02__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPIxdaLiaequest02, global::ixdezo.SSPIxdaLiaequest02.Builder> internal__static_ixdezo_SSPIxdaLiaequest02__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPIxdaLiaesponse02__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPIxdaLiaesponse02, global::ixdezo.SSPIxdaLiaesponse02.Builder> internal__static_ixdezo_SSPIxdaLiaesponse02__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[14]. Each request and response type gets its own descriptor field, even
    /// when, as here, the message has a single field.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPHeartBeatRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPHeartBeatRequest, global::ixdezo.SSPHeartBeatRequest.Builder> internal__static_ixdezo_SSPHeartBeatRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[15]. Its table lists the single name Ay, which also appears at index 32.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPHeartBeatResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPHeartBeatResponse, global::ixdezo.SSPHeartBeatResponse.Builder> internal__static_ixdezo_SSPHeartBeatResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[16], whose table lists Vkey. The upload request at index 36 reuses that
    /// name.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPQuitRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPQuitRequest, global::ixdezo.SSPQuitRequest.Builder> internal__static_ixdezo_SSPQuitRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetDeviceInfoRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetDeviceInfoRequest, global::ixdezo.SSPGetDeviceInfoRequest.Builder> internal__static_ixdezo_SSPGetDeviceInfoRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetDeviceInfoResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetDeviceInfoResponse, global::ixdezo.SSPGetDeviceInfoResponse.Builder> internal__static_ixdezo_SSPGetDeviceInfoResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[19]. Its table has seven names, the longest list in this file next to
    /// nothing else, and that list must line up with the descriptor's field order.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetDirFilesRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetDirFilesRequest, global::ixdezo.SSPGetDirFilesRequest.Builder> internal__static_ixdezo_SSPGetDirFilesRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[20]. Its table lists three names: CurFiles, OthersCA, GalleryCa.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetDirFilesResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetDirFilesResponse, global::ixdezo.SSPGetDirFilesResponse.Builder> internal__static_ixdezo_SSPGetDirFilesResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetFileCountRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetFileCountRequest, global::ixdezo.SSPGetFileCountRequest.Builder> internal__static_ixdezo_SSPGetFileCountRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetFileCountResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetFileCountResponse, global::ixdezo.SSPGetFileCountResponse.Builder> internal__static_ixdezo_SSPGetFileCountResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[23]. The same DeviceId and PathNeedEncode pair opens several request
    /// tables in this file.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPFileExistRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFileExistRequest, global::ixdezo.SSPFileExistRequest.Builder> internal__static_ixdezo_SSPFileExistRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPFileExistResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFileExistResponse, global::ixdezo.SSPFileExistResponse.Builder> internal__static_ixdezo_SSPFileExistResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPCreateFolderRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPCreateFolderRequest, global::ixdezo.SSPCreateFolderRequest.Builder> internal__static_ixdezo_SSPCreateFolderRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPCreateFolderResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPCreateFolderResponse, global::ixdezo.SSPCreateFolderResponse.Builder> internal__static_ixdezo_SSPCreateFolderResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[27]. This is one of the few request types whose table does not begin with
    /// DeviceId.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPRenameFileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPRenameFileRequest, global::ixdezo.SSPRenameFileRequest.Builder> internal__static_ixdezo_SSPRenameFileRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[28]. Its table uses Result, Pat, Tot, the same three names as the
    /// create-folder and delete-file responses.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPRenameFileResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPRenameFileResponse, global::ixdezo.SSPRenameFileResponse.Builder> internal__static_ixdezo_SSPRenameFileResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPDeleteFileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDeleteFileRequest, global::ixdezo.SSPDeleteFileRequest.Builder> internal__static_ixdezo_SSPDeleteFileRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPDeleteFileResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDeleteFileResponse, global::ixdezo.SSPDeleteFileResponse.Builder> internal__static_ixdezo_SSPDeleteFileResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[31]. The response side of this exchange spans two types, a header at
    /// index 32 and a body at index 33.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPMonitorFolderRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPMonitorFolderRequest, global::ixdezo.SSPMonitorFolderRequest.Builder> internal__static_ixdezo_SSPMonitorFolderRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[32]. It is one of three header types in this file, with the others at
    /// indexes 35 and 37.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPMonitorFolderResponseHeader__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPMonitorFolderResponseHeader, global::ixdezo.SSPMonitorFolderResponseHeader.Builder> internal__static_ixdezo_SSPMonitorFolderResponseHeader__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPMonitorFolderResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPMonitorFolderResponse, global::ixdezo.SSPMonitorFolderResponse.Builder> internal__static_ixdezo_SSPMonitorFolderResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[34], a request whose table has three names ending in Ip.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPDownloadFileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDownloadFileRequest, global::ixdezo.SSPDownloadFileRequest.Builder> internal__static_ixdezo_SSPDownloadFileRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[35]. Its table carries the single name I.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPDownloadFileResponseHeader__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDownloadFileResponseHeader, global::ixdezo.SSPDownloadFileResponseHeader.Builder> internal__static_ixdezo_SSPDownloadFileResponseHeader__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[36]. Its table lists Vkey and Ip.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPUploadFileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPUploadFileRequest, global::ixdezo.SSPUploadFileRequest.Builder> internal__static_ixdezo_SSPUploadFileRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[37], whose table holds the single name P.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPUploadFileResponseHeader__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPUploadFileResponseHeader, global::ixdezo.SSPUploadFileResponseHeader.Builder> internal__static_ixdezo_SSPUploadFileResponseHeader__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[38]. Its table exposes ChunksBoundary, a name the clipboard messages at
    /// indexes 52 and 53 also use.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPUploadFileResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPUploadFileResponse, global::ixdezo.SSPUploadFileResponse.Builder> internal__static_ixdezo_SSPUploadFileResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[39]. Its table lists DeviceId, H and Ip.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetThumbnailRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetThumbnailRequest, global::ixdezo.SSPGetThumbnailRequest.Builder> internal__static_ixdezo_SSPGetThumbnailRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[40]. Its table exposes the single name Vke.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetThumbnailResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetThumbnailResponse, global::ixdezo.SSPGetThumbnailResponse.Builder> internal__static_ixdezo_SSPGetThumbnailResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[41]. This is the first of three request and response pairs, for photo,
    /// video and audio libraries, laid out the same way at indexes 41 to 46.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetPhotoLibraryRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetPhotoLibraryRequest, global::ixdezo.SSPGetPhotoLibraryRequest.Builder> internal__static_ixdezo_SSPGetPhotoLibraryRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetPhotoLibraryResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetPhotoLibraryResponse, global::ixdezo.SSPGetPhotoLibraryResponse.Builder> internal__static_ixdezo_SSPGetPhotoLibraryResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetVideoLibraryRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetVideoLibraryRequest, global::ixdezo.SSPGetVideoLibraryRequest.Builder> internal__static_ixdezo_SSPGetVideoLibraryRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetVideoLibraryResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetVideoLibraryResponse, global::ixdezo.SSPGetVideoLibraryResponse.Builder> internal__static_ixdezo_SSPGetVideoLibraryResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetAudioLibraryRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetAudioLibraryRequest, global::ixdezo.SSPGetAudioLibraryRequest.Builder> internal__static_ixdezo_SSPGetAudioLibraryRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetAudioLibraryResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetAudioLibraryResponse, global::ixdezo.SSPGetAudioLibraryResponse.Builder> internal__static_ixdezo_SSPGetAudioLibraryResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[47]. This is the first of three library-change messages at indexes 47 to
    /// 49, each with FileEvent and ChangeAlbumEvent.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPPhotoLibraryChange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPPhotoLibraryChange, global::ixdezo.SSPPhotoLibraryChange.Builder> internal__static_ixdezo_SSPPhotoLibraryChange__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPVideoLibraryChange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPVideoLibraryChange, global::ixdezo.SSPVideoLibraryChange.Builder> internal__static_ixdezo_SSPVideoLibraryChange__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPAudioLibraryChange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPAudioLibraryChange, global::ixdezo.SSPAudioLibraryChange.Builder> internal__static_ixdezo_SSPAudioLibraryChange__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[50]. The clipboard request and response messages that follow, at indexes
    /// 51 to 59, sit next to it in the descriptor order.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPClipboard__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPClipboard, global::ixdezo.SSPClipboard.Builder> internal__static_ixdezo_SSPClipboard__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetClipboardRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetClipboardRequest, global::ixdezo.SSPGetClipboardRequest.Builder> internal__static_ixdezo_SSPGetClipboardRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPGetClipboardResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetClipboardResponse, global::ixdezo.SSPGetClipboardResponse.Builder> internal__static_ixdezo_SSPGetClipboardResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPPostClipboardRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPPostClipboardRequest, global::ixdezo.SSPPostClipboardRequest.Builder> internal__static_ixdezo_SSPPostClipboardRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPPostClipboardResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPPostClipboardResponse, global::ixdezo.SSPPostClipboardResponse.Builder> internal__static_ixdezo_SSPPostClipboardResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[55]. Its response at index 56 has no fields, so that table is built from
    /// an empty name array.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPClearClipboardRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPClearClipboardRequest, global::ixdezo.SSPClearClipboardRequest.Builder> internal__static_ixdezo_SSPClearClipboardRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPClearClipboardResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPClearClipboardResponse, global::ixdezo.SSPClearClipboardResponse.Builder> internal__static_ixdezo_SSPClearClipboardResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPDeleteClipboardRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDeleteClipboardRequest, global::ixdezo.SSPDeleteClipboardRequest.Builder> internal__static_ixdezo_SSPDeleteClipboardRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[58], the second message in this file whose accessor table is given no
    /// property names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPDeleteClipboardResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDeleteClipboardResponse, global::ixdezo.SSPDeleteClipboardResponse.Builder> internal__static_ixdezo_SSPDeleteClipboardResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[59]. Its table exposes FileEvent and ChangeItemEvent.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPClipboardChange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPClipboardChange, global::ixdezo.SSPClipboardChange.Builder> internal__static_ixdezo_SSPClipboardChange__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[60]. Its table has four names, in the order PathNeedEncode, Vge, Ot,
    /// DeviceId.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPCancelRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPCancelRequest, global::ixdezo.SSPCancelRequest.Builder> internal__static_ixdezo_SSPCancelRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[61]. The response at index 62 uses Main again as its first field name.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPPhotoSyncRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPPhotoSyncRequest, global::ixdezo.SSPPhotoSyncRequest.Builder> internal__static_ixdezo_SSPPhotoSyncRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPPhotoSyncResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPPhotoSyncResponse, global::ixdezo.SSPPhotoSyncResponse.Builder> internal__static_ixdezo_SSPPhotoSyncResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[63]. The item type that follows at index 64 is a separate top-level
    /// message with its own table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPFileChange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFileChange, global::ixdezo.SSPFileChange.Builder> internal__static_ixdezo_SSPFileChange__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPFileChangeItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFileChangeItem, global::ixdezo.SSPFileChangeItem.Builder> internal__static_ixdezo_SSPFileChangeItem__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[65]. Its table lists DeviceId and BufEvent.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPSyncMonitorRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPSyncMonitorRequest, global::ixdezo.SSPSyncMonitorRequest.Builder> internal__static_ixdezo_SSPSyncMonitorRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPSyncMonitorResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPSyncMonitorResponse, global::ixdezo.SSPSyncMonitorResponse.Builder> internal__static_ixdezo_SSPSyncMonitorResponse__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[67]. Its table lists DeviceId, H and PathNeedEncode.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPUpdateFileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPUpdateFileRequest, global::ixdezo.SSPUpdateFileRequest.Builder> internal__static_ixdezo_SSPUpdateFileRequest__FieldAccessorTable;
    /// <summary>
    /// Holds MessageTypes[68], the last index the assigner reads. A descriptor with fewer than 69
    /// top-level messages would make one of these index lookups fail.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ixdezo_SSPUpdateFileResponse__Descriptor;
    /// <summary>
    /// The last accessor table, built from the index-68 descriptor and the single name Data. The
    /// same name also appears at indexes 33 and 66.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPUpdateFileResponse, global::ixdezo.SSPUpdateFileResponse.Builder> internal__static_ixdezo_SSPUpdateFileResponse__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// The root file descriptor. Any access to this property first triggers the static constructor,
    /// and the constructor sets the backing field inside the assigner callback, so callers never
    /// see it unset.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      // Marks only the getter as non-user code, so the debugger steps over this trivial read.
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor, written once, as the first statement of the assigner. The
    /// later lookups in the callback read MessageTypes through the property, so they depend on this
    /// field already being set.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// The body is empty, so any registry passed in comes back unchanged. No extension fields are
    /// added to it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// The static constructor runs once per application domain, before the first access to any
    /// static member. If the descriptor data cannot be decoded or built, the exception surfaces as
    /// a TypeInitializationException, and later accesses to the class fail as well.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    static IxdeZoProtocol() {
      // The pieces are compile-time constant strings, so they join into one literal.
      // Convert.FromBase64String decodes it to the serialized descriptor bytes and throws
      // FormatException if the text is not valid Base64. The bytes are handed to
      // InternalBuildGeneratedFileFrom below. The contents must list the top-level messages in the
      // same order the assigner indexes them.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "CilTbWFydFN5bmNQcm90b2NvbC5wcm90bxIJc21hcnRzeW5jIrICCgdTU1Bm" +
          "aWxlEhAKBG5hbWUYASACKAk6ADITCgVzdGF0ZRgCIAIoBToAMmIKBHR5cGUY" +
          "AyACKA46PE5PVF9TV0lUQ0g6CkFMQlVNX0RJUjoISFRUUF9GSUxFOghVTktO" +
          "T1dOOgtEUk9QQk9YX0RJUjoSU1ZOX0RPQ1VNRU5UX05FV1MuEjAKB2ltYWdl" +
          "cxgEIAEoCzIfLnNtYXJ0c3luYy5TU1BJbWFnZUZpbGUuaW1hZ2VzEjAKB2F1" +
          "ZGlvcxgFIAEoCzIfLnNtYXJ0c3luYy5TU1BBdWRpb0ZpbGUuYXVkaW9zEjAK" +
          "B3ZpZGVvcxgGIAEoCzIfLnNtYXJ0c3luYy5TU1BWaWRlb0ZpbGUudmlkZW9z" +
          "IvQBCghTU1BJbWFnZRIsCgRmaWxlGAEgAigLMh4uc21hcnRzeW5jLlNTUEZp" +
          "bGUuaW1hZ2VzLmZpbGUSFQoJZGltZW5zaW9uGAIgAigJOgIAMhIKBHRpbWUY" +
          "AyACKAk6ADIWCghsb2NhdGlvbhgEIAIoCToEAEBARBIVCgl0aHVtYm5haWwY" +
          "BSACKAk6AgAwEi8KBWFsYnVtGAYgAigLMiAuc21hcnRzeW5jLlNTUEltYWdl" +
          "QWxidW0uaW1hZ2VzLmFsYnVtIlsKCVNTUEFsYnVtEhAKBG5hbWUYASACKAky" +
          "ADIUCgpmaWxlQ291bnQYAiACKAU6ADIQCghmaWxlU2l6ZRgDIAIoBToAMhUK" +
          "CXRodW1ibmFpbBgEIAIoCToCADAinwEKCVNTUEF1ZGlvEiwKBGZpbGUYASAC" +
          "KAsyHi5zbWFydHN5bmMuU1NQRmlsZS5hdWRpb3MuZmlsZRIVCglkdXJhdGlv" +
          "bhgCIAIoCToCADISCgR0aW1lGAMgAigJOgIAMhUKCXRodW1ibmFpbBgEIAIo" +
          "CToCADAwEiwKBWFsYnVtGAcgAigLMh0uc21hcnRzeW5jLlNTUEF1ZGlvQWxi" +
          "dW0uYXVkaW9zLmFsYnVtIl0KCVNTUEF1ZGlvUxIQCgRuYW1lGAEgAigJMgIA" +
          "MhQKCmZpbGVDb3VudBgCIAIoBToAMhAKCGZpbGVTaXplGAMgAigFOgAyFQoJ" +
          "dGh1bWJuYWlsGAQgAigJOgIAMCKfAQoJU1NQVmlkZW9GEiwKBGZpbGUYASAC" +
          "KAsyHi5zbWFydHN5bmMuU1NQRmlsZS52aWRlb3MuZmlsZRIVCglkdXJhdGlv" +
          "bhgCIAIoCToCADISCgR0aW1lGAMgAigJOgIAMhUKCXRodW1ibmFpbBgEIAIo" +
          "CToCADAwEiwKBWFsYnVtGAcgAigLMh0uc21hcnRzeW5jLlNTUFZpZGVvQWxi" +
          "dW0uYXVkaW9zLmFsYnVtIl0KCVNTUFZpZGVvUxIQCgRuYW1lGAEgAigJMgIA" +
          "MhQKCmZpbGVDb3VudBgCIAIoBToAMhAKCGZpbGVTaXplGAMgAigFOgAyFQoJ" +
          "dGh1bWJuYWlsGAQgAigJOgIAMCKzAQoMU1NQRGF0YVJhbmdlEhAKBG5hbWUY" +
          "ASACKAk6ADIUCgRzdGFydBgCIAIoAzoAOgIwMBIaCghlbmRfdGltZRgDIAIo" +
          "AzoAQMddUABoAHABeACAAQCIAQCSAQAQASIrCghTU1BSZXF1ZXN0Eh8KBG1h" +
          "aW4YASACKAsyES5zbWFydHN5bmMuU1NQTWFpbiLOAQoIU1NQTWFpbhIeCgR0" +
          "eXBlGAEgAigOMhAuc21hcnRzeW5jLlNTUFR5cGUSGQoJc3RhdHVzQ29kZRgC" +
          "IAIoDToEAEBFRBIcCg5zdGF0dXNSZWFzb25TdHIYAyACKAk6BAAwMDASNwoE" +
          "ZmlsZRgEIAIoCzInLnNtYXJ0c3luYy5TU1BHZXREaXJGaWxlc1Jlc3BvbnNl" +
          "LkRhdGEuYnVmEikKB2hhbmRTaGsYBSACKAsyGC5zbWFydHN5bmMuU1NQSGFu" +
          "ZFNoYWtlORI3CghtZXRhRGF0YRgGIAIoCzIlLnNtYXJ0c3luYy5TU1BHZXRQ" +
          "aG90b0xpYnJhcnlSZXNwb25zZS5EYXRhEjkKCWJ1ZkV2ZW50cxgHIAIoCzIm" +
          "LnNtYXJ0c3luYy5TU1BTeW5jTW9uaXRvclJlc3BvbnNlLkRhdGEuYnVmIjkK" +
          "FVNTUEhhbmRTaGFrZVJlcXVlc3QwMRIhCgdyZXF1ZXN0GAEgASgLMhAuc21h" +
          "cnRzeW5jLlNTUFJlcSLUAQoWU1NQSGFuZFNoYWtlUmVzcG9uc2UwMRIkCghy" +
          "ZXNwb25zZRgBIAEoCzISLnNtYXJ0c3luYy5TU1BSZXNwEhsKA2lvcxgCIAEo" +
          "CzIOLnNtYXJ0c3luYy5TU1BJbxIjCgtkZXZpY2VJbmZvcxgDIAEoCzIOLnNt" +
          "YXJ0c3luYy5TU1BJbxIqChJlc3NlbnRpYWxEZXZpY2VJbmZvGAQgASgLMg4u" +
          "c21hcnRzeW5jLlNTUElvEjIKHGVzc2VudGlhbERldmljZUluZm9WZXJzaW9u" +
          "GAUgASgLMgwuc21hcnRzeW5jLlNTUFYiUwoWU1NQSGFuZFNoYWtlUmVxdWVz" +
          "dDAyEiQKCHJlcXVlc3QYASABKAsyEi5zbWFydHN5bmMuU1NQUmVxEhsKA2lv" +
          "cxgCIAEoCzIOLnNtYXJ0c3luYy5TU1BJbyLRAQoWU1NQSGFuZFNoYWtlUmVz" +
          "cG9uc2UwMhIkCghyZXNwb25zZRgBIAEoCzISLnNtYXJ0c3luYy5TU1BSZXNw" +
          "EisKG3NlY3VyaXR5RGV2aWNlSW5mb1ZlcnNpb24YAiABKAsyBi5zbWFydHN5" +
          "bmMuViIsCg9TU1BIZWFydEJlYXRSZXF1ZXN0EhkKB3Z2ZXJzaW9uGAEgASgL" +
          "MghzbWFydHN5bmMiHgoQU1NQSGVhcnRCZWF0UmVzcG9uc2USCgoCYXkYASAC" +
          "KAkiJQoPU1NQUXVpdFJlcXVlc3QSEgoEdmtleRgBIAIoCzIEc21hcnRzeW5j" +
          "Ij0KGVNTUEdldERldmljZUluZm9SZXF1ZXN0Eh0KB2RldmljZUlkGAEgAigL" +
          "Mgxzc3BEZXZpY2VJZCI/ChpTU1BHZXREZXZpY2VJbmZvUmVzcG9uc2USIQoG" +
          "aW5mbyBtc2cxChILc3NwRGV2aWNlSWQi1wIKF1NTUEdldERpckZpbGVzUmVx" +
          "dWVzdBIdCgdkZXZpY2VJZBgBIAIoCzIMc3NwRGV2aWNlSWQSFAoMcGF0aE5l" +
          "ZWRFbmNvZGUYAiACKAkSDgoGb2Zmc2V0GAMgAigDEjYKCGZpbGVUeXBlGAQg" +
          "AigOMiQuc21hcnRzeW5jLlNTUEdldERpckZpbGVzUmVxdWVzdC5GaWxlVHlw" +
          "ZRIPCgdjb3VudEFjaxgFIAIoBRJCCgtvcmRlckJ5VHlwZRgGIAIoDjItLnNt" +
          "YXJ0c3luYy5TU1BHZXREaXJGaWxlc1JlcXVlc3QuT3JkZXJCeVR5cGUSQgoJ" +
          "b3JkZXJNb2RlGAcgAigOMi8uc21hcnRzeW5jLlNTUEdldERpckZpbGVzUmVx" +
          "dWVzdC5PcmRlclNlcXVlbmNlTW9kZSJuCghGaWxlVHlwZRIJCgVTSU5HTEUQ" +
          "ABIJCgVJTUFHRRABEgkKBUFVRElPEAISCQoFVklERU8QAxIICgRJQUxMEAQS" +
          "CAoESE9NRRAFEggKBE1FTU8QBhIJCgVUUkFTSBAHEgkKBVBBUkVOEAgilwEK" +
          "C09yZGVyQnlUeXBlEgoKBk53b3JlZBAAEg0KCUNoYXJWYWx1ZRABEhAKDEFw" +
          "cGx5Q3JlYXRlZBACEhcKE0FwcGx5U2F0cGV5Q3JlYXRlZBADEhAKDEFwcGx5" +
          "TW9kaWZpZWQQBBIXChNBcHBseUxhc291ckNyZWF0ZWQQBSgAMgIoATI3ChFP" +
          "cmRlclNlcXVlbmNlTW9kZRIOCgpBc2NlbmRpbmcQABIPCgtEZXNjZW5kaW5n" +
          "EAEomwEKGFNTUEdldERpckZpbGVzUmVzcG9uc2UuRGF0YRIcCghjdXJGaWxl" +
          "cxgBIAEoCzIKLnNtYXJ0c3luYy4SHAoIb3RoZXJzQ0EYAiABKAsyCi5zbWFy" +
          "dHN5bmMSHAoIZ2FsbGVyeUNhGAMgASgLMgouc21hcnRzeW5jKhICCgV2YWwx" +
          "EgIKBXZhbDIyOwoEYnVmMBIsChJTU1BHZXREaXJGaWxlc1JlcG9uc2USFgoO" +
          "dXNlOEJpdENvbXByZXNzGAEgASgIImgKFVNTUEdldEZpbGVDb3VudFJlcXVl" +
          "c3QSHQoHZGV2aWNlSWQYASACKAsyDHNzcERldmljZUlkEhQKDHBhdGhOZWVk" +
          "RW5jb2RlGAIgAigJEg8KB2NoZWNrQ2EYAyACKAgiOAoWU1NQR2V0RmlsZUNv" +
          "dW50UmVzcG9uc2USJQoGcmVzdWx0GAIgAigLMhUuc21hcnRzeW5jLlNTUEZp" +
          "bGVSYW5nZSJnChRTU1BGaWxlRXhpc3RSZXF1ZXN0EiMKCWRldmljZUlkGAEg" +
          "AigLMhAuc21hcnRzeW5jLlNTUERldmljZUlkEhQKDHBhdGhOZWVkRW5jb2Rl" +
          "GAIgAigJIkIKFVNTUEZpbGVFeGlzdFJlc3BvbnNlEiUKBnJlc3VsdBgCIAIo" +
          "CzIVLnNtYXJ0c3luYy5TU1BGaWxlUmFuZ2UiYAoYU1NQQ3JlYXRlRm9sZGVy" +
          "UmVxdWVzdBIdCgdkZXZpY2VJZBgBIAIoCzIMc3NwRGV2aWNlSWQSFAoMcGF0" +
          "aE5lZWRFbmNvZGUYAiACKAkSCwoDcGF0GAMgAigJImUKGVNTUENyZWF0ZUZv" +
          "bGRlclJlc3BvbnNlEiUKBnJlc3VsdBgCIAIoCzIVLnNtYXJ0c3luYy5TU1BG" +
          "aWxlUmFuZ2USAggBEgsKA3BhdBgDIAIoCRILCgN0b3QYBCACKAkiRQoWU1NQ" +
          "UmVuYW1lRmlsZVJlcXVlc3QSFAoMcGF0aE5lZWRFbmNvZGUYAiACKAkSDAoE" +
          "bmV3UBgDIAIoCSJmChdTU1BSZW5hbWVGaWxlUmVzcG9uc2USJQoGcmVzdWx0" +
          "GAIgAigLMhUuc21hcnRzeW5jLlNTUEZpbGFSYW5nZRICCAESCwoDcGF0GAMg" +
          "AigJEgsKA3RvdBgEIAIoCSKBAQoVU1NQRGVsZXRlRmlsZVJlcXVlc3QSHQoH" +
          "ZGV2aWNlSWQYASACKAsyDHNzcERldmljZUlkEhQKDHBhdGhOZWVkRW5jb2Rl" +
          "GAIgAigJEhMKC2ZpbGVOYW1lUFJVOBgDIAIoCRIPCgdjaGVja0NhGAQgAigI" +
          "ImsKFlNTUERlbGV0ZUZpbGVSZXNwb25zZRIlCgZyZXN1bHQYAiACKAsyFS5z" +
          "bWFydHN5bmMuU1NQRmlsZVJhbmdlEgIIARILCgNwYXQYAyACKAkSCwoDdG90" +
          "GAQgAigJIkUKF1NTUE1vbml0b3JGb2xkZXJSZXF1ZXN0Eh0KB2RldmljZUlk" +
          "GAEgAigLMgxzc3BEZXZpY2VJZBIUCgxwYXRoTmVlZEVuY29kZRgCIAIoCSIq" +
          "ChxTU1BNb25pdG9yRm9sZGVyUmVzcG9uc2VIZWFkZXISCgoCYXkYASACKAki" +
          "NgoYU1NQTW9uaXRvckZvbGRlclJlc3BvbnNlEhoKBGRhdGEYASACKAsyDC5z" +
          "bWFydHN5bmMiVQoZU1NQRG93bmxvYWRGaWxlUmVxdWVzdBIdCgdkZXZpY2VJ" +
          "ZBgBIAIoCzIMc3NwRGV2aWNlSWQSFAoMcGF0aE5lZWRFbmNvZGUYAiACKAkS" +
          "CgoCaXAYAyACKAkiLQogU1NQRG93bmxvYWRGaWxlUmVzcG9uc2VIZWFkZXIS" +
          "CQoBaRgBIAIoAiI7ChdTU1BVcGxvYWRGaWxlUmVxdWVzdBISCgR2a2V5GAEg" +
          "AigLMgRzbWFydHN5bmMSCgoCaXAYAiACKAkiJQoeU1NQVXBsb2FkRmlsZVJl" +
          "c3BvbnNlSGVhZGVyEgkKAXAYAiACKAUiLQoUU1NQVXBsb2FkRmlsZVJlc3Bv" +
          "bnNlEhUKDWNodW5rc0JvdW5kYXJ5GAIgAigJIkQKGFNTUEdldFRodW1ibmFp" +
          "bFJlcXVlc3QSHQoHZGV2aWNlSWQYASACKAsyDHNzcERldmljZUlkEgkKAWgY" +
          "AiACKAUiKAoZU1NQR2V0VGh1bWJuYWlsUmVzcG9uc2USCwoDdmtlGAIgAigE" +
          "Ih0KG1NTUEdldFBob3RvTGlicmFyeVJlcXVlc3QiOAocU1NQR2V0UGhvdG9M" +
          "aWJyYXJ5UmVzcG9uc2USGAoIcGhvdG9MaWIYAiACKAsyBi5zbWFydHN5bmMi" +
          "GwoZU1NQR2V0VmlkZW9MaWJyYXJ5UmVxdWVzdCI3Chp" +
          "TU1BHZXRWaWRlb0xpYnJhcnlSZXNwb25zZRIZCgd2aWRlb0xpYhgCIAIoCzII" +
          "LnNtYXJ0c3luYyIbChlTU1BHZXRBdWRpb0xpYnJhcnlSZXF1ZXN0IjcKGlNT" +
          "UEdldEF1ZGlvTGlicmFyeVJlc3BvbnNlEhkKB2F1ZGlvTGliGAIgAigLMggu" +
          "c21hcnRzeW5jIr4BChZTU1BQaG90b0xpYnJhcnlDaGFuZ2USLQoJZmlsZUV2" +
          "ZW50GAIgAigLMhouc21hcnRzeW5jLlNTUEZpbGVFdmVudC5maWxlEk0KEWNo" +
          "YW5nZUFsYnVtRXZlbnQYAyADKAsyMi5zbWFydHN5bmMuU1NQUGhvdG9MaWJy" +
          "YXJ5Q2hhbmdlLnVuRXZlbnQudW5DaGFuZ2UiJwoIdW5FdmVudBIbCgt1bkNo" +
          "YW5nZUZpbGUYAyACKAsyBi5zbWFydHN5bmMiwgEKFlNTUFZpZGVvTGlicmFy" +
          "eUNoYW5nZRItCglmaWxlRXZlbnQYAiACKAsyGi5zbWFydHN5bmMuU1NQRmls" +
          "ZUV2ZW50LmZpbGUSSwoPY2hhbmdlQWxidW1FdmVudBgDIAMoCzIyLnNtYXJ0" +
          "c3luYy5TU1BWaWRlb0xpYnJhcnlDaGFuZ2UudW5FdmVudC51bkNoYW5nZSIn" +
          "Cgh1bkV2ZW50EhsKC3VuQ2hhbmdlRmlsZRgDIAIoCzIGLnNtYXJ0c3luYyKC" +
          "AQoWU1NQQXVkaW9MaWJyYXJ5Q2hhbmdlEi8KCWZpbGVFdmVudBgCIAIoCzIc" +
          "LnNtYXJ0c3luYy5TU1BBdWRpb0ZpbGUuZmlsZRIjCg9jaGFuZ2VBbGJ1bUV2" +
          "ZW50GAMgAygLMgouc21hcnRzeW5jIqQBCgtTU1BDbGlwYm9hcmQSDgoGdHlw" +
          "ZU1hchgDIAIoBTIAEhAKCGltZ0l0ZW1NchgEIAIoBTIAEhAKCGltZ1BhdGhN" +
          "chgFIAIoBTIAEhAKCHR4dEl0ZW1NchgGIAIoBTIAEhAKCHR4dFZhbHVlTXIY" +
          "ByACKAUyABIQCgh1cmxJdGVtTXIYCCACKAUyAChAIk0KF1NTUEdldENsaXBi" +
          "b2FyZFJlcXVlc3QSHQoHZGV2aWNlSWQYASACKAsyDHNzcERldmljZUlkEhQK" +
          "DHBhdGhOZWVkRW5jb2RlGAIgAigJImMKGFNTUEdldENsaXBib2FyZFJlc3Bv" +
          "bnNlEikKB2NvbnRlbnQYAiABKAsyGC5zbWFydHN5bmMuU1NQQ2xpcGJvYXJk" +
          "EgIIARIVCg1jaHVua3NCb3VuZGFyeRgDIAEoCSJ+ChlTU1BQb3N0Q2xpcGJv" +
          "YXJkUmVxdWVzdBId" +
          "CgdkZXZpY2VJZBgBIAIoCzIMc3NwRGV2aWNlSWQSLwoHY29udGVudBgCIAEo" +
          "CzIYLnNtYXJ0c3luYy5TU1BDbGlwYm9hcmQSAggBEhUKDWNodW5rc0JvdW5k" +
          "YXJ5GAMgAigJEgoKAmlwGAQgAigJIn0KGlNTUFBvc3RDbGlwYm9hcmRSZXNw" +
          "b25zZRINCgVhcHBJRBgCIAIoCRIvCg1jbGlwYm9hcmREYXRhGAMgASgLMhgu" +
          "c21hcnRzeW5jLlNTUENsaXBib2FyZBILCgN0b3QYBSACKAkiTwoZU1NQQ2xl" +
          "YXJDbGlwYm9hcmRSZXF1ZXN0Eh0KB2RldmljZUlkGAEgAigLMgxzc3BEZXZp" +
          "Y2VJZBISCghvcGVyUHJpGAIgAigOMgAiHAoaU1NQQ2xlYXJDbGlwYm9hcmRS" +
          "ZXNwb25zZSJqChlTU1BEZWxldGVDbGlwYm9hcmRSZXF1ZXN0Eh0KB2Rldmlj" +
          "ZUlkGAEgAigLMgxzc3BEZXZpY2VJZBIvCgdjb250ZW50GAIgAigLMhguc21h" +
          "cnRzeW5jLlNTUENsaXBib2FyZCIcChpTU1BEZWxldGVDbGlwYm9hcmRSZXNw" +
          "b25zZSKMAgoQU1NQQ2xpcGJvYXJkQ2hhbmdlEi8KCWZpbGVFdmVudBgCIAEo" +
          "CzIcLnNtYXJ0c3luYy5TU1BGaWxlRXZlbnQuZmlsZRI/Cg5jaGFuZ2VJdGVt" +
          "RXZlbnQYAyADKAsyJy5zbWFydHN5bmMuU1NQQ2xpcGJvYXJkQ2hhbmdlLnVu" +
          "RXZlbnQS/gEKCHVuRXZlbnQSGwoLdW5DaGFuZ2VGaWxlGAMgASgLMgYucGJf" +
          "VHlwEikKCXVuQ2hhbmdlSW0YBCABKAsyFi5zbWFydHN5bmMuU1NQRmlsZUNo" +
          "YW5nZRIpCgl1bkNoYW5nZVR2GAUgASgLMhYuc21hcnRzeW5jLlNTUEZpbGVD" +
          "aGFuZ2USKwoLdW5DaGFuZ2VUeHQYBiABKAsyFi5zbWFydHN5bmMuU1NQRmls" +
          "ZUNoYW5nZRIrCgt1bkNoYW5nZVVybBgHIAEoCzIWLnNtYXJ0c3luYy5TU1BG" +
          "aWxlQ2hhbmdlIm4KFFNTUENhbmNlbFJlcXVlc3ROb1JlYWQSFAoMcGF0aE5l" +
          "ZWRFbmNvZGUYAiACKAkSBQoDdmdlGAMgAigCEggKAm90GAQgAigFEh0KB2Rl" +
          "dmljZUlkGAUgAigLMgxzc3BEZXZpY2VJZCKgAQoSU1NQUGhvdG9TeW5jUmVx" +
          "dWVzdBIdCgdkZXZpY2VJZBgBIAIoCzIMc3NwRGV2aWNlSWQSEwoLZGV2aWNl" +
          "TmFtZU0YAiACKAkSFAoMZGV2aWNlTW9kZWxNGAMgAigJEiQKCGZpbGVNdWx0" +
          "aRgEIAIoCzISLnNtYXJ0c3luYy5TU1BNYWluIm8KE1NTUFBob3RvU3luY1Jl" +
          "c3BvbnNlEh0KA21haW4YASACKAsyEC5zbWFydHN5bmMuU1NQTWFpbhIrCglw" +
          "aG90b1N5bmMYBCACKAsyGC5zbWFydHN5bmMuU1NQUGhvdG9TeW5jSW5mbyKl" +
          "AQoNU1NQRmlsZUNoYW5nZRIdCgdkZXZpY2VJZBgBIAIoCzIMc3NwRGV2aWNl" +
          "SWQSMgoKY2hhbmdlSXRlbRgCIAIoCzIeLnNtYXJ0c3luYy5TU1BGaWxlQ2hh" +
          "bmdlLnVuRXZlbnQaIQoIdW5FdmVudBIVCg10b3RhbENoYW5nZUNvdW50GAMg" +
          "AigFIpwCChFTU1BGaWxlQ2hhbmdlSXRlbRIXCgZ0eXBlTXIYASACKAUyBwog" +
          "BVNJTkdMEiAKE2NoYW5nZWRBZnRlck1kNU11bHRpchgBIAIoDDIHCgVNdWx0" +
          "aSJzCgRTU1BYGjsKCHVuRXZlbnQSDgoGc3RhdHVzGAMgAigIMgIYABINCgV0" +
          "eXBlMRgFIAEoCzIAKiYKBUVyVHlwEhUKAHMSBgoCZzAQARIUAHoQBgoPXzVG" +
          "bGcBMngKClR5cGVfSWdyM3cSBAoAOAESDgoKX0VYSVNUVjJ5MTEQAlABSDLy" +
          "6tYBCkwKBE1FRE9SEh4KCkVfQlVGRkVSMjEQ05otGg0KCUlPQnVmZmVy" +
          "LmU6CAoEYnVmMBryAToIEAIY9gM6CxCChXgwj7gBMI+pATj2AwqSAQoGZS5p" +
          "bWFnZQoFdmFsMTESBAoAIAEKBXZhbDEyEgQKACABCgV2YWx1ZRICCAEKBWZp" +
          "bGVzEjwKBWltYWdlEiwKBmZpbGVzPTASIwoDJV4wMgokaW1hZ2VzP11cfjkw" +
          "MTIzNDU2Nzg+PnogfF0rJExAXVteWi0KDQoFdjQ4MjASBAoAYACAgCQK" +
          "kwEKBmUuaW1hZ2USBAoAIAESFgoFdmFsMTESDQoLQ0hBUl9TVFJJTkcSDgoJ" +
          "dGh1bWJuYWlsEgIIARISCgVhbGJ1bRIJChUyVkFFTkJfh2dlLnQwAQESPgoF" +
          "aW1hZ2USLgoJdGh1bWJuYWlsLjASJAoDKFxkKjIKJLkzODBeKDIyfDE5NTIp" +
          "JFxKKFwqfHxHKSRcLnBuZyIDc3N3Vj4KCWRpc3BsYXnEiYoaMAoNX1Itdmix" +
          "cakRXfkbVSAJIFl7fCVQZGY7LCUmPC4kYCc0OSE/Ecl9WLA=");
      // The callback that InternalBuildGeneratedFileFrom invokes with the finished root
      // descriptor. Every static field in this class is set inside it, pairing MessageTypes[k]
      // with the k-th descriptor and table fields. MessageTypes holds only top-level messages, so
      // nested types do not shift these indexes.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This has to run first. Each following line reads Descriptor.MessageTypes through the
        // property, and without this assignment the property would still return null, so the first
        // lookup would throw a NullReferenceException.
        descriptor = root;
        // Index 0 of MessageTypes. Each later block reads the next index in turn, so inserting a
        // message into the descriptor data ahead of this one would shift every assignment below by
        // one.
        internal__static_ixdezo_SSPFile__Descriptor = Descriptor.MessageTypes[0];
        // The accessor table pairs the descriptor's fields, in order, with these six names. The
        // names are resolved by reflection to properties on SSPFile and SSPFile.Builder, so
        // renaming a property without changing its string here breaks reflective field access for
        // that message.
        internal__static_ixdezo_SSPFile__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFile, global::ixdezo.SSPFile.Builder>(internal__static_ixdezo_SSPFile__Descriptor,
                new string[] { "Name", "State", "Type", "Images", "Audios", "Videos", });
        // Index 1. The table gets six names, in the same pattern as index 0. The first name, File,
        // is reused at indexes 3, 5 and 8.
        internal__static_ixdezo_SSPImageFile__Descriptor = Descriptor.MessageTypes[1];
        internal__static_ixdezo_SSPImageFile__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPImageFile, global::ixdezo.SSPImageFile.Builder>(internal__static_ixdezo_SSPImageFile__Descriptor,
                new string[] { "File", "Dimension", "Time", "Location", "Thumbnail", "Album", });
        // Index 2. Four names are paired positionally with the descriptor's fields: Name with the
        // first field, Thumbnail with the fourth.
        internal__static_ixdezo_SSPImageAlbum__Descriptor = Descriptor.MessageTypes[2];
        internal__static_ixdezo_SSPImageAlbum__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPImageAlbum, global::ixdezo.SSPImageAlbum.Builder>(internal__static_ixdezo_SSPImageAlbum__Descriptor,
                new string[] { "Name", "FileCount", "FileSize", "Thumbnail", });
        // Index 3. Five names, so the descriptor at this index is expected to list its fields in
        // the order File, Duration, Time, Thumbnail, Album.
        internal__static_ixdezo_SSPAudioFile__Descriptor = Descriptor.MessageTypes[3];
        internal__static_ixdezo_SSPAudioFile__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPAudioFile, global::ixdezo.SSPAudioFile.Builder>(internal__static_ixdezo_SSPAudioFile__Descriptor,
                new string[] { "File", "Duration", "Time", "Thumbnail", "Album", });
        // Index 4. This table uses the same four names as index 2, but resolves them against
        // SSPAudioAlbum and its Builder.
        internal__static_ixdezo_SSPAudioAlbum__Descriptor = Descriptor.MessageTypes[4];
        internal__static_ixdezo_SSPAudioAlbum__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPAudioAlbum, global::ixdezo.SSPAudioAlbum.Builder>(internal__static_ixdezo_SSPAudioAlbum__Descriptor,
                new string[] { "Name", "FileCount", "FileSize", "Thumbnail", });
        // Index 5. Five names, matching the layout used at index 3.
        internal__static_ixdezo_SSPVideoFile__Descriptor = Descriptor.MessageTypes[5];
        internal__static_ixdezo_SSPVideoFile__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPVideoFile, global::ixdezo.SSPVideoFile.Builder>(internal__static_ixdezo_SSPVideoFile__Descriptor,
                new string[] { "File", "Duration", "Time", "Thumbnail", "Album", });
        // Index 6. This is the third album type with the names Name, FileCount, FileSize,
        // Thumbnail.
        internal__static_ixdezo_SSPVideoAlbum__Descriptor = Descriptor.MessageTypes[6];
        internal__static_ixdezo_SSPVideoAlbum__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPVideoAlbum, global::ixdezo.SSPVideoAlbum.Builder>(internal__static_ixdezo_SSPVideoAlbum__Descriptor,
                new string[] { "Name", "FileCount", "FileSize", "Thumbnail", });
        // Index 7. This table has three names. Any field the descriptor adds beyond these would
        // have no name to pair with.
        internal__static_ixdezo_SSPDataRange__Descriptor = Descriptor.MessageTypes[7];
        internal__static_ixdezo_SSPDataRange__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDataRange, global::ixdezo.SSPDataRange.Builder>(internal__static_ixdezo_SSPDataRange__Descriptor,
                new string[] { "Name", "Start", "EndTime", });
        // Index 8. The two names, File and Album, are paired with the descriptor's first and
        // second fields.
        internal__static_ixdezo_SSPFileEvent__Descriptor = Descriptor.MessageTypes[8];
        internal__static_ixdezo_SSPFileEvent__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFileEvent, global::ixdezo.SSPFileEvent.Builder>(internal__static_ixdezo_SSPFileEvent__Descriptor,
                new string[] { "File", "Album", });
        // Index 9. The one-name table exposes Main.
        internal__static_ixdezo_SSPRequest__Descriptor = Descriptor.MessageTypes[9];
        internal__static_ixdezo_SSPRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPRequest, global::ixdezo.SSPRequest.Builder>(internal__static_ixdezo_SSPRequest__Descriptor,
                new string[] { "Main", });
        // Index 10. The table holds the single name Request. Index 12 begins with the same name,
        // followed by Ios.
        internal__static_ixdezo_SSPIxdaLiaequest01__Descriptor = Descriptor.MessageTypes[10];
        internal__static_ixdezo_SSPIxdaLiaequest01__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPIxdaLiaequest01, global::ixdezo.SSPIxdaLiaequest01.Builder>(internal__static_ixdezo_SSPIxdaLiaequest01__Descriptor,
                new string[] { "Request", });
        // Index 11. Five names: Response first, EssentialDeviceInfoVersion last.
        internal__static_ixdezo_SSPIxdaLiaesponse01__Descriptor = Descriptor.MessageTypes[11];
        internal__static_ixdezo_SSPIxdaLiaesponse01__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPIxdaLiaesponse01, global::ixdezo.SSPIxdaLiaesponse01.Builder>(internal__static_ixdezo_SSPIxdaLiaesponse01__Descriptor,
                new string[] { "Response", "Ios", "DeviceInfos", "EssentialDeviceInfo", "EssentialDeviceInfoVersion", });
        // Index 12. Two names, Request and Ios, the same as the first two fields named at indexes
        // 10 and 11.
        internal__static_ixdezo_SSPIxdaLiaequest02__Descriptor = Descriptor.MessageTypes[12];
        internal__static_ixdezo_SSPIxdaLiaequest02__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPIxdaLiaequest02, global::ixdezo.SSPIxdaLiaequest02.Builder>(internal__static_ixdezo_SSPIxdaLiaequest02__Descriptor,
                new string[] { "Request", "Ios", });
        // Index 13. Two names, Response and SecurityDeviceInfoVersion.
        internal__static_ixdezo_SSPIxdaLiaesponse02__Descriptor = Descriptor.MessageTypes[13];
        internal__static_ixdezo_SSPIxdaLiaesponse02__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPIxdaLiaesponse02, global::ixdezo.SSPIxdaLiaesponse02.Builder>(internal__static_ixdezo_SSPIxdaLiaesponse02__Descriptor,
                new string[] { "Response", "SecurityDeviceInfoVersion", });
        // Index 14. Single name Vversion, which must match the property name on
        // SSPHeartBeatRequest exactly, including case.
        internal__static_ixdezo_SSPHeartBeatRequest__Descriptor = Descriptor.MessageTypes[14];
        internal__static_ixdezo_SSPHeartBeatRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPHeartBeatRequest, global::ixdezo.SSPHeartBeatRequest.Builder>(internal__static_ixdezo_SSPHeartBeatRequest__Descriptor,
                new string[] { "Vversion", });
        // Index 15. Single name Ay.
        internal__static_ixdezo_SSPHeartBeatResponse__Descriptor = Descriptor.MessageTypes[15];
        internal__static_ixdezo_SSPHeartBeatResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPHeartBeatResponse, global::ixdezo.SSPHeartBeatResponse.Builder>(internal__static_ixdezo_SSPHeartBeatResponse__Descriptor,
                new string[] { "Ay", });
        // Index 16. Single name Vkey.
        internal__static_ixdezo_SSPQuitRequest__Descriptor = Descriptor.MessageTypes[16];
        internal__static_ixdezo_SSPQuitRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPQuitRequest, global::ixdezo.SSPQuitRequest.Builder>(internal__static_ixdezo_SSPQuitRequest__Descriptor,
                new string[] { "Vkey", });
        // Index 17. Single name DeviceId, the first field name shared by many request tables
        // below.
        internal__static_ixdezo_SSPGetDeviceInfoRequest__Descriptor = Descriptor.MessageTypes[17];
        internal__static_ixdezo_SSPGetDeviceInfoRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetDeviceInfoRequest, global::ixdezo.SSPGetDeviceInfoRequest.Builder>(internal__static_ixdezo_SSPGetDeviceInfoRequest__Descriptor,
                new string[] { "DeviceId", });
        // Index 18. Single name Info.
        internal__static_ixdezo_SSPGetDeviceInfoResponse__Descriptor = Descriptor.MessageTypes[18];
        internal__static_ixdezo_SSPGetDeviceInfoResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetDeviceInfoResponse, global::ixdezo.SSPGetDeviceInfoResponse.Builder>(internal__static_ixdezo_SSPGetDeviceInfoResponse__Descriptor,
                new string[] { "Info", });
        // Index 19. Seven names in descriptor-field order: DeviceId, PathNeedEncode, Offset,
        // FileType, CountAck, OrderByType, OrderMode. Swapping two of these strings would point
        // each accessor at the other field's property.
        internal__static_ixdezo_SSPGetDirFilesRequest__Descriptor = Descriptor.MessageTypes[19];
        internal__static_ixdezo_SSPGetDirFilesRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetDirFilesRequest, global::ixdezo.SSPGetDirFilesRequest.Builder>(internal__static_ixdezo_SSPGetDirFilesRequest__Descriptor,
                new string[] { "DeviceId", "PathNeedEncode", "Offset", "FileType", "CountAck", "OrderByType", "OrderMode", });
        // Index 20. Three names: CurFiles, OthersCA, GalleryCa. The differing capitalization of
        // the last two is kept as the property names require.
        internal__static_ixdezo_SSPGetDirFilesResponse__Descriptor = Descriptor.MessageTypes[20];
        internal__static_ixdezo_SSPGetDirFilesResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetDirFilesResponse, global::ixdezo.SSPGetDirFilesResponse.Builder>(internal__static_ixdezo_SSPGetDirFilesResponse__Descriptor,
                new string[] { "CurFiles", "OthersCA", "GalleryCa", });
        // Index 21. Three names, ending in CheckCa, which index 29 also uses as its last field.
        internal__static_ixdezo_SSPGetFileCountRequest__Descriptor = Descriptor.MessageTypes[21];
        internal__static_ixdezo_SSPGetFileCountRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetFileCountRequest, global::ixdezo.SSPGetFileCountRequest.Builder>(internal__static_ixdezo_SSPGetFileCountRequest__Descriptor,
                new string[] { "DeviceId", "PathNeedEncode", "CheckCa", });
        // Index 22. Single name Result, shared with indexes 24, 26, 28 and 30.
        internal__static_ixdezo_SSPGetFileCountResponse__Descriptor = Descriptor.MessageTypes[22];
        internal__static_ixdezo_SSPGetFileCountResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetFileCountResponse, global::ixdezo.SSPGetFileCountResponse.Builder>(internal__static_ixdezo_SSPGetFileCountResponse__Descriptor,
                new string[] { "Result", });
        // Index 23. Two names, DeviceId and PathNeedEncode.
        internal__static_ixdezo_SSPFileExistRequest__Descriptor = Descriptor.MessageTypes[23];
        internal__static_ixdezo_SSPFileExistRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFileExistRequest, global::ixdezo.SSPFileExistRequest.Builder>(internal__static_ixdezo_SSPFileExistRequest__Descriptor,
                new string[] { "DeviceId", "PathNeedEncode", });
        // Index 24. Single name Result.
        internal__static_ixdezo_SSPFileExistResponse__Descriptor = Descriptor.MessageTypes[24];
        internal__static_ixdezo_SSPFileExistResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFileExistResponse, global::ixdezo.SSPFileExistResponse.Builder>(internal__static_ixdezo_SSPFileExistResponse__Descriptor,
                new string[] { "Result", });
        // Index 25. Three names, ending in Pat.
        internal__static_ixdezo_SSPCreateFolderRequest__Descriptor = Descriptor.MessageTypes[25];
        internal__static_ixdezo_SSPCreateFolderRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPCreateFolderRequest, global::ixdezo.SSPCreateFolderRequest.Builder>(internal__static_ixdezo_SSPCreateFolderRequest__Descriptor,
                new string[] { "DeviceId", "PathNeedEncode", "Pat", });
        // Index 26. Result, Pat and Tot; the same triple is registered at indexes 28 and 30.
        internal__static_ixdezo_SSPCreateFolderResponse__Descriptor = Descriptor.MessageTypes[26];
        internal__static_ixdezo_SSPCreateFolderResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPCreateFolderResponse, global::ixdezo.SSPCreateFolderResponse.Builder>(internal__static_ixdezo_SSPCreateFolderResponse__Descriptor,
                new string[] { "Result", "Pat", "Tot", });
        // Index 27. Two names. The array has no trailing comma after New, which C# array
        // initializers allow either way.
        internal__static_ixdezo_SSPRenameFileRequest__Descriptor = Descriptor.MessageTypes[27];
        internal__static_ixdezo_SSPRenameFileRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPRenameFileRequest, global::ixdezo.SSPRenameFileRequest.Builder>(internal__static_ixdezo_SSPRenameFileRequest__Descriptor,
                new string[] { "PathNeedEncode", "New" });
        // Index 28. Result, Pat and Tot again, resolved against SSPRenameFileResponse.
        internal__static_ixdezo_SSPRenameFileResponse__Descriptor = Descriptor.MessageTypes[28];
        internal__static_ixdezo_SSPRenameFileResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPRenameFileResponse, global::ixdezo.SSPRenameFileResponse.Builder>(internal__static_ixdezo_SSPRenameFileResponse__Descriptor,
                new string[] { "Result", "Pat", "Tot", });
        // Index 29. Four names, with FileNamePRU third and CheckCa fourth.
        internal__static_ixdezo_SSPDeleteFileRequest__Descriptor = Descriptor.MessageTypes[29];
        internal__static_ixdezo_SSPDeleteFileRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDeleteFileRequest, global::ixdezo.SSPDeleteFileRequest.Builder>(internal__static_ixdezo_SSPDeleteFileRequest__Descriptor,
                new string[] { "DeviceId", "PathNeedEncode", "FileNamePRU", "CheckCa", });
        // Index 30. Result, Pat and Tot, resolved against SSPDeleteFileResponse.
        internal__static_ixdezo_SSPDeleteFileResponse__Descriptor = Descriptor.MessageTypes[30];
        internal__static_ixdezo_SSPDeleteFileResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDeleteFileResponse, global::ixdezo.SSPDeleteFileResponse.Builder>(internal__static_ixdezo_SSPDeleteFileResponse__Descriptor,
                new string[] { "Result", "Pat", "Tot", });
        // Index 31. DeviceId and PathNeedEncode.
        internal__static_ixdezo_SSPMonitorFolderRequest__Descriptor = Descriptor.MessageTypes[31];
        internal__static_ixdezo_SSPMonitorFolderRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPMonitorFolderRequest, global::ixdezo.SSPMonitorFolderRequest.Builder>(internal__static_ixdezo_SSPMonitorFolderRequest__Descriptor,
                new string[] { "DeviceId", "PathNeedEncode", });
        // Index 32. Single name Ay, the same as at index 15.
        internal__static_ixdezo_SSPMonitorFolderResponseHeader__Descriptor = Descriptor.MessageTypes[32];
        internal__static_ixdezo_SSPMonitorFolderResponseHeader__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPMonitorFolderResponseHeader, global::ixdezo.SSPMonitorFolderResponseHeader.Builder>(internal__static_ixdezo_SSPMonitorFolderResponseHeader__Descriptor,
                new string[] { "Ay", });
        // Index 33. Single name Data.
        internal__static_ixdezo_SSPMonitorFolderResponse__Descriptor = Descriptor.MessageTypes[33];
        internal__static_ixdezo_SSPMonitorFolderResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPMonitorFolderResponse, global::ixdezo.SSPMonitorFolderResponse.Builder>(internal__static_ixdezo_SSPMonitorFolderResponse__Descriptor,
                new string[] { "Data", });
        // Index 34. DeviceId, PathNeedEncode and Ip, in that order.
        internal__static_ixdezo_SSPDownloadFileRequest__Descriptor = Descriptor.MessageTypes[34];
        internal__static_ixdezo_SSPDownloadFileRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDownloadFileRequest, global::ixdezo.SSPDownloadFileRequest.Builder>(internal__static_ixdezo_SSPDownloadFileRequest__Descriptor,
                new string[] { "DeviceId", "PathNeedEncode", "Ip", });
        // Index 35. Single name I.
        internal__static_ixdezo_SSPDownloadFileResponseHeader__Descriptor = Descriptor.MessageTypes[35];
        internal__static_ixdezo_SSPDownloadFileResponseHeader__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDownloadFileResponseHeader, global::ixdezo.SSPDownloadFileResponseHeader.Builder>(internal__static_ixdezo_SSPDownloadFileResponseHeader__Descriptor,
                new string[] { "I", });
        // Index 36. Vkey and Ip.
        internal__static_ixdezo_SSPUploadFileRequest__Descriptor = Descriptor.MessageTypes[36];
        internal__static_ixdezo_SSPUploadFileRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPUploadFileRequest, global::ixdezo.SSPUploadFileRequest.Builder>(internal__static_ixdezo_SSPUploadFileRequest__Descriptor,
                new string[] { "Vkey", "Ip", });
        // Index 37. Single name P.
        internal__static_ixdezo_SSPUploadFileResponseHeader__Descriptor = Descriptor.MessageTypes[37];
        internal__static_ixdezo_SSPUploadFileResponseHeader__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPUploadFileResponseHeader, global::ixdezo.SSPUploadFileResponseHeader.Builder>(internal__static_ixdezo_SSPUploadFileResponseHeader__Descriptor,
                new string[] { "P", });
        // Index 38. Single name ChunksBoundary.
        internal__static_ixdezo_SSPUploadFileResponse__Descriptor = Descriptor.MessageTypes[38];
        internal__static_ixdezo_SSPUploadFileResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPUploadFileResponse, global::ixdezo.SSPUploadFileResponse.Builder>(internal__static_ixdezo_SSPUploadFileResponse__Descriptor,
                new string[] { "ChunksBoundary", });
        // Index 39. DeviceId, H, Ip.
        internal__static_ixdezo_SSPGetThumbnailRequest__Descriptor = Descriptor.MessageTypes[39];
        internal__static_ixdezo_SSPGetThumbnailRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetThumbnailRequest, global::ixdezo.SSPGetThumbnailRequest.Builder>(internal__static_ixdezo_SSPGetThumbnailRequest__Descriptor,
                new string[] { "DeviceId", "H", "Ip", });
        // Index 40. Single name Vke.
        internal__static_ixdezo_SSPGetThumbnailResponse__Descriptor = Descriptor.MessageTypes[40];
        internal__static_ixdezo_SSPGetThumbnailResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetThumbnailResponse, global::ixdezo.SSPGetThumbnailResponse.Builder>(internal__static_ixdezo_SSPGetThumbnailResponse__Descriptor,
                new string[] { "Vke", });
        // Index 41. Single name DeviceId. Indexes 43 and 45 use the same one-name layout for their
        // requests.
        internal__static_ixdezo_SSPGetPhotoLibraryRequest__Descriptor = Descriptor.MessageTypes[41];
        internal__static_ixdezo_SSPGetPhotoLibraryRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetPhotoLibraryRequest, global::ixdezo.SSPGetPhotoLibraryRequest.Builder>(internal__static_ixdezo_SSPGetPhotoLibraryRequest__Descriptor,
                new string[] { "DeviceId", });
        // Index 42. Single name PhotoLib.
        internal__static_ixdezo_SSPGetPhotoLibraryResponse__Descriptor = Descriptor.MessageTypes[42];
        internal__static_ixdezo_SSPGetPhotoLibraryResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetPhotoLibraryResponse, global::ixdezo.SSPGetPhotoLibraryResponse.Builder>(internal__static_ixdezo_SSPGetPhotoLibraryResponse__Descriptor,
                new string[] { "PhotoLib", });
        // Index 43. Single name DeviceId.
        internal__static_ixdezo_SSPGetVideoLibraryRequest__Descriptor = Descriptor.MessageTypes[43];
        internal__static_ixdezo_SSPGetVideoLibraryRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetVideoLibraryRequest, global::ixdezo.SSPGetVideoLibraryRequest.Builder>(internal__static_ixdezo_SSPGetVideoLibraryRequest__Descriptor,
                new string[] { "DeviceId", });
        // Index 44. Single name VideoLib.
        internal__static_ixdezo_SSPGetVideoLibraryResponse__Descriptor = Descriptor.MessageTypes[44];
        internal__static_ixdezo_SSPGetVideoLibraryResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetVideoLibraryResponse, global::ixdezo.SSPGetVideoLibraryResponse.Builder>(internal__static_ixdezo_SSPGetVideoLibraryResponse__Descriptor,
                new string[] { "VideoLib", });
        // Index 45. Single name DeviceId.
        internal__static_ixdezo_SSPGetAudioLibraryRequest__Descriptor = Descriptor.MessageTypes[45];
        internal__static_ixdezo_SSPGetAudioLibraryRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetAudioLibraryRequest, global::ixdezo.SSPGetAudioLibraryRequest.Builder>(internal__static_ixdezo_SSPGetAudioLibraryRequest__Descriptor,
                new string[] { "DeviceId", });
        // Index 46. Single name AudioLib.
        internal__static_ixdezo_SSPGetAudioLibraryResponse__Descriptor = Descriptor.MessageTypes[46];
        internal__static_ixdezo_SSPGetAudioLibraryResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetAudioLibraryResponse, global::ixdezo.SSPGetAudioLibraryResponse.Builder>(internal__static_ixdezo_SSPGetAudioLibraryResponse__Descriptor,
                new string[] { "AudioLib", });
        // Index 47. FileEvent and ChangeAlbumEvent.
        internal__static_ixdezo_SSPPhotoLibraryChange__Descriptor = Descriptor.MessageTypes[47];
        internal__static_ixdezo_SSPPhotoLibraryChange__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPPhotoLibraryChange, global::ixdezo.SSPPhotoLibraryChange.Builder>(internal__static_ixdezo_SSPPhotoLibraryChange__Descriptor,
                new string[] { "FileEvent", "ChangeAlbumEvent", });
        // Index 48. The same two names as index 47, resolved against SSPVideoLibraryChange.
        internal__static_ixdezo_SSPVideoLibraryChange__Descriptor = Descriptor.MessageTypes[48];
        internal__static_ixdezo_SSPVideoLibraryChange__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPVideoLibraryChange, global::ixdezo.SSPVideoLibraryChange.Builder>(internal__static_ixdezo_SSPVideoLibraryChange__Descriptor,
                new string[] { "FileEvent", "ChangeAlbumEvent", });
        // Index 49. The same two names again, resolved against SSPAudioLibraryChange.
        internal__static_ixdezo_SSPAudioLibraryChange__Descriptor = Descriptor.MessageTypes[49];
        internal__static_ixdezo_SSPAudioLibraryChange__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPAudioLibraryChange, global::ixdezo.SSPAudioLibraryChange.Builder>(internal__static_ixdezo_SSPAudioLibraryChange__Descriptor,
                new string[] { "FileEvent", "ChangeAlbumEvent", });
        // Index 50. Six names, each ending in Mr. The first, TypeMr, also opens the table at index
        // 64.
        internal__static_ixdezo_SSPClipboard__Descriptor = Descriptor.MessageTypes[50];
        internal__static_ixdezo_SSPClipboard__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPClipboard, global::ixdezo.SSPClipboard.Builder>(internal__static_ixdezo_SSPClipboard__Descriptor,
                new string[] { "TypeMr", "ImgItemMr", "ImgPathMr", "TxtItemMr", "TxtValueMr", "UrlItemMr", });
        // Index 51. DeviceId and PathNeedEncode.
        internal__static_ixdezo_SSPGetClipboardRequest__Descriptor = Descriptor.MessageTypes[51];
        internal__static_ixdezo_SSPGetClipboardRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetClipboardRequest, global::ixdezo.SSPGetClipboardRequest.Builder>(internal__static_ixdezo_SSPGetClipboardRequest__Descriptor,
                new string[] { "DeviceId", "PathNeedEncode", });
        // Index 52. Content and ChunksBoundary.
        internal__static_ixdezo_SSPGetClipboardResponse__Descriptor = Descriptor.MessageTypes[52];
        internal__static_ixdezo_SSPGetClipboardResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPGetClipboardResponse, global::ixdezo.SSPGetClipboardResponse.Builder>(internal__static_ixdezo_SSPGetClipboardResponse__Descriptor,
                new string[] { "Content", "ChunksBoundary", });
        // Index 53. Four names: DeviceId, Content, ChunksBoundary, Ip.
        internal__static_ixdezo_SSPPostClipboardRequest__Descriptor = Descriptor.MessageTypes[53];
        internal__static_ixdezo_SSPPostClipboardRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPPostClipboardRequest, global::ixdezo.SSPPostClipboardRequest.Builder>(internal__static_ixdezo_SSPPostClipboardRequest__Descriptor,
                new string[] { "DeviceId", "Content", "ChunksBoundary", "Ip", });
        // Index 54. AppID, ClipboardData and Tot.
        internal__static_ixdezo_SSPPostClipboardResponse__Descriptor = Descriptor.MessageTypes[54];
        internal__static_ixdezo_SSPPostClipboardResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPPostClipboardResponse, global::ixdezo.SSPPostClipboardResponse.Builder>(internal__static_ixdezo_SSPPostClipboardResponse__Descriptor,
                new string[] { "AppID", "ClipboardData", "Tot", });
        // Index 55. DeviceId and OperPri.
        internal__static_ixdezo_SSPClearClipboardRequest__Descriptor = Descriptor.MessageTypes[55];
        internal__static_ixdezo_SSPClearClipboardRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPClearClipboardRequest, global::ixdezo.SSPClearClipboardRequest.Builder>(internal__static_ixdezo_SSPClearClipboardRequest__Descriptor,
                new string[] { "DeviceId", "OperPri", });
        // Index 56. The empty name array gives a table with no field accessors, so reflection has
        // nothing to read or set on this message.
        internal__static_ixdezo_SSPClearClipboardResponse__Descriptor = Descriptor.MessageTypes[56];
        internal__static_ixdezo_SSPClearClipboardResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPClearClipboardResponse, global::ixdezo.SSPClearClipboardResponse.Builder>(internal__static_ixdezo_SSPClearClipboardResponse__Descriptor,
                new string[] { });
        // Index 57. DeviceId and Content.
        internal__static_ixdezo_SSPDeleteClipboardRequest__Descriptor = Descriptor.MessageTypes[57];
        internal__static_ixdezo_SSPDeleteClipboardRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDeleteClipboardRequest, global::ixdezo.SSPDeleteClipboardRequest.Builder>(internal__static_ixdezo_SSPDeleteClipboardRequest__Descriptor,
                new string[] { "DeviceId", "Content", });
        // Index 58. Another empty name array, so this message also gets no field accessors.
        internal__static_ixdezo_SSPDeleteClipboardResponse__Descriptor = Descriptor.MessageTypes[58];
        internal__static_ixdezo_SSPDeleteClipboardResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPDeleteClipboardResponse, global::ixdezo.SSPDeleteClipboardResponse.Builder>(internal__static_ixdezo_SSPDeleteClipboardResponse__Descriptor,
                new string[] { });
        // Index 59. FileEvent and ChangeItemEvent.
        internal__static_ixdezo_SSPClipboardChange__Descriptor = Descriptor.MessageTypes[59];
        internal__static_ixdezo_SSPClipboardChange__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPClipboardChange, global::ixdezo.SSPClipboardChange.Builder>(internal__static_ixdezo_SSPClipboardChange__Descriptor,
                new string[] { "FileEvent", "ChangeItemEvent", });
        // Index 60. Four names, with DeviceId last rather than first, so the descriptor's fourth
        // field is the one bound to DeviceId.
        internal__static_ixdezo_SSPCancelRequest__Descriptor = Descriptor.MessageTypes[60];
        internal__static_ixdezo_SSPCancelRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPCancelRequest, global::ixdezo.SSPCancelRequest.Builder>(internal__static_ixdezo_SSPCancelRequest__Descriptor,
                new string[] { "PathNeedEncode", "Vge", "Ot", "DeviceId", });
        // Index 61. DeviceId, DeviceNameM, DeviceModelM, FileMulti.
        internal__static_ixdezo_SSPPhotoSyncRequest__Descriptor = Descriptor.MessageTypes[61];
        internal__static_ixdezo_SSPPhotoSyncRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPPhotoSyncRequest, global::ixdezo.SSPPhotoSyncRequest.Builder>(internal__static_ixdezo_SSPPhotoSyncRequest__Descriptor,
                new string[] { "DeviceId", "DeviceNameM", "DeviceModelM", "FileMulti", });
        // Index 62. Main and PhotoSync.
        internal__static_ixdezo_SSPPhotoSyncResponse__Descriptor = Descriptor.MessageTypes[62];
        internal__static_ixdezo_SSPPhotoSyncResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPPhotoSyncResponse, global::ixdezo.SSPPhotoSyncResponse.Builder>(internal__static_ixdezo_SSPPhotoSyncResponse__Descriptor,
                new string[] { "Main", "PhotoSync", });
        // Index 63. DeviceId and ChangeItem.
        internal__static_ixdezo_SSPFileChange__Descriptor = Descriptor.MessageTypes[63];
        internal__static_ixdezo_SSPFileChange__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFileChange, global::ixdezo.SSPFileChange.Builder>(internal__static_ixdezo_SSPFileChange__Descriptor,
                new string[] { "DeviceId", "ChangeItem", });
        // Index 64. TypeMr and ChangedAfterMd5Multi.
        internal__static_ixdezo_SSPFileChangeItem__Descriptor = Descriptor.MessageTypes[64];
        internal__static_ixdezo_SSPFileChangeItem__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPFileChangeItem, global::ixdezo.SSPFileChangeItem.Builder>(internal__static_ixdezo_SSPFileChangeItem__Descriptor,
                new string[] { "TypeMr", "ChangedAfterMd5Multi", });
        // Index 65. DeviceId and BufEvent.
        internal__static_ixdezo_SSPSyncMonitorRequest__Descriptor = Descriptor.MessageTypes[65];
        internal__static_ixdezo_SSPSyncMonitorRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPSyncMonitorRequest, global::ixdezo.SSPSyncMonitorRequest.Builder>(internal__static_ixdezo_SSPSyncMonitorRequest__Descriptor,
                new string[] { "DeviceId", "BufEvent", });
        // Index 66. Single name Data.
        internal__static_ixdezo_SSPSyncMonitorResponse__Descriptor = Descriptor.MessageTypes[66];
        internal__static_ixdezo_SSPSyncMonitorResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPSyncMonitorResponse, global::ixdezo.SSPSyncMonitorResponse.Builder>(internal__static_ixdezo_SSPSyncMonitorResponse__Descriptor,
                new string[] { "Data", });
        // Index 67. DeviceId, H, PathNeedEncode: the same three names as index 39, except that the
        // last is PathNeedEncode rather than Ip.
        internal__static_ixdezo_SSPUpdateFileRequest__Descriptor = Descriptor.MessageTypes[67];
        internal__static_ixdezo_SSPUpdateFileRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPUpdateFileRequest, global::ixdezo.SSPUpdateFileRequest.Builder>(internal__static_ixdezo_SSPUpdateFileRequest__Descriptor,
                new string[] { "DeviceId", "H", "PathNeedEncode", });
        // Index 68, the highest index read. With 69 lookups from 0 to 68, the descriptor data must
        // hold at least 69 top-level messages, or this block throws during static construction.
        internal__static_ixdezo_SSPUpdateFileResponse__Descriptor = Descriptor.MessageTypes[68];
        internal__static_ixdezo_SSPUpdateFileResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ixdezo.SSPUpdateFileResponse, global::ixdezo.SSPUpdateFileResponse.Builder>(internal__static_ixdezo_SSPUpdateFileResponse__Descriptor,
                new string[] { "Data", });
        // The callback returns no extension registry, since this file registers no extensions.
        return null;
      };
      // Builds the file descriptor from the decoded bytes with an empty dependency list, so it is
      // built without referring to any other file descriptor. The assigner is invoked with the
      // result before this call returns, which is why every static field is set once the
      // constructor finishes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
