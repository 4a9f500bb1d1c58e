namespace IxdaLia.DataContract
{
    /// <summary>
    /// 上传加密的类别
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// 普通文件
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 额外需要加密的数据，例如zip文件
        /// </summary>
        AditionalData
    }

    /// <summary>
    /// 文件的变化类型
    /// </summary>
    public enum FileChangeStatus : int
    {
        /// <summary>
        /// 没有变化 或者 或者错误
        /// </summary>
        None = 0,
        /// <summary>
        /// 新增文件
        /// </summary>
        Added = 1,
        /// <summary>
        /// 删除文件
        /// </summary>
        Deleted = 2,
        /// <summary>
        /// 修改文件
        /// </summary>
        Modified = 3,
        /// <summary>
        /// 修改文件属性
        /// </summary>
        InfoModified = 4,
        /// <summary>
        /// 修改文件和属性
        /// </summary>
        FileAndInfoModified = 5,
    }

    /// <summary>
    /// 文件同步动作类型
    /// </summary>
    public enum FileSyncActionType : int
    {
        /// <summary>
        /// 上传文件
        /// </summary>
        Upload = 0,
        /// <summary>
        /// 下载文件
        /// </summary>
        Download = 1,
        /// <summary>
        /// 删除文件
        /// </summary>
        Delete = 2,
        /// <summary>
        /// 修改文件属性
        /// </summary>
        InfoModified = 3,
        Skip = 4,
    }

    /// <summary>
    /// 文件扩展数据动作类型
    /// </summary>
    public enum FileExtDataActionType : int
    {
        /// <summary>
        /// UpdateRemove is 2; the members have explicit values, so renaming one keeps its number.
        /// </summary>
        None = 0,
        UpdateLocal = 1,
        UpdateRemove = 2,
    }

    /// <summary>
    /// 文件同步错误的类型
    /// </summary>
    public enum FileSyncErrorCode : int
    {
        /// <summary>
        /// 无错误码
        /// </summary>
        None = 0,
        /// <summary>
        /// 文件验证通过
        /// </summary>
        SUCCESS,
        /// <summary>
        /// 空间不足
        /// </summary>
        NO_ENOUGH_SPACE,
        /// <summary>
        /// 用户取消
        /// </summary>
        USER_CANCEL,
        /// <summary>
        /// 其他错误
        /// </summary>
        OTHER
    }
}
