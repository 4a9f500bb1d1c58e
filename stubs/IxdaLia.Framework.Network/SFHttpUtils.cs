// Stands in for IxdaLia.Framework.Network's SFHttpUtils: sends a request over HTTP(S) and hands
// back the response body.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace IxdaLia.Framework.Network
{
    public static class SFHttpUtils
    {
        /// <summary>
        /// Sends the request; RESULTCODE_SUCCESS with the body when the server answered, else
        /// RESULTCODE_FAILED and no response.
        /// </summary>
        public static SFResultCode AddRequest(RequestInfo requestInfo, out ResponseInfo response)
        {
            response = null;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(requestInfo.url);
                request.Method = requestInfo.method.ToString();
                request.ContentType = requestInfo.contentType;
                if (!string.IsNullOrEmpty(requestInfo.Host))
                {
                    request.Host = requestInfo.Host;
                }
                if (requestInfo.headers != null)
                {
                    foreach (var header in requestInfo.headers)
                    {
                        request.Headers[header.Key] = header.Value;
                    }
                }
                if (requestInfo.body != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(requestInfo.body);
                    using (var stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                using (var reply = request.GetResponse())
                using (var reader = new StreamReader(reply.GetResponseStream(), Encoding.UTF8))
                {
                    response = new ResponseInfo { response = reader.ReadToEnd() };
                }
                return SFResultCode.RESULTCODE_SUCCESS;
            }
            catch (Exception)
            {
                return SFResultCode.RESULTCODE_FAILED;
            }
        }
    }
}
