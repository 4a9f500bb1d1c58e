/*
 * Wraps Windows network checks and simple HTTP calls in static methods that return plain results
 * instead of throwing. AddHttpRequest sends one request and returns either the body text or an
 * "error:" message. IsHttpFileExist probes a URL with HEAD. PingIP, PingIP2 and
 * IsConnectedToInternet report reachability as booleans. PingIP and IsConnectedToInternet both
 * start from the wininet connection state, while PingIP2 sends a real ICMP echo. No state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace IxdaLia.Infrastructure
{
    public class HttpHelper
    {
        /// <summary>
        /// Declares the wininet call used by PingIP and IsConnectedToInternet. The description
        /// argument receives connection flags that both callers ignore, and the reserved argument
        /// is always passed as 0.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        /// <summary>
        /// On success the response body comes back as text. Any exception becomes "error:" plus the
        /// exception message, so callers must check that prefix rather than catch. This includes a
        /// non-success HTTP status, which GetResponse raises as a WebException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AddHttpRequest(string url, string method, string contentType, string reqString, Dictionary<string, string> headers = null)
        {
            try
            {
                //create the request object.
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);

                //set the content type.
                webRequest.ContentType = contentType;

                //set the Method to GET to retrieve data from the specified URL
                //set the Method to POST to post data to the URL
                webRequest.Method = method;

                if (headers != null && headers.Count > 0)
                {
                    foreach (var key in headers.Keys)
                    {
                        // Headers.Add throws for headers that HttpWebRequest reserves for its own
                        // properties, such as Content-Type. Passing one of those here therefore
                        // ends in the "error:" result.
                        webRequest.Headers.Add(key, headers[key]);
                    }
                }

                //Send the request.
                if (!string.IsNullOrEmpty(reqString))
                {
                    // The body is written only when reqString is non-empty. Opening the request
                    // stream for a GET throws, and that also surfaces as an "error:" string.
                    using (StreamWriter stmw = new StreamWriter(webRequest.GetRequestStream()))
                    {
                        stmw.Write(reqString);
                        stmw.Flush();
                        stmw.Close();
                    }
                }
                //read the response.
                using (StreamReader sr = new StreamReader(((HttpWebResponse)(webRequest.GetResponse())).GetResponseStream()))
                {
                    // StreamReader decodes with its default UTF-8, whatever charset the response
                    // declares.
                    return sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                return "error:" + ex.Message;
            }
        }

        /// <summary>
        /// 判断网络文件是否成功
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsHttpFileExist(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "HEAD";
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only a 200 answer to the HEAD request counts as present, so other success
                    // codes such as 204 give false. Error statuses, timeouts and malformed URLs
                    // throw inside the try and also give false. Redirects are followed by default,
                    // so the status judged is that of the final location.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// 判断Ip是否可以访问
        /// </summary>
        /// <param name="strIpOrDName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PingIP(string strIpOrDName)
        {
            try
            {
                int i;
                // If wininet reports no connection, the DNS lookup is skipped and the host counts
                // as unreachable.
                if (!InternetGetConnectedState(out i, 0))
                {
                    return false;
                }
                // Success here only means the name resolves; no packet is sent to the host. An
                // empty address list makes addresses[0] throw, which the catch turns into false.
                System.Net.IPAddress[] addresses = System.Net.Dns.GetHostAddresses(strIpOrDName);
                if (addresses[0].ToString().Length <= 6)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// method2:引用Ping类
        /// </summary>
        /// <param name="strIpOrDName">字符串格式ip地址，例如“192.168.0.1”</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PingIP2(string strIpOrDName)
        {
            try
            {
                Ping ping = new Ping(); //创建Ping对象

                string data = "Test Data!"; //测试数据
                byte[] buffer = Encoding.ASCII.GetBytes(data); //测试数据转化为数组
                int timeout = 10000; // 10 seconds   超时时间
                // The echo is sent with a TTL of 64 and the DontFragment flag set, carrying the
                // ASCII bytes of data as its payload.
                PingOptions pingOptions = new PingOptions(64, true);//使用Ping对象的Send方法来Ping IP地址，timeout为超时时间
                PingReply pingReply = ping.Send(strIpOrDName, timeout, buffer, pingOptions);


                // Any status other than Success gives false, for example TimedOut after the 10 000
                // ms wait. An exception from a null or unresolvable host also gives false.
                if (pingReply.Status == IPStatus.Success)//判断Ping是否成功
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 检查网络是否连接
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsConnectedToInternet()
        {
            int desc;
            // Reports only whether Windows sees any connection; no host is contacted. Unlike the
            // other methods there is no try block here.
            return InternetGetConnectedState(out desc, 0);
        }
    }
}
