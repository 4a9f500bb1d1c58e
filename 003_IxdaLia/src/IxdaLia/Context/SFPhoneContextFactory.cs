/*
 * Builds a phone context from a new picture, audio, video, download and file manager. Each call
 * creates a separate set of managers, so no two contexts share one.
 */
using IxdaLia.Core;
using IxdaLia.Core.Context;
using IxdaLia.Core.Model;
using IxdaLia.Audio;
using IxdaLia.Picture;
using IxdaLia.Video;
using IxdaLia.Download;
using IxdaLia.Files;

namespace IxdaLia.Context
{
    public class SFPhoneContextFactory
    {
        public static ISFPhoneContext CreateContext(SFPhoneInfo phoneInfo)
        {
            IPictureManager photoManager = new PictureManager();
            IAudioManager audioManager = new AudioManager();
            IVideoManager videoManager = new VideoManager();
            IDownloadManager downloadManager = new DownloadManager();
            IFileManager fileManager = new FileManager();
            // The constructor takes audio before picture, which differs from the order the
            // managers are created in.
            var context = new DefaultSFPhoneContext(audioManager, photoManager, videoManager, downloadManager, fileManager);

            return context;
        }
    }
}
