/*
 * Enumerates setting values as three states: TRUE, FALSE and NONE.
 */
namespace IxdaLia.Communicator.Common
{
    public enum SFAppSettingValues
    {
        TRUE,
        FALSE,
        NONE
    }
}
