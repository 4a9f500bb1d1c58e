/*
 * Holds one video album's creation and modification dates as strings and its videos in an
 * observable collection, all marked for data-contract serialization. Assigning a new collection to
 * VideoInfos calls the inherited NotifyPropertyChanged.
 */
using System.Runtime.Serialization;

namespace IxdaLia.Core.Model.Video
{
    [DataContract]
    public class SFVideoAlbumInfo : BaseModel
    {
        private System.Collections.ObjectModel.ObservableCollection<SFVideoInfo> _videoInfos;

        /// <summary>
        /// 该视频相册创建时间
        /// </summary>
        [DataMember]
        public string CreatedDate { get; set; }
        /// <summary>
        /// 该视频相册最后一次修改时间
        /// </summary>
        [DataMember]
        public string ModifiedDate { get; set; }
        /// <summary>
        /// 该视频相册下的视频集合
        /// </summary>
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<SFVideoInfo> VideoInfos
        {
            get { return _videoInfos; }
            // Only replacing the whole collection goes through here; adding or removing items
            // raises the collection's own change events instead.
            set { _videoInfos = value; this.NotifyPropertyChanged("VideoInfos"); }
        }
 
        public SFVideoAlbumInfo()
        {
            // Starts each album with an empty collection, so callers can add videos without
            // assigning VideoInfos first.
            this._videoInfos = new System.Collections.ObjectModel.ObservableCollection<SFVideoInfo>();
        }
    }
}
