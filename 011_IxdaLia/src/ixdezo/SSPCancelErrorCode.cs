/*
 * Cancel reasons numbered from 1: unknown, card removed, then no space as 3.
 */
namespace ixdezo
{
    public enum SSPCancelErrorCode
    {
        ERROR_CODE_UNKNOWN = 1,
        ERROR_CODE_SDCARD_REMOVED,
        ErrorNoSpaceLeft
    }
}
