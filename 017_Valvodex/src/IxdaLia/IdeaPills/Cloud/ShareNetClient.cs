/*
 * Wraps a gRPC ShareService client for sharing: invites, their cancel status and switch, remarks,
 * participants, shared pills, shared attachments, and upload and download STS tokens. InitClient
 * must set the client and header before any request; ReleaseClient clears them. Every call blocks
 * on the async stub. Methods taking an errAction log server trailers and hand an RpcException to
 * it, log other exceptions, and return null. Methods without an errAction log every exception and
 * return null, except ListSharedPills, which lets exceptions escape. Most calls also log the
 * status response header after success.
 */
using System;
using Valvodex.Cloud.Ideapills;
using Grpc.Core;
using Google.Protobuf;
using IxdaLia.Infrastructure;

namespace IxdaLia.IdeaPills.Cloud
{
    internal class ShareNetClient
    {
        /// <summary>
        /// Null until InitClient runs. A request made before then fails on the null client; the
        /// catch blocks log that and return null, while ListSharedPills throws it.
        /// </summary>
        Valvodex.Cloud.Ideapills.ShareService.ShareServiceClient _client = null;
        Metadata _header = null;

        /// <summary>
        /// Overwrites any earlier state, and the header set given here is attached to every request
        /// this instance sends. The result is true unless the constructor throws.
        /// </summary>
        public bool InitClient(Channel channel,Metadata header)
        {
            this._client = new Valvodex.Cloud.Ideapills.ShareService.ShareServiceClient(channel);
            this._header = header;

            return _client != null;
        }

        /// <summary>
        /// Only drops the references; the channel passed to InitClient is left as it is.
        /// </summary>
        public void ReleaseClient()
        {
            this._header = null;
            this._client = null;
        }


        /// <summary>
        /// Returns the created invite, or null when the call fails for any reason.
        /// </summary>
        public ShareInviteProto StartInvite(StartInviteRequest request, Action<RpcException> errAction)
        {
            ShareInviteProto result = null;
            try
            {
                var call = this._client.startInviteAsync(request, this._header);
                result = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("start invite call response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (RpcException rpcerr)
            {
                LogGrpcErr("start invite rpc call exception", rpcerr);
                errAction(rpcerr);
            }
            catch (Exception err)
            {
                Log.Message(string.Format("start invite exception err={0}", err.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Same error handling as StartInvite; a null result means the invite list could not be
        /// fetched.
        /// </summary>
        public ListInvitesResponse FetchInvites(ListInvitesRequest request, Action<RpcException> errAction)
        {
            ListInvitesResponse result = null;
            try
            {
                var call = this._client.listInvitesAsync(request, this._header);
                result = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("list invites call response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (RpcException rpcerr)
            {
                LogGrpcErr("list invites rpc call exception", rpcerr);
                errAction(rpcerr);
            }
            catch (Exception err)
            {
                Log.Message(string.Format("list invites exception err={0}", err.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Same pattern as StartInvite: null on any failure, and an RpcException also reaches
        /// errAction.
        /// </summary>
        public HandleInviteResponse HandleInvite(HandleInviteRequest request, Action<RpcException> errAction)
        {
            HandleInviteResponse result = null;
            try
            {
                var call = this._client.handleInviteAsync(request, this._header);
                result = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("handle invite call response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (RpcException rpcerr)
            {
                LogGrpcErr("handle invite rpc call exception", rpcerr);
                errAction(rpcerr);
            }
            catch (Exception err)
            {
                Log.Message(string.Format("handle invite exception err={0}", err.ToString()));
            }

            return result;
        }


        /// <summary>
        /// Unlike the invite calls, this takes no errAction and logs no response header. Every
        /// failure, RpcException included, is only logged and yields null.
        /// </summary>
        public ShareInviteProto SetRemark(SetRemarkRequest request)
        {
            ShareInviteProto result = null;

            try
            {
                result = this._client.setRemarkAsync(request, this._header).GetAwaiter().GetResult();
            }
            catch (Exception err)
            {
                Log.Message(string.Format("set remark exception err={0}", err.ToString()));
            }

            return result;
        }
        /// <summary>
        /// Same errAction flow as StartInvite: the response is null on any failure.
        /// </summary>
        public CancelInviteResponse CancelInvite(CancelInviteRequest request, Action<RpcException> errAction)
        {
            CancelInviteResponse result = null;

            try
            {
                var call = this._client.cancelInviteAsync(request, this._header);
                result = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("cancel invite call response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (RpcException rpcerr)
            {
                LogGrpcErr("cancel invite rpc call exception", rpcerr);
                errAction(rpcerr);
            }
            catch (Exception err)
            {
                Log.Message(string.Format("cancel invite exception err={0}", err.ToString()));
            }

            return result;
        }


        /// <summary>
        /// Both kinds of failure give null; only an RpcException also reaches errAction.
        /// </summary>
        public GetInviteCancelStatusResponse GetInviteCancelStatus(GetInviteCancelStatusRequest request, Action<RpcException> errAction)
        {
            GetInviteCancelStatusResponse result = null;
            try
            {
                var call= this._client.getInviteCancelStatusAsync(request, this._header);
                result = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("invite cancel status response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (RpcException rpcerr)
            {
                LogGrpcErr("invite cancel status rpc call exception", rpcerr);
                errAction(rpcerr);
            }
            catch (Exception err)
            {
                Log.Message(string.Format("invite cancel status exception err={0}", err.ToString()));
            }

            return result;
        }


        /// <summary>
        /// Same errAction pattern as the other invite calls; the header status is logged only after
        /// success.
        /// </summary>
        public SetInviteSwitchResponse SetInviteSwitch(SetInviteSwitchRequest request, Action<RpcException> errAction)
        {
            SetInviteSwitchResponse result = null;

            try
            {
                var call = this._client.setInviteSwitchAsync(request, this._header);
                result = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("set invite switch call response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (RpcException rpcerr)
            {
                LogGrpcErr("set invite switch rpc call exception", rpcerr);
                errAction(rpcerr);
            }
            catch (Exception err)
            {
                Log.Message(string.Format("set invite switch exception err={0}", err.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Reads the switch through the same error and header handling as SetInviteSwitch.
        /// </summary>
        public GetInviteSwitchResponse GetInviteSwitch(GetInviteSwitchRequest request, Action<RpcException> errAction)
        {
            GetInviteSwitchResponse result = null;

            try
            {
                var call = this._client.getInviteSwitchAsync(request, this._header);
                result = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("get invite switch call response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (RpcException rpcerr)
            {
                LogGrpcErr("get invite switch rpc call exception", rpcerr);
                errAction(rpcerr);
            }
            catch (Exception err)
            {
                Log.Message(string.Format("get invite switch exception err={0}", err.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Logs any failure and returns null; there is no header logging or error callback.
        /// </summary>
        public AddParticipantsResponse AddParticipants(AddParticipantsRequest request)
        {
            AddParticipantsResponse result = null;

            try
            {
                result = this._client.addParticipantsAsync(request, this._header).GetAwaiter().GetResult();
            }
            catch (Exception err)
            {
                Log.Message(string.Format("add participant exception err={0}", err.ToString()));
            }
            
            return result;
        }

        /// <summary>
        /// Same handling as AddParticipants: any failure is logged and yields null.
        /// </summary>
        public RemoveParticipantsResponse RemoveParticipants(RemoveParticipantsRequest request)
        {
            RemoveParticipantsResponse result = null;

            try
            {
                result = this._client.removeParticipantsAsync(request, this._header).GetAwaiter().GetResult();
            }
            catch (Exception err)
            {
                Log.Message(string.Format("remove participant exception err={0}", err.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Same handling as AddParticipants, so null covers every failure, including an
        /// uninitialized client.
        /// </summary>
        public ListParticipantsResponse ListParticipants(ListParticipantsRequest request)
        {
            ListParticipantsResponse result = null;
            try
            {
                result = this._client.listParticipantsAsync(request, this._header).GetAwaiter().GetResult();
            }
            catch (Exception err)
            {
                Log.Message(string.Format("list participant exception err={0}", err.ToString()));
            }
            return result;
        }







        /// <summary>
        /// No try block here, so an RpcException or a null-client error propagates and callers must
        /// catch it themselves.
        /// </summary>
        public GetPillsResponse ListSharedPills(GetPillsRequest request)
        {
            var call = this._client.getSharedPillsAsync(request,this._header);
            var response = call.GetAwaiter().GetResult();

            //get the response from the remote site
            if (call.ResponseHeadersAsync != null)
            {
                LogLocalSyncRtStatus("listSharedPills response header", call.ResponseHeadersAsync.Result);
            }

            return response;
        }



        /// <summary>
        /// Catches every exception, so a null result means the attachment response could not be
        /// fetched.
        /// </summary>
        public GetSharedAttachmentResponse GetSharedAttachment(GetSharedAttachmentRequest req)
        {
            GetSharedAttachmentResponse ret = null;
            try
            {
                var call = this._client.getSharedAttachmentsAsync(req, this._header);
                ret = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("get shared attachment response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (Exception err)
            {
                Log.Message(string.Format("get shared attachment err={0}", err.ToString()));
            }

            return ret;
        }

        /// <summary>
        /// Same flow as DefaultNetClient's download STS token call, but sent through the share
        /// service stub with this instance's header.
        /// </summary>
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
        /// Logs any failure and returns null; the status header is logged only after a successful
        /// update.
        /// </summary>
        public UpdateSharedPillResponse UpdateSharedPill(UpdateSharedPillRequest req)
        {
            UpdateSharedPillResponse ret = null;
            try
            {
                var call = this._client.updateSharedPillAsync(req, this._header);
                ret = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("update shared pill response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (Exception err)
            {
                Log.Message(string.Format("update shared pill err={0}", err.ToString()));
            }

            return ret;
        }

        /// <summary>
        /// Same catch-all handling; a null result means no upload token was obtained.
        /// </summary>
        public GetUploadStsTokenResponse GetUpstreamSTSToken(GetUploadStsTokenRequest req)
        {
            GetUploadStsTokenResponse ret = null;
            try
            {
                var call = this._client.getUploadStsTokenAsync(req, this._header);
                ret = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("get upload sts token response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (Exception err)
            {
                Log.Message(string.Format("get upload sts token err={0}", err.ToString()));
            }

            return ret;
        }

        /// <summary>
        /// Same catch-all handling as UpdateSharedPill, returning null on failure.
        /// </summary>
        public UpdateSharedAttachmentResponse UpdateSharedAttachment(UpdateSharedAttachmentRequest req)
        {
            UpdateSharedAttachmentResponse ret = null;
            try
            {
                var call = this._client.updateSharedAttachmentAsync(req, this._header);
                ret = call.GetAwaiter().GetResult();

                //get the response from the remote site
                if (call.ResponseHeadersAsync != null)
                {
                    LogLocalSyncRtStatus("update shared attachment response header", call.ResponseHeadersAsync.Result);
                }
            }
            catch (Exception err)
            {
                Log.Message(string.Format("update shared attachment err={0}", err.ToString()));
            }

            return ret;
        }





        /// <summary>
        /// Logs only the first entry whose key equals the literal status key, with hint in front.
        /// Null headers, or no matching key, log nothing.
        /// </summary>
        void LogLocalSyncRtStatus(string hint, Metadata headers)
        {
            if (headers != null)
            {
                foreach (Metadata.Entry entry in headers)
                {
                    if (entry.Key == "X-Gpp-Response-Header-Status")
                    {
                        Log.Message(hint + ": " + entry.Value);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one line only when the trailers hold the status key; otherwise nothing is logged
        /// for the error, though the callers still pass it to errAction. The line carries hint, the
        /// header value, the detail mapped through ParseServerErrStatus, and the full exception
        /// text.
        /// </summary>
        void LogGrpcErr(string hint, RpcException err)
        {
            if (err.Trailers != null)
            {
                foreach (Metadata.Entry entry in err.Trailers)
                {
                    if (entry.Key == "X-Gpp-Response-Header-Status")
                    {
                        Log.Message(string.Format("{0} rpc status {1}, detail {2}, err {3}", hint, entry.Value,
                            ParseServerErrStatus(err.Status.Detail), err.ToString()));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a numeric status detail to the name of the matching IdeaPillServerErrorStatusEnums
        /// member. Non-numeric text, including null, comes back unchanged. For example, "abc"
        /// returns "abc", while "3" returns the member name for 3, or "3" when no member has that
        /// value, since Enum.ToString falls back to the number.
        /// </summary>
        string ParseServerErrStatus(string detail)
        {
            int val = -1;
            if (!int.TryParse(detail, out val))
            {
                return detail;
            }

            string result = null;
            try
            {
                result = ((IxdaLia.DataContract.CommonUtils.IdeaPillServerErrorStatusEnums)val).ToString();
            }
            catch
            {
                result = detail;
            }

            return result;
        }
    }
}
