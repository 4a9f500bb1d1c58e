namespace IxdaLia.DataContract.IdeaPillsShared
{
    /// <summary>
    /// 用户实体
    /// </summary>
    public class SharedIdeaPillUserEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string CellPhone { get; set; }

        /// <summary>
        /// 邮箱地址
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        public string NikeName { get; set; }

        /// <summary>
        /// 用户头像
        /// </summary>
        public string Avatar { get; set; }

    }
}
