/*
 * Declares file change states with None as 0, plus a two-value file type enum.
 */
namespace ixdezo
{
    public enum SSPFileChangeStatus
    {
        None = 0,
        Added = 1,
        Deleted,
        Modified,
        InfoModified,
        FileAndInfoModified,
    }

    public enum SSPFileType
    {
        NORMAL = 0,
        DATA = 1,
    }
}
