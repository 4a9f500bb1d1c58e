namespace IxdaLia.DataContract.WifiDataContract
{
    /// <summary>
    /// Wifi的状态
    /// </summary>
    public enum WifiStateEnum
    {
        /// <summary>
        /// 连接断开
        /// </summary>
        DISCONNECTED = 0,
        /// <summary>
        /// 连接上
        /// </summary>
        CONNECTED
    }

}
