// Stands in for IxdaLia.Framework.Network's result codes of SFHttpUtils.
namespace IxdaLia.Framework.Network
{
    public enum SFResultCode
    {
        RESULTCODE_SUCCESS,
        RESULTCODE_FAILED,
    }
}
