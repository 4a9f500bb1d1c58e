/*
 * Holds a snapshot of a device's state as settable properties: media and file counts, battery
 * level, disk usage, device name, storage paths and a screen lock flag kept as an int.
 */
namespace IxdaLia.Core.Model.Audio
{
    public class DeviceInfo
    {
        public int screen_locked { get; set; }
        public int audio_number { get; set; }
        public double disk_usage { get; set; }
        public string device_name { get; set; }
        public string sdcard_root { get; set; }
        public int download_number { get; set; }
        public int battery_level { get; set; }
        public int video_number { get; set; }
        public int picture_number { get; set; }
        public int file_num { get; set; }
        public int version { get; set; }
        public string external_storage_path { get; set; }
    } 
}
