using System.Collections.Generic;
using IxdaLia.Communicator.Data;
using IxdaLia.Core;
using IxdaLia.Core.Model.Image;

namespace IxdaLia.Picture
{
    /// <summary>
    /// The phone's photos: each query goes to the connected phone's DataSource.Current when it runs.
    /// </summary>
    public class PictureManager : IPictureManager
    {
        public List<SFImageInfo> QueryPhotos()
        {
            return DataSource.Current.QueryPhotos();
        }

        public List<SFImageInfo> QueryCameraPhotos()
        {
            return DataSource.Current.QueryCameraPhotos();
        }

        public List<SFImageAlbumInfo> GetAllAlbumsPhotos()
        {
            return DataSource.Current.QueryPhotoAlbums();
        }

        public Dictionary<int, byte[]> QueryThumbnails(List<int> mediaIds)
        {
            return DataSource.Current.QueryPhotoThumbnails(mediaIds);
        }
    }
}
