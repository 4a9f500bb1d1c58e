/*
 * A file entry for media, adding a numeric media id, raw thumbnail bytes, an album id, pixel
 * dimensions, orientation and a MIME type string to the SFFile fields. It inherits IsDirectory as
 * true, so code that builds instances must set it false for real files.
 */
namespace IxdaLia.Core.Model.File
{
    public class SFVisualFile : SFFile
    {
        private uint _mediaId;
        public uint MediaId
        {
            get
            {
                return this._mediaId;
            }

            set
            {
                this._mediaId = value;
            }
        }

        private byte[] _thumbnail;
        /// <summary>
        /// Holds the array reference it is given, so later changes to that array show through this
        /// property.
        /// </summary>
        public byte[] Thumbnail
        {
            get
            {
                return this._thumbnail;
            }

            set
            {
                this._thumbnail = value;
            }
        }

        private bool _isThumbnailError;
        /// <summary>
        /// A settable flag despite its name.
        /// </summary>
        public bool GetThumbnailError
        {
            get
            {
                return this._isThumbnailError;
            }

            set
            {
                this._isThumbnailError = value;
            }
        }

        private int _albumId;
        /// <summary>
        /// AlbumId is a signed int, unlike the unsigned MediaId.
        /// </summary>
        public int AlbumId
        {
            get
            {
                return this._albumId;
            }

            set
            {
                this._albumId = value;
            }
        }

        private uint _width;
        /// <summary>
        /// Width, Height and Orientation are unsigned here but int in SFFileShowModel.
        /// </summary>
        public uint Width
        {
            get
            {
                return this._width;
            }

            set
            {
                this._width = value;
            }
        }

        private uint _height;
        public uint Height
        {
            get
            {
                return this._height;
            }

            set
            {
                this._height = value;
            }
        }

        private uint _orientation;
        public uint Orientation
        {
            get
            {
                return this._orientation;
            }

            set
            {
                this._orientation = value;
            }
        }

        private string _mime_type;
        public string Mime_type
        {
            get
            {
                return this._mime_type;
            }

            set
            {
                this._mime_type = value;
            }
        }
    }
}
