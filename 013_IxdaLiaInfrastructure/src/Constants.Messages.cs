namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// Messenger tokens of the program's views.
    /// </summary>
    public static partial class Constants
    {
        /// <summary>
        /// Songs to play (with the one to start from, and optionally the play order): the audio
        /// player takes them under its playback token.
        /// </summary>
        public const string PlayAudioList = "AudioPlaybackKey";

        public const string AudioVM_RefreshAlbumInfoView = "AudioVM_RefreshAlbumInfoView";
        public const string AudioMessageSongInfoMarkAlbumView = "AudioMessageSongInfoMarkAlbumView";
        public const string AudioMessageAlbumInfoMarkAlbumView = "AudioMessageAlbumInfoMarkAlbumView";
        public const string KeyOperationManagerMessageToken = "KeyOperationManagerMessageToken";
        public const string HideThumbnailImageMessageToken = "HideThumbnailImageMessageToken";
        public const string IsValvodexDevice = "IsValvodexDevice";
        public const string ChangeSDCard = "ChangeSDCard";
    }
}
