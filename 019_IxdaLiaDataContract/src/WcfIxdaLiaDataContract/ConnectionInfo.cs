using System.Runtime.Serialization;

namespace IxdaLia.DataContract.WcfIxdaLiaDataContract
{
    /// <summary>
    /// 当前驱动程序与Serial Port之间的连接信息
    /// </summary>
    public class ConnectionInfo
    {
        /// <summary>
        /// 厂商名
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// 设备序列号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// VID
        /// </summary>
        public uint VID { get; set; }

        /// <summary>
        /// PID
        /// </summary>
        public uint PID { get; set; }

        /// <summary>
        /// 与该ComService通讯的Client Process Id
        /// </summary>
        public int RelatedProcessId { get; set; }

        /// <summary>
        /// 连接类型
        /// </summary>
        public string ConnectionType { get; set; }
    }
}
