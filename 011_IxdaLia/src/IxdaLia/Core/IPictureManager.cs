/*
 * Contract for reading photos, camera photos and albums, and for thumbnail bytes keyed by integer
 * media id.
 */
using IxdaLia.Core.Model.Image;
using System.Collections.Generic;

namespace IxdaLia.Core
{
    public interface IPictureManager
    {
        List<SFImageInfo> QueryPhotos();

        List<SFImageInfo> QueryCameraPhotos();

        List<SFImageAlbumInfo> GetAllAlbumsPhotos();
        Dictionary<int, byte[]> QueryThumbnails(List<int> mediaIds);
    }
}
