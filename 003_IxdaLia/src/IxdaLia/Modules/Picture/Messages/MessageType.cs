namespace IxdaLia.Modules.Picture.Messages
{
    /// <summary>
    /// Messenger tokens the phone photo view model sends.
    /// </summary>
    public static class MessageType
    {
        public const string PictureDeletedWhenPictureInsert = "PictureDeletedWhenPictureInsert";
        public const string AlbumSelectedDeleted = "AlbumSelectedDeleted";
        public const string RefreshCommon = "RefreshCommon";
    }
}
