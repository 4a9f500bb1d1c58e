namespace IxdaLia.Core.Model {
    /// <summary>
    /// This holds the USB-level identity fields that SFPhoneInfo also has, with no change notices.
    /// </summary>
    public class SFPhoneUsbInfo {
        /// <summary>
        ///   手机厂商名称。
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        ///   手机序列号。
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        ///   手机厂商 ID。
        /// </summary>
        public uint VenderID { get; set; }

        /// <summary>
        ///   手机产品 ID。
        /// </summary>
        public uint ProductID { get; set; }
    }
}
