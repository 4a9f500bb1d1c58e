namespace IxdaLia.DataContract.WcfIxdaLiaDataContract
{
    /// <summary>
    /// Harmony设备记录
    /// </summary>
    public class SFDeviceRecord
    {
        /// <summary>
        /// Harmony设备名称
        /// </summary>
        public string DevName { get; set; }

        /// <summary>
        /// Harmony设备UUID
        /// </summary>
        public string DevUUID { get; set; }

        /// <summary>
        /// 设备是否已受信
        /// </summary>
        public bool IsTrusted { get; set; }

        /// <summary>
        /// 与设备建立信任关系的时候所派生出来的设备密钥
        /// 当IsTrusted==true的情况下该内容才是有效的
        /// </summary>
        public string DerivedKey { get; set; }
    }

    /// <summary>
    /// 更新Count的参数
    /// </summary>
    public class SFUpdateCountArgs
    {
        /// <summary>
        /// Without an initializer this defaults to the enum's zero value whenever a sender leaves
        /// it unset.
        /// </summary>
        public UpdateCountType CountType { get; set; }
        /// <summary>
        /// Nullable, so an absent number stays distinct from zero; readers must check HasValue
        /// first, because reading Value while null throws InvalidOperationException.
        /// </summary>
        public int? Number { get; set; }
    }
}
