/*
 * Trust states numbered implicitly from TRUST_WAITING as 1 through BLACK as 11.
 */
namespace ixdezo
{
    public enum SSPHandShakeTrustType
    {
        TRUST_WAITING = 1,//等待中
        TRUST_UNKNOW,//未知情况
        TRUST_NO,//不信任
        TRUST_ONCE,//本次允许
        TRUST_ALWAYS,//始终允许
        TRUST_REMOVE,
        DefaultTrust,
        ResetFactoryTrust,
        ZeroT,
        RT,
        BLACK
    }
}
