using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using System;
using System.ComponentModel;


namespace IxdaLia.Core.Model {

    /// <summary>
    /// Only the SD card values, HttpPhoneImagePath and battery_level raise PropertyChanged; a
    /// screen bound to any other property won't see later changes unless it rebinds or the whole
    /// object is replaced.
    /// </summary>
    public class SFPhoneInfo : INotifyPropertyChanged {
        /// <summary>
        /// IsValvodexDevice reads and writes this same value, so setting either one changes both.
        /// </summary>
        public bool IsValvodexDevice_Serialized { get; set; }
        public ConnectionTypeEnum ConnectionType { get; set; }

        /// <summary>
        ///   手机厂商名称。
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        ///   手机厂商 ID。
        /// </summary>
        public uint VenderID { get; set; }

        /// <summary>
        ///   手机产品 ID。
        /// </summary>
        public uint ProductID { get; set; }

        /// <summary>
        ///   手机序列号。
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        ///   手机是否为本品牌手机。
        /// </summary>
        public bool IsValvodexDevice {
            // This is a wrapper with no field of its own, and setting it raises no change notice.
            get { return IsValvodexDevice_Serialized; }
            set { IsValvodexDevice_Serialized = value; }
        }

        /// <summary>
        ///   手机系统版本。
        /// </summary>
        public string ValvodexOSVersion { get; set; }

        /// <summary>
        ///   手机 Id
        /// </summary>
        public string PhoneId { get; set; }

        public string FriendlyName { get; set; }

        /// <summary>
        /// 手机产品型号字符串（示例："SM-G9009D"）。
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 存储总空间
        /// </summary>
        public string TotalSpace { get; set; }

        /// <summary>
        /// 可用存储空间
        /// </summary>
        public string FreeSpace { get; set; }

        /// <summary>
        /// 可用存储空间（字节）
        /// </summary>
        public ulong FreeSpaceB { get; set; }

        /// <summary>
        /// SD卡总空间
        /// </summary>
        private string _SDCard_TotalSpace;
        /// <summary>
        /// Every assignment raises PropertyChanged, even when the value is the same, so bound views
        /// refresh on each update.
        /// </summary>
        public string SDCard_TotalSpace
        {
            get { return _SDCard_TotalSpace; }
            set
            {
                _SDCard_TotalSpace = value;
                OnPropertyChanged("SDCard_TotalSpace");
            }
        }

        /// <summary>
        /// SD卡可用空间
        /// </summary>
        private string _SDCard_FreeSpace;
        public string SDCard_FreeSpace
        {
            get { return _SDCard_FreeSpace; }
            set
            {
                _SDCard_FreeSpace = value;
                OnPropertyChanged("SDCard_FreeSpace");
            }
        }

        /// <summary>
        /// 手机连接状态
        /// </summary>
        public SFDeviceStatus AdbStatus { get; set; }
        /// <summary>
        /// 手机型号
        /// </summary>
        public SFDeviceProductType ProductType { get; set; }
        /// <summary>
        /// 手机颜色
        /// </summary>
        public SFDeviceColorType Color { get; set; }
        /// <summary>
        /// Http手机图像
        /// </summary>
        private string _HttpPhoneImagePath;
        /// <summary>
        /// Null, empty or whitespace values are dropped, so the last good path stays and no notice
        /// is raised; this property can't be cleared back to null once it is set.
        /// </summary>
        public string HttpPhoneImagePath
        {
            get { return _HttpPhoneImagePath; }
            set
            {
                if (!String.IsNullOrWhiteSpace(value))
                {
                    _HttpPhoneImagePath = value;
                    OnPropertyChanged("HttpPhoneImagePath");
                }
            }
        }
        /// <summary>
        /// 手机屏幕是否锁定
        /// </summary>
        public int screen_locked { get; set; }
        /// <summary>
        /// 磁盘使用情况
        /// </summary>
        public double disk_usage { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string device_name { get; set; }
        /// <summary>
        /// SD卡根目录
        /// </summary>
        public string sdcard_root { get; set; }
        /// <summary>
        /// 手机电量
        /// </summary>
        private int _battery_level;
        /// <summary>
        /// No range is enforced, so any int passes through to the view, and a notice is raised on
        /// every assignment.
        /// </summary>
        public int battery_level
        {
            get { return _battery_level; }
            set
            {
                _battery_level = value;
                OnPropertyChanged("battery_level");
            }
        }
        /// <summary>
        /// SFPhone版本
        /// </summary>
        public int version { get; set; }

        /// <summary>
        /// 音乐总数
        /// </summary>
        public int audio_number { get; set; }
        /// <summary>
        /// 图片总数
        /// </summary>
        public int picture_number { get; set; }
        /// <summary>
        /// 视频总数
        /// </summary>
        public int video_number { get; set; }
        /// <summary>
        /// 下载文件数量
        /// </summary>
        public int? download_number { get; set; }
        /// <summary>
        /// 文件数量
        /// </summary>
        public int? file_num { get; set; }
        /// <summary>
        /// 剪贴板数量
        /// </summary>
        public int? clipboard_num { get; set; }

        /// <summary>
        /// 手机品牌
        /// </summary>
        public string ProductBrand { get; set; }
        /// <summary>
        /// 手机制造商
        /// </summary>
        public string ProductManufacturer { get; set; }

        /// <summary>
        /// 音乐空间
        /// </summary>
        public string Audio_Space { get; set; }
        /// <summary>
        /// 图片视频空间
        /// </summary>
        public string Pic_Video_Space { get; set; }

        /// <summary>
        /// 下载文件空间
        /// </summary>
        public string Download_Space { get; set; }
        /// <summary>
        /// 其他文件空间
        /// </summary>
        public string Other_Space { get; set; }

        /// <summary>
        /// app 空间
        /// </summary>
        public string App_Space { get; set; }
        /// <summary>
        /// cache 空间 
        /// </summary>
        public string Cache_Space { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The name passed in must match the property name exactly, because WPF bindings compare it
        /// as a string.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // This is null when no one is subscribed, so raising the event with no listeners does
            // nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
