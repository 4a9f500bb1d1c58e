/*
 * View model for one node in a displayed file tree, with names, dates, thumbnails, size data and
 * UI state for editing, expansion and selection. Thumbnail1, Thumbnail2, IsEditing, IsSelected and
 * IsExpanded raise property-changed notifications through BaseModel. IsExpanded also invokes any
 * OpertionDir handlers with the node itself, so a listener can act on a folder when it opens or
 * closes. The type property sorts the node into directory, image, video, audio or default, using
 * IsDirectory and Name from the base class.
 */
using System;
using System.Collections.ObjectModel;
using IxdaLia.Core.Enum;
using IxdaLia.Infrastructure;

namespace IxdaLia.Core.Model.File
{
    public class SFFileShowModel : BaseModel
    {
        /// <summary>
        /// Backing delegate for the custom event accessors. It lets the IsExpanded setter invoke
        /// subscribers directly.
        /// </summary>
        private Action<SFFileShowModel> _OpertionDir;

        /// <summary>
        /// Raised from the IsExpanded setter on every assignment, even when the value does not
        /// change.
        /// </summary>
        public event Action<SFFileShowModel> OpertionDir
        {
            add
            {
                this._OpertionDir += value;
            }

            remove
            {
                this._OpertionDir -= value;
            }
        }

        private string _origName;
        public string OrigName
        {
            get { return this._origName; }
            set { this._origName = value; }
        }

        private string _createdDate;
        public string CreatedDate
        {
            get { return this._createdDate; }
            set { this._createdDate = value; }
        }

        private string _modifiedDate;
        public string ModifiedDate
        {
            get { return this._modifiedDate; }
            set { this._modifiedDate = value; }
        }

        private SFFileShowModel _parent;
        public SFFileShowModel Parent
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

        private ObservableCollection<SFFileShowModel> _children;
        public ObservableCollection<SFFileShowModel> Children
        {
            get
            {
                return _children;
            }

            set
            {
                _children = value;
            }
        }

        public string IconPath { get; set; }

        public string IconPath2 { get; set; }


        /// <summary>
        /// Hides a base member of the same name with 'new', so a caller holding a BaseModel
        /// reference does not reach this logic. Order matters: a directory is never tested by name.
        /// If Name matched more than one media check, image is tested first, then video, then
        /// audio.
        /// </summary>
        public new SFFileType type
        {
            get
            {
                if (this.IsDirectory)
                {
                    return SFFileType.SFFileTypeDirectory;
                }

                if (MediaHelper.IsImage(this.Name))
                {
                    return SFFileType.SFFileTypeImage;
                }
                else if (MediaHelper.IsVideo(this.Name))
                {
                    return SFFileType.SFFileTypeVideo;
                }
                else if (MediaHelper.IsAudio(this.Name))
                {
                    return SFFileType.SFFileTypeAudio;
                }

                return SFFileType.SFFileTypeDefault;
            }
        }

        private System.Windows.Media.Imaging.BitmapImage _thumbnail1;
        public System.Windows.Media.Imaging.BitmapImage Thumbnail1
        {
            get
            {
                return this._thumbnail1;
            }

            set
            {
                this._thumbnail1 = value;
                this.NotifyPropertyChanged("Thumbnail1");
            }
        }

        private string _thumbnail2;
        public string Thumbnail2
        {
            get
            {
                return this._thumbnail2;
            }

            set
            {
                this._thumbnail2 = value;
                this.NotifyPropertyChanged("Thumbnail2");
            }
        }

        /// <summary>
        /// True when either thumbnail is set. It raises no notification of its own, so bindings
        /// learn of a change only through Thumbnail1 or Thumbnail2.
        /// </summary>
        public bool IsExistSmailIcon
        {
            get
            {
                return (this.Thumbnail1 != null || this.Thumbnail2 != null) ? true : false;
            }
        }

        private bool _isThumbnailError;
        /// <summary>
        /// A plain settable flag despite the 'Get' in its name.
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

        private int _width;
        /// <summary>
        /// Width, Height and Orientation use int here, while SFVisualFile stores them as uint, so
        /// copying them across needs a cast. None of them raise change notifications.
        /// </summary>
        public int Width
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

        private int _height;
        public int Height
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

        private int _orientation;
        public int Orientation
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

        private bool _isEditing;
        public bool IsEditing
        {
            get
            {
                return this._isEditing;
            }
            set
            {
                this._isEditing = value;
                this.NotifyPropertyChanged("IsEditing");
            }
        }

        private bool _isExpanded;
        public bool IsExpanded
        {
            get
            {
                return this._isExpanded;
            }

            set
            {
                this._isExpanded = value;

                // Handlers run before the notification, and they see the new value already stored.
                if (this._OpertionDir != null)
                {
                    this._OpertionDir(this);
                }

                this.NotifyPropertyChanged("IsExpanded");
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }

            set
            {
                this._isSelected = value;
                this.NotifyPropertyChanged("IsSelected");
            }
        }

        private SFModelType _modelType;
        public SFModelType ModelType
        {
            get
            {
                return this._modelType;
            }

            set
            {
                this._modelType = value;
            }
        }

        public SFFileShowModel()
            : base()
        {
            // Starts with an empty collection, so Children is not null unless a caller assigns
            // null.
            this._children = new ObservableCollection<SFFileShowModel>();
        }

    }
}
