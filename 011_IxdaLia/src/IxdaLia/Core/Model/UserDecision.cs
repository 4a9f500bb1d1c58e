/*
 * User choices, numbered implicitly from UDNone as 0 through UDStop as 7.
 */
namespace IxdaLia.Core.Model
{
    public enum UserDecision
    {
        UDNone,
        UDOverrite,
        UDSkip,
        UDKeepBoth,
        UDOverriteApplyAll,
        UDSkipApplyAll,
        UDKeepBothApplyAll,

        UDStop,
    }
}
