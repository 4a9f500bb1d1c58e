namespace IxdaLia.Modules.Audio.AudioPlayer
{
    /// <summary>
    /// Audio file extensions that the player decodes itself rather than through the codec factory.
    /// </summary>
    internal static class AudioFileExternsionCollection
    {
        /// <summary>
        /// Monkey's Audio, as FilePathHelper.GetExtension gives it (with the dot).
        /// </summary>
        internal const string MonkeyAudioFileExtension = ".ape";
    }
}
