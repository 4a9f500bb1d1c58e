namespace IxdaLia.Core.Model.Video
{
    /// <summary>
    /// Raw video record as the phone reports it; names must keep matching the incoming keys,
    /// including the leading underscores.
    /// </summary>
    public class VideoItemInfo
    {
        /// <summary>
        /// 视频相册ID
        /// </summary>
        public string bucket_id
        {
            get;
            set;
        }
        /// <summary>
        /// 视频相册文件夹修改时间
        /// </summary>
        public double date_modified
        {
            get;
            set;
        }
        /// <summary>
        /// 视频文件分辨尺寸
        /// </summary>
        public string resolution
        {
            get;
            set;
        }
        /// <summary>
        /// 视频相册显示名
        /// </summary>
        public string bucket_display_name
        {
            get;
            set;
        }
        /// <summary>
        /// 创建视频指纹文件用的参数，用于快速加载
        /// </summary>
        public double mini_thumb_magic
        {
            // Stored as double, so large integral values beyond 2^53 lose precision.
            get;
            set;
        }
        /// <summary>
        /// 视频时长
        /// </summary>
        public int duration
        {
            // Plain int with no unit fixed here; SFVideoInfo.Duration is also int, while
            // SFVideoFile.Duration is double.
            get;
            set;
        }
        /// <summary>
        /// 视频文件标题
        /// </summary>
        public string title
        {
            get;
            set;
        }
        /// <summary>
        /// 视频文件Mime类型
        /// </summary>
        public string mime_type
        {
            get;
            set;
        }
        /// <summary>
        /// 视频文件ID
        /// </summary>
        public int _id
        {
            // Int32 file id; the album id by contrast is a string here and UInt64 in SFVideoInfo,
            // so parsing is needed between them.
            get;
            set;
        }
        /// <summary>
        /// 视频文件创建时间
        /// </summary>
        public double date_added
        {
            get;
            set;
        }
        /// <summary>
        /// 视频文件展示名称
        /// </summary>
        public string _display_name
        {
            get;
            set;
        }
        /// <summary>
        /// 视频文件大小
        /// </summary>
        public double _size
        {
            // Size as double; zero or less makes the display model unselectable via IsDisable.
            get;
            set;
        }
        /// <summary>
        /// 视频文件拍摄时间
        /// </summary>
        public double? datetaken
        {
            // Nullable, unlike the other dates: the phone may omit the taken time, so callers need
            // a fallback such as date_added.
            get;
            set;
        }
        /// <summary>
        /// 视频文件完整路径
        /// </summary>
        public string _data
        {
            get;
            set;
        }
    }
}
