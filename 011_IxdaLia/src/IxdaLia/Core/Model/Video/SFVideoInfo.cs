/*
 * Describes one video for listing and selection, with dates, album ID, duration, resolution and
 * week and month labels as serialized data members. IsDisable is derived from the inherited Size,
 * and IsSelected carries a change notification.
 */
using System;
using System.Runtime.Serialization;

namespace IxdaLia.Core.Model.Video
{
    [DataContract]
    public class SFVideoInfo : BaseModel
    {
        private bool _isSelected;

        /// <summary>
        /// 该视频创建时间
        /// </summary>
        [DataMember]
        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// 该视频最后修改时间:对于视频文件修改时间就是视频拍摄时间
        /// </summary>
        [DataMember]
        public DateTime ModifiedDate { get; set; }
        /// <summary>
        /// 该视频所属相册ID
        /// </summary>
        [DataMember]
        public UInt64 AlbumID { get; set; }
        /// <summary>
        /// 该视频时长
        /// </summary>
        [DataMember]
        public int Duration { get; set; }
        /// <summary>
        /// 该视频分辨率
        /// </summary>
        [DataMember]
        public string Resolution { get; set; }
        /// <summary>
        /// 该视频所属周时间信息
        /// </summary>
        [DataMember]
        public string ShowWeekDate { get; set; }
        /// <summary>
        /// 该视频所属月时间信息
        /// </summary>
        [DataMember]
        public string ShowMonthDate { get; set; }

        /// <summary>
        /// 是否可选:视频文件大小为0，则不可选
        /// </summary>
        public bool IsDisable
        {
            // Computed on each read and not a data member, so it is never serialized. A Size of 0
            // gives true and a Size of 1 gives false.
            get { return this.Size <= 0; }
        }
        /// <summary>
        /// 视频是否选择
        /// </summary>
        [DataMember]
        public bool IsSelected
        {
            get{ return _isSelected;}
            // Raises the notification on every set, even when the new value equals the old one.
            set { _isSelected = value; this.NotifyPropertyChanged("IsSelected"); }
        }
    }
}
