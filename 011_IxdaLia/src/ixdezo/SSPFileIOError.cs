/*
 * File operation error codes with explicit values, so their position in the list does not affect
 * the numbers they carry.
 */
namespace ixdezo
{
    public enum SSPFileIOError
    {
        FILE_IO_UNKNOW_ERROR = 1,
        FILE_IO_INVALID_NAME = 2,
        FILE_IO_INVALID_SOURCE = 3,
        FILE_IO_TARGET_ALREADY_EXIST = 4,
        FILE_IO_PERMISSION_ERROR = 5,
        FILE_IO_INSUFFICIENT_DISK_SPACE_ERROR = 6,
        FILE_IO_MD5_CHECK_ERROR = 7,
        FILE_IO_SYSTEM_FILE = 8,
        FILE_IO_SDCARD_REMOVED = 9,
        FILE_IO_SDCARD_NO_PERMISSION = 10,
        FILE_IO_PATH_OR_NAME_TOO_LONG = 11,
        FILE_IO_CANCEL_ACTION = 12,
        /// <summary>
        /// The success code is 0 even though it sits mid-list; codes 13 to 16 follow 12.
        /// </summary>
        SSPFILEIO_NOERROR = 0,
        SSPFILEIO_CREATE_FAIL = 13,
        SSPFILE_DISK_ERROR = 14,
        SSPIO_FAIL = 15,
        SSPIO_RETRY = 16
    }
}
