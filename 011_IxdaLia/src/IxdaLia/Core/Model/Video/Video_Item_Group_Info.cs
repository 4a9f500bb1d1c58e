using System.Collections.Generic;

namespace IxdaLia.Core.Model.Video
{
    /// <summary>
    /// 带视频相册分组属性的视频条目信息
    /// </summary>
    public class Video_Item_Group_Info
    {
        /// <summary>
        /// 视频相册ID
        /// </summary>
        public string id
        {
            // Holds the album id and display name under the names id and list; these are keys, not
            // descriptions.
            get;
            set;
        }
        /// <summary>
        /// 视频相册显示名
        /// </summary>
        public string list
        {
            get;
            set;
        }
        /// <summary>
        /// 该组下的视频集合
        /// </summary>
        public List<VideoItemInfo> items
        {
            // May be null when the group arrives without items; nothing here initialises it.
            get;
            set;
        }
    }
}
