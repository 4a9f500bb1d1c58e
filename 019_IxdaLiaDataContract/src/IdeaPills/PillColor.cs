using IxdaLia.DataContract.CommonUtils;
using IxdaLia.DataContract.IdeaPillsShared;
using System.Runtime.Serialization;

namespace IxdaLia.DataContract.IdeaPills
{
    /// <summary>
    /// All is 0 and acts as the "no filter" default; Shared is a filter category rather than a real
    /// colour; Max is 7 and marks one past the last real value, so colours 1 to 5 fall in range.
    /// </summary>
    public enum PillColor
    {
        /// <summary>
        /// 全部颜色
        /// </summary>
        PillColorAll = 0,

        /// <summary>
        /// 红色
        /// </summary>
        PillColorRed = 1,

        /// <summary>
        /// 黄色
        /// </summary>
        PillColorYellow = 2,

        /// <summary>
        /// 蓝色
        /// </summary>
        PillColorBlue = 3,

        /// <summary>
        /// 紫色
        /// </summary>
        PillColorPurple = 4,

        /// <summary>
        /// 绿色
        /// </summary>
        PillColorGreen = 5,

        /// <summary>
        /// 共享筛选颜色类别
        /// </summary>
        PillColorShared = 6,

        /// <summary>
        /// 最大范围标志
        /// </summary>
        PillColorMax = 7
    }
}
