// Stands in for IxdaLia.Framework.Network's HTTP request description, sent by SFHttpUtils.
using System.Collections.Generic;

namespace IxdaLia.Framework.Network
{
    public enum SFRequestMethod
    {
        POST,
    }

    public class RequestInfo
    {
        public string url;
        public SFRequestMethod method;
        public string contentType;
        public string Host;
        public Dictionary<string, string> headers;
        public string body;
    }
}
