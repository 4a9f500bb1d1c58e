using System;
using System.Runtime.Serialization;

namespace IxdaLia.DataContract.WcfIxdaLiaDataContract
{
    #region Enum

    /// <summary>
    /// 客户端代理的状态
    /// </summary>
    public enum SFRemoteClientManagerState
    {
        /// <summary>
        /// 客户端刚启动，没有找到设备的时候
        /// </summary>
        WAITINGFORDEVICE,
        /// <summary>
        /// 连接上手机
        /// </summary>
        DEVICECONNECTED,
    }

    /// <summary>
    /// Implicit values: SUCCESS is 0 and CANCELED is 4, so the order must stay as it is.
    /// </summary>
    public enum ConnectionResult
    {
        /// <summary>
        /// 连接成功
        /// </summary>
        SUCCESS,
        /// <summary>
        /// 连接失败
        /// </summary>
        FAILED,
        /// <summary>
        /// 用户点击了 Later，还没有Trust
        /// </summary>
        UNTRUST,
        /// <summary>
        /// 在手机上删除设备
        /// </summary>
        REMOVE,
        /// <summary>
        /// 用户取消了Trust操作
        /// </summary>
        CANCELED,
        Reject,
        ConnectionRejected,
        Unknown,
        Interrupted,
        HandshakeLead
    }

    /// <summary>
    /// 设备的设备的类型
    /// </summary>
    public enum SFDeviceProductType
    {
        /// <summary>
        /// 产品型号未知
        /// </summary>
        SFDeviceProductTypeUnknown = 0,
        /// <summary>
        /// T1/T1/T2电信/T2移动
        /// </summary>
        SFDeviceProductTypeT1 = 1,
        /// <summary>
        /// U1
        /// </summary>
        SFDeviceProductTypeU1 = 2,
        /// <summary>
        /// U1电信
        /// </summary>
        SFDeviceProductTypeT2 = 3,
        /// <summary>
        /// U1
        /// </summary>
        SFDeviceProductTypeU1Younger = 4,
        /// <summary>
        /// M1/M1L
        /// </summary>
        SFDeviceProductTypeM1 = 5,
        /// <summary>
        /// ML
        /// </summary>
        SFDeviceProductTypeML1 = 6,
        /// <summary>
        /// U2
        /// </summary>
        SFDeviceProductTypeU2 = 7,
        /// <summary>
        /// Odin1
        /// </summary>
        SFDeviceProductTypeOdin = 8,
        /// <summary>
        /// Osborn
        /// </summary>
        SFDeviceProductTypeOsborn,
        PKG10,
        PKG11,
        SFDeviceProductType_X1,
        ValvodexDB1,
        ValvodexF03,
        ValvodexF03P,
        ValvodexF03S,
        ValvodexF03UP,
        ValvodexG3,
        ValvodexM031,
        ValvodexOther,
        ValvodexW031
    }

    /// <summary>
    /// 设备的颜色
    /// </summary>
    public enum SFDeviceColorType
    {
        /// <summary>
        /// 黑色
        /// </summary>
        SFDeviceColorTypeBlack = 0,
        /// <summary>
        /// 白色
        /// </summary>
        SFDeviceColorTypeWhite,
        /// <summary>
        /// 米色
        /// </summary>
        SFDeviceColorTypeBeige,
        /// <summary>
        /// 咖啡
        /// </summary>
        SFDeviceColorTypeCoffee,
        /// <summary>
        /// 酒红
        /// </summary>
        SFDeviceColorTypeWineRed,
        /// <summary>
        /// 铜红
        /// </summary>
        SFDeviceColorTypeCopperRed,
        /// <summary>
        /// 未知颜色
        /// </summary>
        SFDeviceColorTypeUnknown,
        Gold,
        Gray,
        WhiteGold,
        WhiteSilver
    }

    /// <summary>
    /// 设备的状态
    /// </summary>
    public enum SFDeviceStatus
    {
        /// <summary>
        /// usb调试模式开关
        /// </summary>
        SFDeviceStatusUSBDebugOFF = 0,
        /// <summary>
        /// 设备未授权
        /// </summary>
        SFDeviceStatusUnauthorized,
        /// <summary>
        /// 设备已经授权
        /// </summary>
        SFDeviceStatusConnected,
        /// <summary>
        /// 离线状态
        /// </summary>
        SFDeviceStatusOffline,
        /// <summary>
        /// adb执行失败
        /// </summary>
        SFDeviceStatusAdbError,
        /// <summary>
        /// 设备无法识别
        /// </summary>
        SFDeviceStatusUnknown,
        NotOnline,
        ClientNeeded,
        ClientInstalled,
        NoDriver,
        Error_TooMuchDevice
    }

    /// <summary>
    /// 服务器回调消息类型
    /// </summary>
    public enum CallBackType
    {
        /// <summary>
        /// 没有消息类型
        /// </summary>
        NoneType = 0,
        /// <summary>
        /// 加载设备的信息
        /// </summary>
        LoadDeviceInfo = 1,
        /// <summary>
        /// 更新设备的信息
        /// </summary>
        UpdateDeviceInfo = 2,

        /// <summary>
        /// 更新数据
        /// </summary>
        UpdatePhoto = 3,
        /// <summary>
        /// UpdateAudio and UpdateVideo carry on the UpdatePhoto group with the next numbers in
        /// sequence.
        /// </summary>
        UpdateAudio = 4,
        UpdateVideo = 5,

        /// <summary>
        /// 缩略图更新
        /// </summary>
        UpdatePictureThumbnailData = 6,
        /// <summary>
        /// Thumbnail updates run 6 to 9 in the same order as GetThumbnailRequestType: picture,
        /// audio, video, file.
        /// </summary>
        UpdateAudioThumbnailData = 7,
        UpdateVideoThumbnailData = 8,
        UpdateFileThumbnailData = 9,

        /// <summary>
        /// Numbering stays consecutive up to 13; a new type should take 14 or later so the existing
        /// numbers stay the same.
        /// </summary>
        UpdateClipboard = 10,
        UpdateFolderData = 11,

        /// <summary>
        /// 进度更新
        /// </summary>
        FileTransferProgress = 12,

        /// <summary>
        /// Last explicit value; the numbers here are set, not produced by order.
        /// </summary>
        ExceptionType = 13
    }


    /// <summary>
    ///对调用服务器方法产生结果的消息类型，以及通知文件传输进度
    /// </summary>
    public enum CallbackNotifyUpdateTypeEnum
    {
        /// <summary>
        /// 图片资料更新了
        /// </summary>
        PhotoLibraryChanged,
        /// <summary>
        /// 设备信息加载完毕
        /// </summary>
        DeviceInfoLoaded,
        /// <summary>
        /// 设备信息有变化
        /// </summary>
        DeviceInfoChanged,

        /// <summary>
        /// 音乐资料更新了
        /// </summary>
        AudioLibraryChanged,

        /// <summary>
        /// 视频资料更新了
        /// </summary>
        VideoLibraryChanged,

        /// <summary>
        /// 全部文件信息更新了
        /// </summary>
        FileDataChanged,

        /// <summary>
        /// 下载项目个数改变
        /// </summary>
        DownLoadCountChanged,

        /// <summary>
        /// 全部文件个数更新状态
        /// </summary>
        AllFileCountChanged,

        /// <summary>
        /// 剪切板项目数目改变
        /// </summary>
        ClipBoardCountChanged,

        /// <summary>
        /// 剪切板内容更新
        /// </summary>
        ClipBoradChanged,

        /// <summary>
        /// 音乐缩略图更新
        /// </summary>
        AudioThumbnailDataChanged,
        
        /// <summary>
        /// 图片缩略图更新
        /// </summary>
        PictureThumbnailDataChanged,

        /// <summary>
        /// 获取视频缩略图
        /// </summary>
        VideoThumbnailDataChanged,
        
        /// <summary>
        /// 获取缩略图
        /// </summary>
        FileThumbnailDataChanged
    }


    /// <summary>
    /// 文件传输类型
    /// </summary>
    public enum FileTransferTypeEnum
    {
        /// <summary>
        /// 下载项目列表中的文件
        /// </summary>
        FileDownload,
        /// <summary>
        /// 上传文件
        /// </summary>
        FileUpload,
        /// <summary>
        /// 下载音乐
        /// </summary>
        MusicDownload,
        /// <summary>
        /// 删除
        /// </summary>
        Deleting
    }

    /// <summary>
    /// 获取缩略图的种类
    /// </summary>
    public enum GetThumbnailRequestType
    {
        /// <summary>
        /// 图片
        /// </summary>
        PhotoThumbnail = 0,
        /// <summary>
        /// 专辑
        /// </summary>
        AudioAlbumThumbnail = 1,
        /// <summary>
        /// 视频
        /// </summary>
        VideoThumbnail = 2,
        /// <summary>
        /// 文件
        /// </summary>
        FileThumbnail = 3
    }

    /// <summary>
    /// The numeric values here differ from the order of the count members in
    /// CallbackNotifyUpdateTypeEnum, so map between them by name.
    /// </summary>
    public enum UpdateCountType : int
    {
        /// <summary>
        /// 文件传输中项目的数量
        /// </summary>
        Download = 0,

        /// <summary>
        /// 全部文件的数量
        /// </summary>
        AllFile = 1,

        /// <summary>
        /// 剪切板中项目的数量
        /// </summary>
        ClipBoard = 2,
        Music,
        Picture
    }

    /// <summary>
    /// 顶端操作区域中各部分的枚举
    /// </summary>
    public enum PhoneNavItemEnum
    {
        /// <summary>
        /// Values are negative, so they cannot clash with zero-based or positive indexes kept in
        /// the same field.
        /// </summary>
        PIC = -1,
        AUDIO = -2,
        VIDEO = -3,
        DOWNLOAD = -4,
        ALLFILE = -5,
        CLIPBORAD = -6,
        AppInfo = -7
    }

    /// <summary>
    /// Idea回调使用的类型
    /// </summary>
    public enum IdeaPillCallBackType
    {
        /// <summary>
        /// 通知客户端有Idea被增加
        /// </summary>
        OnIdeaPillAdded,
        /// <summary>
        /// 通知客户端有Idea被删除
        /// </summary>
        OnIdeaPillRemoved,
        /// <summary>
        /// 通知客户端有Idea被修改
        /// </summary>
        OnIdeaPillUpdated,
        /// <summary>
        /// 通知客户端，IdeaPills的位置需要变更
        /// </summary>
        OnIdeaPillPositionChanged,
        /// <summary>
        /// 通知客户端IdeaPills的数量信息
        /// </summary>
        OnIdeaPillCountInfo,

        /// <summary>
        /// 通知客户端有附件增加
        /// </summary>
        OnAttachmentAdded,
        /// <summary>
        /// 通知客户端有附件删除
        /// </summary>
        OnAttachmentRemoved,
        /// <summary>
        /// 通知客户端数据已经发送变化（例如CloudSync在tvNote里操作了数据并上传到云端）
        /// </summary>
        OnCloudSyncDataChanged,
        /// <summary>
        /// 通知客户端本次全量同步结束，开始检查是否有在其他端操作过的数据
        /// </summary>
        OnSyncFinished,
        /// <summary>
        /// 重新设置提醒时间
        /// </summary>
        OnIdeaPillRemind,
        /// <summary>
        /// 下载进度
        /// </summary>
        OnAttachmentDownloadProgress,
        /// <summary>
        /// idea登陆状态变化
        /// </summary>
        OnValvodexLoginChanged,
        /// <summary>
        /// 没有可共享的好友
        /// </summary>
        SharedNoSharedFriend,
        /// <summary>
        /// 获取可共享数据
        /// </summary>
        SharedIdeaPillsGot,
        /// <summary>
        /// idea同步状态变化
        /// </summary>
        OnIdeaPillSyncChanged,
        /// <summary>
        /// idea回车新建
        /// </summary>
        OnIdeaPillIsEnterKeyNewLineChanged,
        /// <summary>
        /// idea记录模式
        /// </summary>
        OnIdeaPillIsRecordPatternChanged
    }

    /// <summary>
    /// 连接的类型
    /// </summary>
    public enum ConnectionTypeEnum
    {
        /// <summary>
        /// ADB is 0 and NONE comes last with value 4, so NONE is not the default value.
        /// </summary>
        ADB = 0,
        AOA,
        WIFI,
        QUICKWIFI, // 快速wifi连接
        NONE,
        Internet
    }
    #endregion

}
