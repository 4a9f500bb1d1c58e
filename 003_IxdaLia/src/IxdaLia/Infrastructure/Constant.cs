namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// Fixed names of the phone's photo view and device search: tab names (as the photo view
    /// sets them), the phone's known picture folders (under its root) with the resource keys of
    /// their display names, the list backgrounds' resource keys, and the keys of a Wi-Fi phone's
    /// notice (as the intro screen reads them).
    /// </summary>
    public static class Constant
    {
        public const string TableTitlePicture = "cameraPhotoTabItem";
        public const string TablTitleAllPhotor = "allPhotoTabItem";
        public const string TableTitleAlbum = "AlbumPhotoTabItem";

        public const string CameraFolder = "DCIM/Camera";
        public const string WeChatFolder = "tencent/MicroMsg/WeiXin";
        public const string ScreenShotFolder = "Pictures/Screenshots";
        public const string QQFolder = "tencent/QQ_Images";
        public const string InstagramFolder = "Pictures/Instagram";
        public const string FaceBookFolder = "DCIM/Facebook";
        public const string DownloadFolder = "download";
        public const string WhatssFolder = "WhatsApp/Media/WhatsApp Images";
        public const string KakaoTalkFolder = "KakaoTalkDownload";
        public const string LinkedInFolder = "LinkedIn";
        public const string PinterestFolder = "Pictures/Pinterest";

        public const string KeyMypc = "KeyMypc";
        public const string KeyWeiChat = "KeyWeiChat";
        public const string KeyShoot = "KeyShoot";
        public const string KeyQQ = "KeyQQ";
        public const string KeyInstas = "KeyInstas";
        public const string KeyFaceBook = "KeyFaceBook";
        public const string KeyDownload = "KeyDownload";
        public const string KeyWWhats = "KeyWWhats";
        public const string KeyKaKa = "KeyKaKa";
        public const string KeyLink = "KeyLink";
        public const string KeyPhone = "KeyPhone";
        public const string KeySDCard = "KeySDCard";

        public const string KeyListBlockingView = "KeyListBlockingView";
        public const string KeyNoneViewBlocking = "KeyNoneViewBlocking";

        public const string WIFIStateChangeUIType = "notification";
        public const string WIFIStateChangeUIUUID = "uuid";
        public const string WIFIStateChangeUIName = "deviceName";
        public const string WIFIStateChangeUIRelation = "deviceType";
    }
}
