using System;
using Grpc.Core;
using IxdaLia.Infrastructure;
using Valvodex.Cloud.Ideapills;

namespace IxdaLia.IdeaPills.Cloud
{
    /// <summary>
    /// The share model's way to the share service: each call goes through one ShareNetClient bound
    /// to the signed-in channel, with the same null-on-failure contract.
    /// </summary>
    internal class IdeaPillsCloud
    {
        /// <summary>
        /// One client for this object's lifetime: AttachGrpcChannel binds it, and
        /// InterruptGetSharedPillsRequest releases it.
        /// </summary>
        private readonly ShareNetClient _client = new ShareNetClient();

        public bool AttachGrpcChannel(Channel channel, Metadata header)
        {
            // Returns the client's own answer on whether binding worked; the header metadata is
            // handed over together with the channel.
            return _client.InitClient(channel, header);
        }

        /// <summary>
        /// Drops the client, so a shared-notes pull in progress ends with its next page.
        /// </summary>
        public void InterruptGetSharedPillsRequest()
        {
            _client.ReleaseClient();
        }

        /// <summary>
        /// Returns null on any failure, which ends the caller's paging loop.
        /// </summary>
        public GetPillsResponse GetSharedPills(GetPillsRequest req)
        {
            // Only this call catches here; every other method below lets exceptions, RpcException
            // included, reach its caller.
            try
            {
                return _client.ListSharedPills(req);
            }
            catch (Exception err)
            {
                // The full exception text, stack included, is logged before the failure turns into
                // null.
                Log.Message(string.Format("list shared pills err={0}", err.ToString()));
                return null;
            }
        }

        public AddParticipantsResponse AddParticipants(AddParticipantsRequest req) { return _client.AddParticipants(req); }

        public RemoveParticipantsResponse RemoveParticipants(RemoveParticipantsRequest req) { return _client.RemoveParticipants(req); }

        public ListParticipantsResponse ListParticipants(ListParticipantsRequest req) { return _client.ListParticipants(req); }

        public GetSharedAttachmentResponse GetSharedAttachment(GetSharedAttachmentRequest req) { return _client.GetSharedAttachment(req); }

        public UpdateSharedPillResponse UpdateSharedPill(UpdateSharedPillRequest req) { return _client.UpdateSharedPill(req); }

        public StsToken GetDownloadStsToken(GetDownloadStsTokenRequest req) { return _client.GetDownstreamSTSToken(req); }

        public GetUploadStsTokenResponse GetUploadStsToken(GetUploadStsTokenRequest req) { return _client.GetUpstreamSTSToken(req); }

        public UpdateSharedAttachmentResponse UpdateSharedAttachment(UpdateSharedAttachmentRequest req) { return _client.UpdateSharedAttachment(req); }

        /// <summary>
        /// The invite calls take an errAction so the caller decides what an RpcException means,
        /// instead of this class catching it.
        /// </summary>
        public ShareInviteProto StartInvite(StartInviteRequest req, Action<RpcException> errAction) { return _client.StartInvite(req, errAction); }

        public ListInvitesResponse ListInvite(ListInvitesRequest req, Action<RpcException> errAction) { return _client.FetchInvites(req, errAction); }

        public HandleInviteResponse HandleInvite(HandleInviteRequest req, Action<RpcException> errAction) { return _client.HandleInvite(req, errAction); }

        public CancelInviteResponse CancelInvite(CancelInviteRequest req, Action<RpcException> errAction) { return _client.CancelInvite(req, errAction); }

        public GetInviteCancelStatusResponse GetInviteCancelStatus(GetInviteCancelStatusRequest req, Action<RpcException> errAction) { return _client.GetInviteCancelStatus(req, errAction); }

        public ShareInviteProto SetRemark(SetRemarkRequest req) { return _client.SetRemark(req); }

        public GetInviteSwitchResponse GetInviteSwitch(GetInviteSwitchRequest req, Action<RpcException> errAction) { return _client.GetInviteSwitch(req, errAction); }

        public SetInviteSwitchResponse SetInviteSwitch(SetInviteSwitchRequest req, Action<RpcException> errAction) { return _client.SetInviteSwitch(req, errAction); }
    }
}
