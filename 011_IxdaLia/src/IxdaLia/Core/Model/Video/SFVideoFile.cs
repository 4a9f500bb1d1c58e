/*
 * Extends SFVisualFile with a video duration held as a double.
 */
using IxdaLia.Core.Model.File;

namespace IxdaLia.Core.Model.Video
{
    public class SFVideoFile:SFVisualFile
    {
        /// <summary>
        /// 视频文件时长
        /// </summary>
        public double Duration { get; set; }
    }
}
