namespace IxdaLia.Modules.Audio.Views
{
    /// <summary>
    /// Messenger tokens the audio folder view sends.
    /// </summary>
    public static class FolderViewMessengerTokens
    {
        /// <summary>
        /// The songs to play with the one to start from: the audio player takes them under its
        /// playback token.
        /// </summary>
        public const string PlaySongs = "AudioPlaybackKey";
    }
}
