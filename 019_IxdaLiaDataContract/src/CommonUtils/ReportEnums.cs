namespace IxdaLia.DataContract.CommonUtils
{
    /// <summary>
    ///  Idea服务器返回的错误码
    /// </summary>
    public enum IdeaPillServerErrorStatusEnums
    {
        /// <summary>
        /// Values are explicit and grouped in ranges with gaps, so a new code must take an unused
        /// number.
        /// </summary>
        ERROR_UNDEFINED = 0,
        ERROR_INVALID_ARGUMENT = 1,
        ERROR_INVALID_APP_VERSION = 2,
        ERROR_APP_VERSION_TOO_LOW = 3,
        ERROR_INVALID_PROTOCOL_TIME = 4,
        ERROR_INVALID_REGISTRATION_TOKEN = 5,

        // Actions may randomly fail due to temporary or transient reasons such as system load or data
        // contention.  In these cases, the error code 21 is produced so that the invoker can
        // automatically retry.
        ERROR_SYNC_IN_PROGRESS = 21,

        ERROR_SYNC_VERSION_CONFLICT = 22,

        ERROR_STORAGE_FULL = 23,

        ERROR_WIPE_IN_PROGRESS = 24,

        ERROR_NOT_FOUND = 41,
        ERROR_TOO_MANY_REQUESTS = 42,
        ERROR_PERMISSION_DENIED = 43,
        ERROR_UNAUTHENTICATED = 44,

        ERROR_SERVER_ERROR = 60,

        ERROR_ALIAS_NOT_FOUND = 71,

        ERROR_UNABLE_INVITE_YOURSELF = 72,

        ERROR_SHARE_INVITE_DISABLED = 73,

        ERROR_SHARE_INVITE_QUOTA_EXCEEDED = 74,

        ERROR_SHARE_INVITE_NOT_EXISTS = 75,

        ERROR_SHARE_INVITE_STATUS_NOT_APPLICABLE = 76,

        ERROR_SHARE_INVITE_CANCEL_IN_PROGRESS = 77,

        ERROR_SHARE_NOT_EXISTS = 91,

        ERROR_SHARE_STATUS_NOT_APPLICABLE = 92,

        ERROR_SHARE_PARTICIPANT_NOT_ALLOWED = 93
    };

    public enum IdeaPillsEnums
    {
        /// <summary>
        /// Each member is a single bit, so several changes can be OR-ed together; for example
        /// colour plus remind time gives 0x02 | 0x04 = 0x06.
        /// </summary>
        PillsFinishedState = 0x01,
        PillsColorModified = 0x02,
        PillsRemindTimeModified = 0x04,
        PillsPlanTimeModified = 0x08,
        PillsDeleteStatusModified = 0x10,
        PillsConflictModified = 0x20,
        PillsShareStatusModified = 0x40
    }

    /// <summary>
    /// Values are implicit from zero, so the order here fixes each view's index.
    /// </summary>
    public enum SettingViewIndexEnums: int
    {
        CommonView = 0,
        DeviceView,
        ValvodexView,
        SyncSettingView,
        IdeaPillsShared,
    }
}
