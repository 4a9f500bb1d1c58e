/*
 * Plain data shapes for picture listings and media change sets, plus bindable image and album
 * models built on BaseModel. PictureInfo bundles album groups, a flat list of picture items, and
 * the same kind of items arranged by group. MediaChangedInfo carries per-type added and deleted
 * lists, and videos also have an updated list. SFImageInfo works out its disabled and panorama
 * flags from its size, dimensions and name.
 */
using System.Collections.Generic;

namespace IxdaLia.Core.Model.Image
{
    /// <summary>
    /// Property names keep their lowercase, underscored spelling, so anything mapping values by
    /// name must match these exact names; the nullable ones may be absent.
    /// </summary>
    public class PictureItemInfo
    {
        public string bucket_id { get; set; }
        public int? orientation { get; set; }
        public double date_modified { get; set; }
        public string bucket_display_name { get; set; }
        public double mini_thumb_magic { get; set; }
        public string title { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public string mime_type { get; set; }
        public int _id { get; set; }
        public double date_added { get; set; }
        public string _display_name { get; set; }
        public double? _size { get; set; }
        public double? datetaken { get; set; }
        public string _data { get; set; }
    }

    /// <summary>
    /// Links a group id and its list text to the picture items that belong to it.
    /// </summary>
    public class Picture_Item_Group_Info
    {
        public string id { get; set; }
        public string list { get; set; }
        public List<PictureItemInfo> items { get; set; }
    }

    public class PictureInfo
    {
        public List<PictureAlbumInfo> all_group { get; set; }
        public List<PictureItemInfo> all_item { get; set; }
        public List<Picture_Item_Group_Info> item_with_group { get; set; }
    }

    /// <summary>
    /// Lists are public fields left null unless assigned, so readers must check before iterating.
    /// </summary>
    public class AudioChangedItem
    {
        public List<Audio.SongInfo> added;
        public List<Audio.SongInfo> deleted;
    }

    public class ImageChangedItem
    {
        public List<PictureItemInfo> added;
        public List<PictureItemInfo> deleted;
    }

    public class VideoChangedItem
    {
        public List<Video.VideoItemInfo> added;
        public List<Video.VideoItemInfo> deleted;
        public List<Video.VideoItemInfo> updated;
    }

    public class MediaChangedInfo
    {
        public AudioChangedItem Audio;
        public ImageChangedItem Image;
        public VideoChangedItem Video;
    }

    public class SFImageAlbumInfo : BaseModel
    {
        /// <summary>
        /// Every new album starts with OrderIndex 7 and is marked as a directory.
        /// </summary>
        public SFImageAlbumInfo()
            : base()
        {
            OrderIndex = 7;
            IsDirectory = true;
        }

        public string Size { get; set; }
        public string CreatedDate { get; set; }
        public string ModifiedDate { get; set; }
        private bool isSelected;
        /// <summary>
        /// Unlike IsEditing, setting this raises no change notification.
        /// </summary>
        public bool IsSelected { get => isSelected; set => isSelected = value; }
        public System.Collections.ObjectModel.ObservableCollection<SFImageInfo> imageInfos { get; set; }
        private bool isVirtualAlbum = false;
        public bool IsVirtualAlbum { get => isVirtualAlbum; set => isVirtualAlbum = value; }
        public int OrderIndex { get; set; }

        private bool isEditing = false;

        public bool IsEditing
        {
            get => isEditing;
            set
            {
                isEditing = value;
                NotifyPropertyChanged("IsEditing");
            }
        }
    }

    public class SFImageInfo : BaseModel
    {
        public override string CreatedDate { get; set; }
        public string ModifiedDate { get; set; }
        public int AlbumID { get; set; }
        public string TakeDate { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public string ShowWeekDate { get; set; }
        public string ShowMonthDate { get; set; }
        public string TakeDateWeekDate { get; set; }
        public string TakeDateMonthDate { get; set; }
        /// <summary>
        /// True only when both dimensions are zero or negative and Size is not above zero; a 0x0
        /// image with a positive Size stays enabled.
        /// </summary>
        public bool IsDisable { get => Width <= 0 && Height <= 0 && !(Size > 0); }
        public bool IsPanoramaImage
        {
            get
            {
                // The check is a case-sensitive substring match, so a name with ".JPG" never
                // qualifies.
                if (this.Name != null && this.Name.Contains(".jpg"))
                {
                    float bigValue = this.Width > this.Height ? this.Width : this.Height;
                    float smallValue = this.Width > this.Height ? this.Height : this.Width;
                    // Example: 3000x1000 has ratio 3 and passes; 2000x1000 has ratio 2 and fails.
                    // Equal sides give ratio 1 and always fail.
                    if (bigValue > 1044 && smallValue > 307 && (bigValue / smallValue) > 2.5)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private bool isSelected = false;
        public bool IsSelected { get => isSelected; set { isSelected = value; NotifyPropertyChanged("IsSelected"); } }

        public string PhotoFileFullName { get; set; }

        public string Address { get; set; }
    }
}
