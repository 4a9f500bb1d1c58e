/*
 * Carries Android video data in three independent lists: albums, a flat list of videos, and videos
 * nested per album. This class does not link the three lists to one another.
 */
using System.Collections.Generic;

namespace IxdaLia.Core.Model.Video
{
    public class VideoInfo
    {
        /// <summary>
        /// Android手机上视频相册信息
        /// </summary>
        public List<VideoAlbumInfo> all_group { get; set; }
        /// <summary>
        /// Android手机上视频文件信息
        /// </summary>
        public List<VideoItemInfo> all_item { get; set; }
        /// <summary>
        /// Android手机上按相册分组的视频文件信息
        /// </summary>
        public List<Video_Item_Group_Info> item_with_group { get; set; }
    }
}
