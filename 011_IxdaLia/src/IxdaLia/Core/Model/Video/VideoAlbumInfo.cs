/*
 * Plain holder for one video album record with snake_case names and no serialization attributes.
 * Times are doubles and the ID is a string, unlike the UInt64 AlbumID that SFVideoInfo uses.
 */
namespace IxdaLia.Core.Model.Video
{
    public class VideoAlbumInfo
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
        /// 视频相册显示名
        /// </summary>
        public string bucket_display_name
        {
            get;
            set;
        }
        /// <summary>
        /// 视频相册文件夹路径
        /// </summary>
        public string _data
        {
            get;
            set;
        }
        /// <summary>
        /// 视频相册文件夹创建时间
        /// </summary>
        public double date_added
        {
            get;
            set;
        }
    }
}
