namespace IxdaLia.Core.Enum
{
    public enum SFFileType
    {
        /// <summary>
        /// All is 0, so HasFlag(SFFileTypeAll) is true for every value and cannot test for it.
        /// </summary>
        SFFileTypeAll = (0 << 0),//所有文件
        SFFileTypeDirectory = (1 << 0),//文件夹
        SFFileTypeImage = (1 << 1),//图片
        SFFileTypeVideo = (1 << 2),//视频
        SFFileTypeAudio = (1 << 3),//音频
        SFFileTypeDefault = (1 << 4),//其他文件
    }
}
