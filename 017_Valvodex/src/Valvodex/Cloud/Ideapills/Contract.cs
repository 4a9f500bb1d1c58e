using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Valvodex.Cloud.Ideapills {
  #region Enums
  /// <summary>
  /// Common error types
  /// </summary>
  public enum Error {
    /// <summary>
    /// undefined error type
    /// </summary>
    [pbr::OriginalName("ERROR_UNDEFINED")] Undefined = 0,
    /// <summary>
    /// common errors 
    /// </summary>
    [pbr::OriginalName("ERROR_INVALID_ARGUMENT")] InvalidArgument = 1,
    /// <summary>
    /// Values 2 to 5 reject the request itself before any sync work, on client version, protocol
    /// time or registration token.
    /// </summary>
    [pbr::OriginalName("ERROR_INVALID_APP_VERSION")] InvalidAppVersion = 2,
    [pbr::OriginalName("ERROR_APP_VERSION_TOO_LOW")] AppVersionTooLow = 3,
    [pbr::OriginalName("ERROR_INVALID_PROTOCOL_TIME")] InvalidProtocolTime = 4,
    [pbr::OriginalName("ERROR_INVALID_REGISTRATION_TOKEN")] InvalidRegistrationToken = 5,
    /// <summary>
    /// sync service not available due to other sync client in progress
    /// </summary>
    [pbr::OriginalName("ERROR_SYNC_IN_PROGRESS")] SyncInProgress = 21,
    /// <summary>
    /// a sync operation is conflict due to version mismatch
    /// </summary>
    [pbr::OriginalName("ERROR_SYNC_VERSION_CONFLICT")] SyncVersionConflict = 22,
    /// <summary>
    /// no enough server resource for client sync
    /// </summary>
    [pbr::OriginalName("ERROR_STORAGE_FULL")] StorageFull = 23,
    /// <summary>
    /// get or set alias service not available due to account wipe
    /// </summary>
    [pbr::OriginalName("ERROR_WIPE_IN_PROGRESS")] WipeInProgress = 24,
    /// <summary>
    /// not found
    /// </summary>
    [pbr::OriginalName("ERROR_NOT_FOUND")] NotFound = 41,
    /// <summary>
    /// Codes are grouped in numbered bands with gaps between them, so new codes can join a band
    /// without renumbering existing ones.
    /// </summary>
    [pbr::OriginalName("ERROR_TOO_MANY_REQUESTS")] TooManyRequests = 42,
    /// <summary>
    /// authentication and authorization
    /// </summary>
    [pbr::OriginalName("ERROR_PERMISSION_DENIED")] PermissionDenied = 43,
    /// <summary>
    /// PermissionDenied means the caller is known but not allowed, while Unauthenticated means the
    /// caller could not be identified.
    /// </summary>
    [pbr::OriginalName("ERROR_UNAUTHENTICATED")] Unauthenticated = 44,
    /// <summary>
    /// internal server error
    /// </summary>
    [pbr::OriginalName("ERROR_SERVER_ERROR")] ServerError = 60,
    /// <summary>
    /// Error type of unable to find.
    /// </summary>
    [pbr::OriginalName("ERROR_ALIAS_NOT_FOUND")] AliasNotFound = 71,
    /// <summary>
    /// Codes 72 to 77 cover invitations and 91 to 93 cover an existing share, so a handler can tell
    /// which stage failed.
    /// </summary>
    [pbr::OriginalName("ERROR_UNABLE_INVITE_YOURSELF")] UnableInviteYourself = 72,
    [pbr::OriginalName("ERROR_SHARE_INVITE_DISABLED")] ShareInviteDisabled = 73,
    [pbr::OriginalName("ERROR_SHARE_INVITE_QUOTA_EXCEEDED")] ShareInviteQuotaExceeded = 74,
    [pbr::OriginalName("ERROR_SHARE_INVITE_NOT_EXISTS")] ShareInviteNotExists = 75,
    [pbr::OriginalName("ERROR_SHARE_INVITE_STATUS_NOT_APPLICABLE")] ShareInviteStatusNotApplicable = 76,
    [pbr::OriginalName("ERROR_SHARE_INVITE_CANCEL_IN_PROGRESS")] ShareInviteCancelInProgress = 77,
    [pbr::OriginalName("ERROR_SHARE_NOT_EXISTS")] ShareNotExists = 91,
    [pbr::OriginalName("ERROR_SHARE_STATUS_NOT_APPLICABLE")] ShareStatusNotApplicable = 92,
    [pbr::OriginalName("ERROR_SHARE_PARTICIPANT_NOT_ALLOWED")] ShareParticipantNotAllowed = 93,
  }

  /// <summary>
  /// Share invite cancel status.
  /// </summary>
  public enum InviteCancelStatus {
    /// <summary>
    /// Zero is the protobuf default, so a message without this field reads as CancelStatusInit.
    /// </summary>
    [pbr::OriginalName("CANCEL_STATUS_INIT")] CancelStatusInit = 0,
    [pbr::OriginalName("CANCEL_STATUS_DONE")] CancelStatusDone = 1,
  }

  public enum InviteSwitch {
    /// <summary>
    /// Init at zero lets an unset switch be told apart from an explicit On or Off.
    /// </summary>
    [pbr::OriginalName("INVITE_SWITCH_INIT")] Init = 0,
    [pbr::OriginalName("INVITE_SWITCH_ON")] On = 1,
    [pbr::OriginalName("INVITE_SWITCH_OFF")] Off = 2,
  }

  public enum InviteStatus {
    /// <summary>
    /// InviteStart is zero, so an invite with no status on the wire reads as just started rather
    /// than accepted or declined.
    /// </summary>
    [pbr::OriginalName("INVITE_START")] InviteStart = 0,
    [pbr::OriginalName("INVITE_ACCEPT")] InviteAccept = 1,
    [pbr::OriginalName("INVITE_DECLINE")] InviteDecline = 2,
    [pbr::OriginalName("INVITE_CANCEL")] InviteCancel = 3,
    /// <summary>
    /// Sent, not yet accepted or declined; the same value as the local INVITE_Operating.
    /// </summary>
    [pbr::OriginalName("INVITE_PENDING")] InvitePending = 4,
  }

  public enum SharedPillOperation {
    /// <summary>
    /// edit shared pill, edited pill with new version
    /// </summary>
    [pbr::OriginalName("OP_EDIT")] OpEdit = 0,
    /// <summary>
    /// Edits carry a new pill version, while finishing and deleting change only the pill's state.
    /// </summary>
    [pbr::OriginalName("OP_MARK_FINISHED")] OpMarkFinished = 1,
    [pbr::OriginalName("OP_DELETE")] OpDelete = 2,
  }

  /// <summary>
  /// Attachment color, used in attachment
  /// </summary>
  public enum Color {
    /// <summary>
    /// NotDefined at zero is what an unset colour decodes to, so it has to be handled as no colour.
    /// </summary>
    [pbr::OriginalName("COLOR_NOT_DEFINED")] NotDefined = 0,
    [pbr::OriginalName("COLOR_RED")] Red = 1,
    [pbr::OriginalName("COLOR_ORANGE")] Orange = 2,
    [pbr::OriginalName("COLOR_GREEN")] Green = 3,
    [pbr::OriginalName("COLOR_BLUE")] Blue = 4,
    [pbr::OriginalName("COLOR_PURPLE")] Purple = 5,
    /// <summary>
    /// Keep this name and number reserved so older messages still decode; do not reuse 6 for a new
    /// colour.
    /// </summary>
    [pbr::OriginalName("OBSOLETE_COLOR_SHARE")] ObsoleteColorShare = 6,
  }

  public enum AttachmentType {
    /// <summary>
    /// Blob at zero is the fallback for an unset type, so unknown files decode as generic binary.
    /// </summary>
    [pbr::OriginalName("BLOB")] Blob = 0,
    [pbr::OriginalName("VOICE")] Voice = 1,
    [pbr::OriginalName("RECORD")] Record = 2,
    /// <summary>
    /// plain audio
    /// </summary>
    [pbr::OriginalName("MP3")] Mp3 = 3,
    /// <summary>
    /// Plain audio takes 3 to 9, video 20 to 24, images 41 to 49, documents 60 to 82 and archives
    /// 100 to 103.
    /// </summary>
    [pbr::OriginalName("M4A")] M4A = 4,
    [pbr::OriginalName("AAC")] Aac = 5,
    [pbr::OriginalName("FLAC")] Flac = 6,
    [pbr::OriginalName("MID")] Mid = 7,
    [pbr::OriginalName("WAV")] Wav = 8,
    [pbr::OriginalName("APE")] Ape = 9,
    /// <summary>
    /// video
    /// </summary>
    [pbr::OriginalName("_3GP")] _3Gp = 20,
    [pbr::OriginalName("MP4")] Mp4 = 21,
    [pbr::OriginalName("TS")] Ts = 22,
    [pbr::OriginalName("WEBM")] Webm = 23,
    [pbr::OriginalName("MKV")] Mkv = 24,
    /// <summary>
    /// image
    /// </summary>
    [pbr::OriginalName("JPG")] Jpg = 41,
    [pbr::OriginalName("JPEG")] Jpeg = 42,
    [pbr::OriginalName("PNG")] Png = 43,
    [pbr::OriginalName("GIF")] Gif = 44,
    [pbr::OriginalName("BMP")] Bmp = 45,
    [pbr::OriginalName("WEBP")] Webp = 46,
    [pbr::OriginalName("TIFF")] Tiff = 47,
    [pbr::OriginalName("TIF")] Tif = 48,
    [pbr::OriginalName("WBMP")] Wbmp = 49,
    /// <summary>
    /// file
    /// </summary>
    [pbr::OriginalName("DOC")] Doc = 60,
    [pbr::OriginalName("DOCM")] Docm = 61,
    [pbr::OriginalName("DOCX")] Docx = 62,
    [pbr::OriginalName("DOT")] Dot = 63,
    [pbr::OriginalName("DOTM")] Dotm = 64,
    [pbr::OriginalName("DOTX")] Dotx = 65,
    [pbr::OriginalName("KEY")] Key = 66,
    [pbr::OriginalName("NUMBERS")] Numbers = 67,
    [pbr::OriginalName("PAGES")] Pages = 68,
    [pbr::OriginalName("PDF")] Pdf = 69,
    [pbr::OriginalName("RTF")] Rtf = 70,
    [pbr::OriginalName("POT")] Pot = 71,
    [pbr::OriginalName("POTX")] Potx = 72,
    [pbr::OriginalName("PPT")] Ppt = 73,
    [pbr::OriginalName("PPTM")] Pptm = 74,
    [pbr::OriginalName("PPTX")] Pptx = 75,
    [pbr::OriginalName("XLS")] Xls = 76,
    [pbr::OriginalName("XLSX")] Xlsx = 77,
    [pbr::OriginalName("XLT")] Xlt = 78,
    [pbr::OriginalName("XLTX")] Xltx = 79,
    [pbr::OriginalName("TXT")] Txt = 80,
    [pbr::OriginalName("MD")] Md = 81,
    [pbr::OriginalName("ADOC")] Adoc = 82,
    /// <summary>
    /// The leading underscore exists because identifiers cannot start with a digit; the wire
    /// number, not the name, is what gets sent.
    /// </summary>
    [pbr::OriginalName("_7Z")] _7Z = 100,
    [pbr::OriginalName("APK")] Apk = 101,
    [pbr::OriginalName("RAR")] Rar = 102,
    [pbr::OriginalName("ZIP")] Zip = 103,
  }

  public enum ShareStatus {
    /// <summary>
    /// ShareNotDefined means the field was never set, whereas ShareNotShared is an explicit
    /// unshared state.
    /// </summary>
    [pbr::OriginalName("SHARE_NOT_DEFINED")] ShareNotDefined = 0,
    [pbr::OriginalName("SHARE_NOT_SHARED")] ShareNotShared = 1,
    [pbr::OriginalName("SHARE_ONE_TO_ONE")] ShareOneToOne = 2,
    [pbr::OriginalName("SHARE_MANY_TO_MANY")] ShareManyToMany = 3,
  }

  public enum ShareAction {
    [pbr::OriginalName("SHARE_ACTION_NOT_DEFINED")] NotDefined = 0,
    /// <summary>
    /// inviter outgoing invite option
    /// </summary>
    [pbr::OriginalName("SHARE_ACTION_START_INVITE")] StartInvite = 1,
    /// <summary>
    /// both inviter and invitee action on accept or decline invite
    /// </summary>
    [pbr::OriginalName("SHARE_ACTION_HANDLE_INVITE")] HandleInvite = 2,
    /// <summary>
    /// invitee action after accepting invite
    /// </summary>
    [pbr::OriginalName("SHARE_ACTION_START_SHARE")] StartShare = 3,
    /// <summary>
    /// CancelShare ends an active share, while CancelInvite at 6 withdraws an invitation before it
    /// is accepted.
    /// </summary>
    [pbr::OriginalName("SHARE_ACTION_CANCEL_SHARE")] CancelShare = 4,
    /// <summary>
    /// both action on handle the shared pill
    /// </summary>
    [pbr::OriginalName("SHARE_ACTION_EDIT_SHARED_PILL")] EditSharedPill = 5,
    [pbr::OriginalName("SHARE_ACTION_CANCEL_INVITE")] CancelInvite = 6,
  }

  public enum DeleteStatus {
    /// <summary>
    /// StatusNotDefined at zero marks an unset field, so a live note must carry StatusNormal
    /// explicitly.
    /// </summary>
    [pbr::OriginalName("STATUS_NOT_DEFINED")] StatusNotDefined = 0,
    [pbr::OriginalName("STATUS_NORMAL")] StatusNormal = 1,
    [pbr::OriginalName("STATUS_MARK_DELETED")] StatusMarkDeleted = 2,
    /// <summary>
    /// MarkDeleted is a recoverable state, while PermanentDeleted is final; a client should not
    /// treat them alike when syncing.
    /// </summary>
    [pbr::OriginalName("STATUS_PERMANENT_DELETED")] StatusPermanentDeleted = 3,
  }
  #endregion

}
