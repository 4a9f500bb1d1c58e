/*
 * Contract for reading videos, camera videos and video albums. The album query takes a flag that
 * defaults to true, and thumbnails are keyed by media id.
 */
using IxdaLia.Core.Model.Video;
using System.Collections.Generic;

namespace IxdaLia.Core
{
    public interface IVideoManager
    {
        List<SFVideoInfo> QueryVideos();

        List<SFVideoInfo> QueryCameraVideos();

        List<SFVideoAlbumInfo> GetAllAlbumsVideos(bool isValvodexPhone = true);
        Dictionary<int, byte[]> QueryThumbnails(List<int> mediaIds);
    }
}
