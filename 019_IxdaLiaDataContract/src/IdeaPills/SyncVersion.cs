namespace IxdaLia.DataContract.IdeaPills
{
    /// <summary>
    /// 同步版本类
    /// </summary>
    public class SyncVersion
    {
        /// <summary>
        /// 同步表Id
        /// </summary>
        public int _id { get; set; }

        /// <summary>
        /// 药丸信息版本
        /// </summary>
        public long PillVersion { get; set; }
        /// <summary>
        /// 附件版本
        /// </summary>
        public long AttachmentVersion { get; set; }
        /// <summary>
        /// 最后同步时间
        /// </summary>
        public string LastSyncTime { get; set; }
        /// <summary>
        /// 最后登录用户的UserId
        /// </summary>
        public string LastLoginUserId { get; set; }

        /// <summary>
        /// 阿里云存储AccessKeyId
        /// </summary>
        public string AccessKeyId { get; set; }

        /// <summary>
        /// 阿里云存储AccessKeySecret
        /// </summary>
        public string AccessKeySecret { get; set; }

        /// <summary>
        /// 阿里云存储Bucket
        /// </summary>
        public string Bucket { get; set; }

        /// <summary>
        /// 阿里云存储Endpoint
        /// </summary>
        public string Endpoint { get; set; }

        /// <summary>
        /// 阿里云存储Expiration
        /// </summary>
        public string Expiration { get; set; }

        /// <summary>
        /// 阿里云存储KeyPrefix
        /// </summary>
        public string KeyPrefix { get; set; }

        /// <summary>
        /// 阿里云存储SecurityToken
        /// </summary>
        public string SecurityToken { get; set; }

        /// <summary>
        /// SortVersion
        /// </summary>
        public long? SortVersion { get; set; }

        /// <summary>
        /// SharedVersion
        /// </summary>
        public long? SharedVersion { get; set; }

        /// <summary>
        /// SharedAttachmentVersion
        /// </summary>
        public long? SharedAttachmentVersion { get; set; }

        /// <summary>
        /// SyncwareVersion
        /// </summary>
        public long? SyncwareVersion { get; set; }

        /// <summary>
        /// IxdaLia当前版本
        /// </summary>
        public string IxdaLiaVersion { get; set; }
    }
}
