/*
 * Wraps a gRPC DefaultService client and a header set so that callers can synchronously fetch
 * default pills, default attachments and a download STS token. InitClient must run before any
 * request, because every request reads the stored client and header; ReleaseClient clears both.
 * Each call blocks on the async stub and then logs the server's status response header if one is
 * present. Only ListDefaultPills lets exceptions reach the caller; the other two log them and
 * return null.
 */
using System;
using Grpc.Core;
using Valvodex.Cloud.Ideapills;
using IxdaLia.App.Config;
using IxdaLia.Infrastructure;
using Google.Protobuf;

namespace IxdaLia.IdeaPills.Cloud
{
    public class DefaultNetClient
    {
        /// <summary>
        /// Null until InitClient runs; a request made before then fails on the null client, and the
        /// method's catch or its caller sees that error.
        /// </summary>
        DefaultService.DefaultServiceClient _client = null;
        Metadata _header = null;

        /// <summary>
        /// Replaces any earlier client and header, and the header set given here is sent with every
        /// later request. A constructor cannot yield null, so this returns true unless the
        /// constructor throws.
        /// </summary>
        public bool InitClient(Channel channel,Metadata header)
        {
            this._client = new DefaultService.DefaultServiceClient(channel);
            this._header = header;

            return _client != null;
        }

        /// <summary>
        /// Only drops the references, so request methods fail until InitClient runs again. The
        /// channel passed to InitClient is not touched here.
        /// </summary>
        public void ReleaseClient()
        {
            this._header = null;
            this._client = null;
        }



        public DefaultPillsResponse ListDefaultPills(DefaultPillsListRequest request)
        {
            var call = this._client.getDefaultPillsAsync(request, this._header);
            // Blocks the calling thread until the unary call finishes. There is no try block here,
            // so an RpcException or a null-client error reaches the caller.
            var result = call.GetAwaiter().GetResult();
            // Headers are logged only after a successful response, so a failed call logs no status
            // here.
            if (call.ResponseHeadersAsync != null)
            {
                LogLocalSyncRtStatus("listDefaultPills response header", call.ResponseHeadersAsync.Result);
            }
          
            return result;
        }

        public GetDefaultAttachmentResponse GetDefaultAttachment(GetDefaultAttachmentRequest req)
        {
            // Stays null when the call or the header read throws, so callers must treat null as
            // failure.
            GetDefaultAttachmentResponse ret = null;
            try
            {
                var call = this._client.getDefaultAttachmentsAsync(req, this._header);
                ret = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("get default attachment response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (Exception err)
            {
                Log.Message(string.Format("get default attachment err={0}", err.ToString()));
            }

            return ret;
        }

        public StsToken GetDownstreamSTSToken(GetDownloadStsTokenRequest req)
        {
            StsToken ret = null;
            try
            {
                var call = this._client.getDownloadStsTokenAsync(req, this._header);
                ret = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("get download sts token response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (Exception err)
            {
                Log.Message(string.Format("get download sts token err={0}", err.ToString()));
            }

            return ret;
        }




        /// <summary>
        /// Logs only the first entry whose key equals Constants.RESPONSE_HEADER_STATUS, with hint
        /// in front. Null headers, or no matching key, log nothing.
        /// </summary>
        void LogLocalSyncRtStatus(string hint, Metadata headers)
        {
            if (headers != null)
            {
                foreach (Metadata.Entry entry in headers)
                {
                    if (entry.Key == Constants.RESPONSE_HEADER_STATUS)
                    {
                        Log.Message(hint + ": " + entry.Value);
                        break;
                    }
                }
            }
        }
    }
}
