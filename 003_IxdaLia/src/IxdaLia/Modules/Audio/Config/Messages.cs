namespace IxdaLia.Modules.Audio.Config
{
    /// <summary>
    /// Messenger tokens the song list sends to the audio player, with the songs and the current one.
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// Play these songs, starting from the current one.
        /// </summary>
        public const string PlayMusic = "AudioPlaybackKey";

        /// <summary>
        /// The list's new order after sorting: the player's playlist follows it.
        /// </summary>
        public const string FreshSongsListFinished = "AudioPlayList";
    }
}
