namespace IxdaLia.Localization
{
    /// <summary>
    /// Fixed names the phone's file and video views share: tab names, messenger tokens, resource
    /// keys of the folders' friendly names, and the file list's default sort.
    /// </summary>
    public static class StringResources
    {
        /// <summary>
        /// Sorting by name, as SFFileSortBy.SFFileSortByName names it.
        /// </summary>
        public const string LOCALIZED_Name = "SFFileSortByName";

        /// <summary>
        /// The root folder's name in the PC-style (WIN8) file view.
        /// </summary>
        public const string LOCALIZED_MyDevice = "My Device";

        /// <summary>
        /// The video tabs, named as the video view sets them.
        /// </summary>
        public const string CameraTabItem = "PreContacts";
        public const string AlbumTabItem = "ViewVideoContacts";

        /// <summary>
        /// The camera's own folder, which gets no album of its own on the maker's phones.
        /// </summary>
        public const string VideoDirAlbum = "Camera";

        public const string ShowLoading_Message = "ShowLoading";
        public const string FetchDataEnd_Message = "FetchDataEnd";
        public const string OpenVideoItem_Message = "OpenVideoItem";

        /// <summary>
        /// New videos were listed: the video view requests the thumbnails now in sight.
        /// </summary>
        public const string ReLoadPictureThumbnail_Messagee = "ObtainFile";

        public const string WinFileDirFriendlyName = "WinFileDirFriendlyName";
        public const string MacFileDirFriendlyName = "MacFileDirFriendlyName";
        public const string MyPhoneDirFriendlyName = "MyPhoneDirFriendlyName";
        public const string MySDCardDirFriendlyName = "MySDCardDirFriendlyName";
    }
}
