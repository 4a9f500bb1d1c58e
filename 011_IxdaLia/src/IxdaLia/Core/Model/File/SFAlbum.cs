/*
 * Album entry in the file model: an SFFile that also carries an integer album identifier.
 */
namespace IxdaLia.Core.Model.File
{
    public class SFAlbum : SFFile
    {
        public int AlbumId { get; set; }
    }
}
