namespace IxdaLia.Core.Model.Image
{
    /// <summary>
    /// Photo counterpart of VideoAlbumInfo with the same fields; names must match the phone's keys.
    /// </summary>
    public class PictureAlbumInfo
    {
        /// <summary>
        /// 照片相册ID
        /// </summary>
        public string bucket_id { get; set; }
        /// <summary>
        /// 照片相册文件夹修改时间
        /// </summary>
        public double date_modified { get; set; }
        /// <summary>
        /// 照片相册显示名
        /// </summary>
        public string bucket_display_name { get; set; }
        /// <summary>
        /// 照片相册文件夹路径
        /// </summary>
        public string _data { get; set; }
        /// <summary>
        /// 照片相册文件夹创建时间
        /// </summary>
        public double date_added { get; set; }
    }
}
