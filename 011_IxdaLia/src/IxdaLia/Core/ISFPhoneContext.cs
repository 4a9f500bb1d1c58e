/*
 * Gathers the picture, audio, video, download and file managers behind one context, each as a
 * getter-only property.
 */
namespace IxdaLia.Core
{
    public interface ISFPhoneContext
    {
        IPictureManager PictureManager { get; }
        IAudioManager AudioManager { get; }
        IVideoManager VideoManager { get; }
        IDownloadManager DownloadManager { get; }
        IFileManager FileManager { get; }
    }
}
