/*
 * Lists setting keys as an enum with a single member.
 */
namespace IxdaLia.Communicator.Common
{
    public enum SFAppSettingKeys
    {
        WIFI_FILESIZE_NOTIP
    }
}
