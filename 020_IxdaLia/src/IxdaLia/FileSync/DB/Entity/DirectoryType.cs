/*
 * Lists four directory kinds, implicitly numbered 0 to 3 in declaration order.
 */
namespace IxdaLia.FileSync.DB.Entity
{
    public enum DirectoryType
    {
       Picture,
       Video,
       Music,
       Doc

    }
}
