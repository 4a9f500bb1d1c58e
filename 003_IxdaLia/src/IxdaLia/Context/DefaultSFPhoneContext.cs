namespace IxdaLia.Core.Context
{
    /// <summary>
    /// The managers of one connected phone, as SFPhoneContextFactory creates them.
    /// </summary>
    public class DefaultSFPhoneContext : ISFPhoneContext
    {
        /// <summary>
        /// Nothing here checks for null: each manager is stored as given. The properties have no
        /// setter, so they stay fixed for this phone.
        /// </summary>
        public DefaultSFPhoneContext(IAudioManager audioManager, IPictureManager pictureManager, IVideoManager videoManager, IDownloadManager downloadManager, IFileManager fileManager)
        {
            AudioManager = audioManager;
            PictureManager = pictureManager;
            VideoManager = videoManager;
            DownloadManager = downloadManager;
            FileManager = fileManager;
        }

        public IPictureManager PictureManager { get; }
        public IAudioManager AudioManager { get; }
        public IVideoManager VideoManager { get; }
        public IDownloadManager DownloadManager { get; }
        public IFileManager FileManager { get; }
    }
}
