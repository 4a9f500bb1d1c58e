// Stand-in for the notes cloud server: the services it serves (see NotesServer.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Valvodex.Cloud.Ideapills;

namespace IdeaPillsServer
{
    public partial class NotesServer
    {
        const int PageSize = 50;

        /// <summary>
        /// One page of the records newer than start, oldest first.
        /// </summary>
        static List<T> Page<T>(IEnumerable<T> records, Func<T, long> version, long start, out bool isDone)
        {
            var newer = records.Where(r => version(r) > start).OrderBy(version).ToList();
            isDone = newer.Count <= PageSize;
            return newer.Take(PageSize).ToList();
        }

        Share SharedWith(Account caller, long ownerId, long pillId)
        {
            var share = _shares.FirstOrDefault(s => s.OwnerId == ownerId && s.PillId == pillId);
            if (caller.Id != ownerId && (share == null || !share.Participants.Contains(caller.Id)))
                throw new RpcException(new Status(StatusCode.PermissionDenied, "not shared with this user"));
            return share;
        }

        ShareInviteProto InviteBetween(long inviterId, long inviteeId)
        {
            var invite = _invites.LastOrDefault(i => i.Inviter.Id == inviterId && i.Invitee.Id == inviteeId);
            if (invite == null)
                throw new RpcException(new Status(StatusCode.NotFound, "no such invite"));
            return invite;
        }

        class IdeaPillsImpl : IdeaPills.IdeaPillsBase
        {
            readonly NotesServer s;
            public IdeaPillsImpl(NotesServer server) { s = server; }

            public override Task<RegisterDeviceResponse> registerDevice(RegisterDeviceRequest request, ServerCallContext context)
            {
                return s.Locked(context, a => new RegisterDeviceResponse { RegistrationToken = Guid.NewGuid().ToString("N") });
            }

            public override Task<Empty> deregisterDevice(Empty request, ServerCallContext context)
            {
                return s.Locked(context, a => new Empty());
            }

            public override Task<ProtocolTimeResponse> getProtocolTime(Empty request, ServerCallContext context)
            {
                return s.Locked(context, a => new ProtocolTimeResponse { ProtocolTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
            }

            public override async Task subscribe(Empty request, IServerStreamWriter<NotifyEvent> responseStream, ServerCallContext context)
            {
                var account = s.Caller(context);
                lock (s._lock) account.Subscribers.Add(responseStream);
                try
                {
                    await Task.Delay(-1, context.CancellationToken);
                }
                catch (TaskCanceledException)
                {
                }
                finally
                {
                    lock (s._lock) account.Subscribers.Remove(responseStream);
                }
            }

            public override Task<IdResponse> nextIds(IdRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var response = new IdResponse();
                    for (int i = 0; i < request.Count; i++) response.Id.Add(++s._nextId);
                    return response;
                });
            }

            public override Task<GetStatsResponse> getStats(GetStatsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a => new GetStatsResponse
                {
                    PillVersion = a.Pills.Values.Select(p => p.Version).DefaultIfEmpty().Max(),
                    SortVersion = a.Sort == null ? 0 : a.Sort.Version,
                    AttachmentVersion = a.Attachments.Values.Select(p => p.Version).DefaultIfEmpty().Max(),
                });
            }

            public override Task<StsToken> generateStsToken(TokenRequest request, ServerCallContext context)
            {
                return s.Locked(context, a => s.Token(a));
            }

            public override Task<GetSortsResponse> getSorts(GetSortsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var response = new GetSortsResponse();
                    if (a.Sort != null && a.Sort.Version > request.StartVersion) response.Sorts.Add(a.Sort);
                    return response;
                });
            }

            public override Task<UpdateSortsResponse> updateSorts(UpdateSortsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    foreach (var sort in request.Sorts)
                    {
                        sort.Version = ++s._version;
                        a.Sort = sort;
                    }
                    return new UpdateSortsResponse { MaxVersion = s._version };
                });
            }
        }

        class PillImpl : PillService.PillServiceBase
        {
            readonly NotesServer s;
            public PillImpl(NotesServer server) { s = server; }

            public override Task<GetPillsResponse> getPills(GetPillsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    bool isDone;
                    var page = Page(a.Pills.Values, p => p.Version, request.StartVersion, out isDone);
                    var response = new GetPillsResponse { IsDone = isDone, NextPageVersion = page.Count > 0 ? page.Last().Version : request.StartVersion };
                    response.Pills.Add(page);
                    return response;
                });
            }

            public override Task<UpdatePillsResponse> updatePills(UpdatePillsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var response = new UpdatePillsResponse();
                    foreach (var pill in request.Pills)
                    {
                        pill.UserId = a.Id;
                        pill.Version = ++s._version;
                        a.Pills[pill.Id] = pill;
                        response.Items.Add(new UpdateResponseItem { Id = pill.Id, Version = pill.Version });
                    }
                    response.MaxVersion = s._version;
                    return response;
                });
            }
        }

        class AttachmentImpl : AttachmentService.AttachmentServiceBase
        {
            readonly NotesServer s;
            public AttachmentImpl(NotesServer server) { s = server; }

            public override Task<GetAttachmentsResponse> getAttachments(GetAttachmentsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    bool isDone;
                    var response = new GetAttachmentsResponse();
                    response.Attachments.Add(Page(a.Attachments.Values, p => p.Version, request.StartVersion, out isDone));
                    response.IsDone = isDone;
                    return response;
                });
            }

            public override Task<UpdateAttachmentsResponse> updateAttachments(UpdateAttachmentsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var response = new UpdateAttachmentsResponse();
                    foreach (var attachment in request.Attachments)
                    {
                        attachment.Version = ++s._version;
                        a.Attachments[attachment.Id] = attachment;
                        response.Items.Add(new UpdateResponseItem { Id = attachment.Id, Version = attachment.Version });
                    }
                    response.MaxVersion = s._version;
                    response.StorageUsage = a.Attachments.Values.Sum(p => (long)p.Size);
                    return response;
                });
            }
        }

        class ShareImpl : ShareService.ShareServiceBase
        {
            readonly NotesServer s;
            public ShareImpl(NotesServer server) { s = server; }

            public override Task<ShareInviteProto> startInvite(StartInviteRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    Account invitee;
                    if (request.InviteeId != 0) invitee = s.AccountOf(request.InviteeId);
                    else if (!s._byName.TryGetValue(request.UserAlias, out invitee))
                        throw new RpcException(new Status(StatusCode.NotFound, "no such user"));
                    var invite = s._invites.FirstOrDefault(i => i.Inviter.Id == a.Id && i.Invitee.Id == invitee.Id
                        && (i.InviteStatus == InviteStatus.InvitePending || i.InviteStatus == InviteStatus.InviteAccept));
                    if (invite == null)
                    {
                        var now = Timestamp.FromDateTime(DateTime.UtcNow);
                        invite = new ShareInviteProto { Id = ++s._nextId, Inviter = a.ToProto(), Invitee = invitee.ToProto(), InviteStatus = InviteStatus.InvitePending, CreatedAt = now, UpdatedAt = now };
                        s._invites.Add(invite);
                    }
                    return invite;
                });
            }

            public override Task<ListInvitesResponse> listInvites(ListInvitesRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var response = new ListInvitesResponse();
                    response.ShareInvites.Add(s._invites.Where(i => (i.Inviter.Id == a.Id || i.Invitee.Id == a.Id)
                        && (i.InviteStatus == InviteStatus.InvitePending || i.InviteStatus == InviteStatus.InviteAccept)));
                    return response;
                });
            }

            public override Task<HandleInviteResponse> handleInvite(HandleInviteRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var invite = s.InviteBetween(request.InviterId, a.Id);
                    invite.InviteStatus = request.InviteStatus;
                    invite.UpdatedAt = Timestamp.FromDateTime(DateTime.UtcNow);
                    return new HandleInviteResponse();
                });
            }

            public override Task<ShareInviteProto> setRemark(SetRemarkRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var invite = s.InviteBetween(request.InviterId, request.InviteeId);
                    if (request.InviterRemark != null) invite.InviterRemark = request.InviterRemark;
                    if (request.InviteeRemark != null) invite.InviteeRemark = request.InviteeRemark;
                    return invite;
                });
            }

            public override Task<CancelInviteResponse> cancelInvite(CancelInviteRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var invite = s.InviteBetween(request.InviterId, request.InviteeId);
                    invite.InviteStatus = InviteStatus.InviteCancel;
                    return new CancelInviteResponse { CancellationId = invite.Id, CancelStatus = InviteCancelStatus.CancelStatusDone };
                });
            }

            public override Task<GetInviteCancelStatusResponse> getInviteCancelStatus(GetInviteCancelStatusRequest request, ServerCallContext context)
            {
                return s.Locked(context, a => new GetInviteCancelStatusResponse
                {
                    CancelStatus = s._invites.Any(i => i.Id == request.CancellationId && i.InviteStatus == InviteStatus.InviteCancel)
                        ? InviteCancelStatus.CancelStatusDone : InviteCancelStatus.CancelStatusInit
                });
            }

            public override Task<SetInviteSwitchResponse> setInviteSwitch(SetInviteSwitchRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    a.InviteSwitchOn = request.InviteSwitch == InviteSwitch.On;
                    return new SetInviteSwitchResponse();
                });
            }

            public override Task<GetInviteSwitchResponse> getInviteSwitch(GetInviteSwitchRequest request, ServerCallContext context)
            {
                return s.Locked(context, a => new GetInviteSwitchResponse { InviteSwitch = a.InviteSwitchOn ? InviteSwitch.On : InviteSwitch.Off });
            }

            public override Task<AddParticipantsResponse> addParticipants(AddParticipantsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    PillProto pill;
                    if (request.OwnerId != a.Id || !a.Pills.TryGetValue(request.PillId, out pill))
                        throw new RpcException(new Status(StatusCode.NotFound, "no such note"));
                    var share = s._shares.FirstOrDefault(x => x.OwnerId == a.Id && x.PillId == pill.Id);
                    if (share == null) s._shares.Add(share = new Share { OwnerId = a.Id, PillId = pill.Id });
                    share.Participants.UnionWith(request.ParticipantIds);
                    pill.ShareStatus = ShareStatus.ShareOneToOne;
                    share.Version = ++s._version;
                    return new AddParticipantsResponse();
                });
            }

            public override Task<RemoveParticipantsResponse> removeParticipants(RemoveParticipantsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var share = s.SharedWith(a, request.OwnerId, request.PillId);
                    if (share != null)
                    {
                        share.Participants.ExceptWith(request.ParticipantIds);
                        share.Version = ++s._version;
                    }
                    return new RemoveParticipantsResponse { MaxShareVersion = s._version };
                });
            }

            public override Task<ListParticipantsResponse> listParticipants(ListParticipantsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var share = s.SharedWith(a, request.OwnerId, request.PillId);
                    var response = new ListParticipantsResponse();
                    if (share != null) response.Participants.Add(share.Participants.Select(id => s._byId[id].ToProto()));
                    return response;
                });
            }

            /// <summary>
            /// Notes shared with the caller whose share changed after start_version; a note the
            /// caller was taken off comes with the not-shared status.
            /// </summary>
            public override Task<GetPillsResponse> getSharedPills(GetPillsRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var response = new GetPillsResponse { IsDone = true, NextPageVersion = request.StartVersion };
                    foreach (var share in s._shares.Where(x => x.Version > request.StartVersion && x.OwnerId != a.Id).OrderBy(x => x.Version))
                    {
                        var pill = s._byId[share.OwnerId].Pills[share.PillId].Clone();
                        pill.ShareStatus = share.Participants.Contains(a.Id) ? ShareStatus.ShareOneToOne : ShareStatus.ShareNotShared;
                        response.Pills.Add(pill);
                        response.NextPageVersion = share.Version;
                    }
                    return response;
                });
            }

            public override Task<GetSharedAttachmentResponse> getSharedAttachments(GetSharedAttachmentRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    s.SharedWith(a, request.OwnerId, request.PillId);
                    var response = new GetSharedAttachmentResponse();
                    response.Attachments.Add(s.AccountOf(request.OwnerId).Attachments.Values.Where(x => x.PillId == request.PillId));
                    return response;
                });
            }

            public override Task<StsToken> getDownloadStsToken(GetDownloadStsTokenRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    s.SharedWith(a, request.OwnerId, request.PillId);
                    return s.Token(s.AccountOf(request.OwnerId));
                });
            }

            public override Task<UpdateSharedPillResponse> updateSharedPill(UpdateSharedPillRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var share = s.SharedWith(a, request.Pill.UserId, request.Pill.Id);
                    request.Pill.Version = ++s._version;
                    s.AccountOf(request.Pill.UserId).Pills[request.Pill.Id] = request.Pill;
                    if (share != null) share.Version = s._version;
                    return new UpdateSharedPillResponse { MaxShareVersion = s._version };
                });
            }

            public override Task<GetUploadStsTokenResponse> getUploadStsToken(GetUploadStsTokenRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    s.SharedWith(a, request.OwnerId, request.PillId);
                    return new GetUploadStsTokenResponse { AttachmentId = ++s._nextId, StsToken = s.Token(s.AccountOf(request.OwnerId)) };
                });
            }

            public override Task<UpdateSharedAttachmentResponse> updateSharedAttachment(UpdateSharedAttachmentRequest request, ServerCallContext context)
            {
                return s.Locked(context, a =>
                {
                    var attachment = request.Attachment;
                    var share = s.SharedWith(a, attachment.UserId, attachment.PillId);
                    attachment.Version = ++s._version;
                    s.AccountOf(attachment.UserId).Attachments[attachment.Id] = attachment;
                    if (share != null) share.Version = s._version;
                    return new UpdateSharedAttachmentResponse { MaxShareVersion = s._version };
                });
            }
        }
    }
}
