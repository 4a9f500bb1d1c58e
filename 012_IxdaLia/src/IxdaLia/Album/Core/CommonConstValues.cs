/*
 * Holds the album's thumbnail width and height, both 150, as compile-time constants.
 */
namespace IxdaLia.Album.Core
{
    public class CommonConstValues
    {
        public const int ImageThumbnailWidth = 150;
        public const int ImageThumbnailHeight = 150;
    }
}
