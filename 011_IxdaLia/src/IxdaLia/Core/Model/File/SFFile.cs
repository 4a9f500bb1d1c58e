/*
 * Plain data model for a file-system entry, with its path, name, size and dates held as strings,
 * plus links to a parent and a list of children to form a tree. Setting Path also derives a
 * private id from the path's hash code. Three static lookups report whether an extension belongs
 * to a supported image, audio or video set. Each set is built on its first query and then reused
 * by later calls.
 */
using System.Collections.Generic;
using IxdaLia.Core.Enum;

namespace IxdaLia.Core.Model.File
{
    public class SFFile
    {
        /// <summary>
        /// Assign only through the Path setter so that _id stays in step with it.
        /// </summary>
        private string _path;

        private int _id;

        public string Path
        {
            get
            {
                return this._path;
            }

            set
            {
                // A null Path throws NullReferenceException here, before _path changes, so the old
                // path is kept.
                this._id = value.GetHashCode();
                this._path = value;
            }
        }

        private string _name;
        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this._name = value;
            }
        }

        private string _size;
        public string Size
        {
            get
            {
                return this._size;
            }

            set
            {
                this._size = value;
            }
        }

        private string _createdDate;
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }

            set
            {
                this._createdDate = value;
            }
        }

        private string _modifiedDate;
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }

            set
            {
                this._modifiedDate = value;
            }
        }

        /// <summary>
        /// Starts true, so every new instance, SFVisualFile included, counts as a directory until a
        /// caller sets it false.
        /// </summary>
        private bool _isDirectory = true;
        public bool IsDirectory
        {
            get
            {
                return this._isDirectory;
            }

            set
            {
                this._isDirectory = value;
            }
        }

        private SFFile _parent;
        public SFFile Parent
        {
            get
            {
                return this._parent;
            }

            set
            {
                this._parent = value;
            }
        }

        /// <summary>
        /// Left null until a caller assigns a list, so code that walks the tree must check it
        /// first.
        /// </summary>
        private List<SFFile> _children;
        public List<SFFile> Children
        {
            get
            {
                return this._children;
            }

            set
            {
                this._children = value;
            }
        }

        /// <summary>
        /// Always returns the default kind, whatever the path or IsDirectory says.
        /// </summary>
        public SFFileType type
        {
            get
            {
                return SFFileType.SFFileTypeDefault;
            }
        }

        /// <summary>
        /// Each set is used only for its keys; the values are all empty strings.
        /// </summary>
        private static Dictionary<string, string> _supportedImageExtDict;
        private static Dictionary<string, string> _supportedAudioExtDict;
        private static Dictionary<string, string> _supportedVideoExtDict;

        /// <summary>
        /// Expects the extension with its leading dot. Matching is case-sensitive under the default
        /// string comparer, so ".JPG" gives false while ".jpg" gives true. Null gives false.
        /// </summary>
        public static bool IsSupportedImageExt(string ext)
        {
            if (_supportedImageExtDict == null)
            {
                _supportedImageExtDict = new Dictionary<string, string>
                {
                    { ".jpg", string.Empty },
                    { ".jpeg", string.Empty },
                    { ".jpe", string.Empty },
                    { ".png", string.Empty },
                    { ".bmp", string.Empty },
                    { ".gif", string.Empty },
                    { ".ico", string.Empty }
                };
            }

            return ext != null && _supportedImageExtDict.ContainsKey(ext);
        }

        /// <summary>
        /// The same rules apply as for images. ".3gpp" and ".m4a" are also in the video set, so
        /// both checks return true for them.
        /// </summary>
        public static bool IsSupportedAudioExt(string ext)
        {
            if (_supportedAudioExtDict == null)
            {
                _supportedAudioExtDict = new Dictionary<string, string>
                {
                    { ".3gpp", string.Empty },
                    { ".aac", string.Empty },
                    { ".amr", string.Empty },
                    { ".m4a", string.Empty },
                    { ".aif", string.Empty },
                    { ".aiff", string.Empty },
                    { ".wav", string.Empty },
                    { ".mp3", string.Empty },
                    { ".mid", string.Empty },
                    { ".midi", string.Empty },
                    { ".wma", string.Empty },
                    { ".ogg", string.Empty },
                    { ".oga", string.Empty }
                };
            }

            return ext != null && _supportedAudioExtDict.ContainsKey(ext);
        }

        /// <summary>
        /// Builds its set on first use, as the image and audio checks do. A null or unlisted
        /// extension gives false.
        /// </summary>
        public static bool IsSupportedVideoExt(string ext)
        {
            if (_supportedVideoExtDict == null)
            {
                _supportedVideoExtDict = new Dictionary<string, string>
                {
                    { ".asf", string.Empty },
                    { ".avi", string.Empty },
                    { ".3gpp", string.Empty },
                    { ".m4a", string.Empty },
                    { ".mp4", string.Empty },
                    { ".wmv", string.Empty }
                };
            }

            return ext != null && _supportedVideoExtDict.ContainsKey(ext);
        }
    }
}
