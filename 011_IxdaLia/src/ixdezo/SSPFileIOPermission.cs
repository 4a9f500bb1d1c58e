/*
 * Permission levels: none 0, read 1, write 2, and read-write 3, the value of 1 and 2 combined.
 */
namespace ixdezo
{
    //文件操作的权限
    public enum SSPFileIOPermission
    {
        ALLOW_NONE = 0,
        ALLOW_READ,
        ALLOW_WRITE,
        ALLOW_READ_WRITE
    }

}
