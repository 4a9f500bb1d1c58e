// Stands in for IxdaLia.Framework.Network's HTTP response, filled by SFHttpUtils.
namespace IxdaLia.Framework.Network
{
    public class ResponseInfo
    {
        /// <summary>
        /// The response body.
        /// </summary>
        public string response;
    }
}
