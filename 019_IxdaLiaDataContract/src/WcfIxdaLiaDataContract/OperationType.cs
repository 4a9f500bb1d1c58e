using IxdaLia.DataContract.WcfIxdaLiaDataContract;

namespace IxdaLia.DataContract.WcfIxdaLiaDataContract
{
    /// <summary>
    /// 文件操作的类别
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// 下载
        /// </summary>
        Download = 1,
        /// <summary>
        /// 上传
        /// </summary>
        Upload = 2,
        /// <summary>
        /// 改名
        /// </summary>
        Rename = 3,
        /// <summary>
        /// 新建文件夹
        /// </summary>
        Mkdir = 4,
        /// <summary>
        /// 删除
        /// </summary>
        DeleteFile = 5,
    }
}
