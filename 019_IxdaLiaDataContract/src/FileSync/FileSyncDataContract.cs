namespace IxdaLia.DataContract.FileSync
{
    /// <summary>
    /// 文件同步状态
    /// </summary>
    public enum FileSyncStatus
    {
        /// <summary>
        /// 初始状态
        /// </summary>
        None,
        /// <summary>
        /// 准备状态
        /// </summary>
        Preparing,
        /// <summary>
        /// 传输状态
        /// </summary>
        Transferring,
        /// <summary>
        /// 传输完成
        /// </summary>
        Completed,
        /// <summary>
        /// 传输中断
        /// </summary>
        Abort,
        /// <summary>
        /// 延时状态
        /// </summary>
        Delay,
        Sync_Error,
        Sync_Error_Disconnet
    }

    /// <summary>
    /// 同步类型
    /// </summary>
    public enum SyncType
    {
        /// <summary>
        /// 手动
        /// </summary>
        Manul = 0,
        /// <summary>
        /// 自动
        /// </summary>
        Auto
    }

    /// <summary>
    /// 同步内容
    /// </summary>
    public enum SyncContent
    {
        /// <summary>
        /// 全部内容
        /// </summary>
        Total = 0,
        /// <summary>
        /// 部分内容
        /// </summary>
        Partial
    }

    /// <summary>
    /// 文件互传类型
    /// </summary>
    public enum FileTransferType
    {
        /// <summary>
        /// 文件下载
        /// </summary>
        Download = 1,
        /// <summary>
        /// 文件上传
        /// </summary>
        Upload = 2,
    }

}
