namespace IxdaLia.DataContract.WcfIxdaLiaDataContract
{
    /// <summary>
    /// Device details for one connected phone. Plain auto-properties with no attributes, so any
    /// value, including null strings, is accepted as is.
    /// </summary>
    public class SFRemoteClientBaseInfo
    {
        public string DeviceUUID { get; set; }

        public string DeviceSN { get; set; }

        public string DeviceName { get; set; }

        public bool IsValvodex { get; set; }


        /// <summary>
        /// Plain flag with no logic here; callers decide what to do with it.
        /// </summary>
        public bool IsSupportClipborad { get; set; }

        /// <summary>
        /// the sdcard directory path
        /// </summary>
        public string SDCardDir { get; set; }

        /// <summary>
        /// the remote device client local time
        /// </summary>
        public ulong ClientTimestamp { get; set; }

        /// <summary>
        /// the remote host computer local time
        /// </summary>
        public ulong HostTimestamp { get; set; }

        /// <summary>
        /// Stored separately from SDCardDir; nothing in this class ties the two paths together.
        /// </summary>
        public string RootDir { get; set; }

        /// <summary>
        /// TCP Connection?Virtual Connection?ADB Connection?
        /// </summary>
        public ConnectionTypeEnum ConnectionType { get; set; }
    }
}
