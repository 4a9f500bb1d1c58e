using System.Runtime.Serialization;

namespace IxdaLia.DataContract.WcfIxdaLiaDataContract
{
    /// <summary>
    /// ProgressArgs
    /// </summary>
    [DataContract]
    public class ProgressArgs
    {
        /// <summary>
        /// 当前进度
        /// </summary>
        [DataMember()]
        public long CurrentSize { get; set; }

        /// <summary>
        /// 总的进度
        /// </summary>
        [DataMember()]
        public long TotalSize { get; set; }

        /// <summary>
        /// 进度完成百分比
        /// </summary>
        [DataMember()]
        public int Percentage { get; set; }

        /// <summary>
        /// 要显示的文本
        /// </summary>
        [DataMember()]
        public string Text { get; set; }

        /// <summary>
        /// 传输速度（每秒字节数）
        /// </summary>
        [DataMember()]
        public int SpeedPerSecond { get; set; }

        /// <summary>
        /// 要传输的文件总数
        /// </summary>
        [DataMember()]
        public int TotalFilesCount { get; set; }

        /// <summary>
        /// FileTransferType
        /// </summary>
        [DataMember()]
        public FileTransferTypeEnum FileTransferType { get; set; }

        /// <summary>
        /// 可以显示进度
        /// </summary>
        [DataMember()]
        public bool DisplayProgress { get; set; }
    }
}
