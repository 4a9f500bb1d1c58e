namespace IxdaLia.Core.Data
{
    /// <summary>
    /// Values 19 to 33 are implicit and run straight up to the explicit 34, so inserting a member
    /// before USBErrorCodeHeartBeatTimeOut breaks that numbering.
    /// </summary>
    public enum ErrorCode
    {
        ADBErrorCodeUnknow = 0,
        ADBErrorCodeInvalidParameter = 1,
        ADBErrorCodeUSBOff = 2,
        ADBErrorCodeUnauthorized = 3,
        ADBErrorCodeDeviceOffline = 4,
        ADBErrorCodeAPKInstallFailure = 5,
        ADBErrorCodeAPKInstallFailureUnknowSource = 6,
        ADBErrorCodeAPKInstallFailureInconsistentCertificate = 7,
        ADBErrorCodeAPKInstallFailureVersionDowngrade = 8,
        ADBErrorCodeStartServiceFailure = 9,
        ADBErrorCodeNeedUpdateApp = 10,
        ADBErrorCodeNeedUpdateRom = 11,
        ADBErrorCodeSocketReset = 12,
        ADBErrorCodeSocketTimeout = 13,
        ADBErrorCodeSocketNoBodyData = 14,
        ADBErrorCodeRSAVerifyError = 15,
        ADBErrorCodeRSAPubkeyError = 16,
        ADBErrorCodeHandshakeFailure = 17,
        ADBErrorCodeHandshakeSocketDisconnectFailure = 18,
        /// <summary>
        /// Implicit values follow 18, so this member is 19 and ErrorCodeUnknow is 33.
        /// </summary>
        AOAErrorCodeUnknow,
        AOAErrorCodeScreenLocked,
        AOAErrorCodeScreenUnlocked,
        AOAErrorCodeTimeout,
        AOAErrorCodeInsufficientDiskSpace,
        AOAErrorCodePermissionError,
        AOAErrorCodeSdcard_Removed,
        WifiErrorCodeConnectionFail,
        WifiErrorCodeUnTrusted,
        ErrorCodeAppVersionLow,
        ErrorCodeApkVersionLow,
        ErrorCodeFileNotExist,
        ErrorCodeFileIOError,
        ErrorCodeAPKOldSystemVersion,
        ErrorCodeUnknow,
        /// <summary>
        /// These four are pinned to 34 to 37, which must stay above the implicit run that ends at
        /// 33.
        /// </summary>
        USBErrorCodeHeartBeatTimeOut = 34,
        WIFIErrorCodeHeartBeatTimeOut = 35,
        USBErrorCodeRemoteDisconnected = 36,
        WIFIErrorCodeRemoteDisconnected = 37,
        /// <summary>
        /// Numbering resumes at 38 here, so NoError is 43 and ErrorCodeMkDirFailed is 47.
        /// </summary>
        ErrorCodeTargetAlreadyExisted,
        ErrorCodeFileIsUsing,
        ErrorCodeFileNameInvalid,
        ErrorCodeFileCheckError,
        ErrorCodeComputerDiskSpaceNotEfficient,
        NoError,
        ErrorCodeFolderNameTooLong,
        ErrorCodeFileNameTooLong,
        ErrorCodeFileNameOnPhoneTooLong,
        ErrorCodeMkDirFailed
    }
}
