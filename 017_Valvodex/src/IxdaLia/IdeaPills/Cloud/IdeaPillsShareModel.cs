/*
 * Keeps this client's side of note sharing with one friend: it manages share invites, uploads the
 * pending share state of local notes, and pulls notes and attachments shared by the friend into
 * the local database. One static instance holds the cloud wrapper, the HTTP helper that stores the
 * share version, the current user's id and a cache of invites keyed by invite id.
 * AttachGrpcChannel has to run first, because it sets the user id and fills the invite cache.
 * GetSharedPills and ShareIdeaPills read that cache to find the accepted friend. Most results
 * reach the front end through the events rather than through return values, and each event carries
 * its own payload type.
 */
using Aliyun.OSS;
using Grpc.Core;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.DataContract.IdeaPillsShared;
using IxdaLia.IdeaPills.DB;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.PushHub;
using Valvodex.Cloud.Ideapills;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace IxdaLia.IdeaPills.Cloud
{
    public class IdeaPillsShareModel
    {
        /// <summary>
        /// Created once by the static initializer; the private constructor means every caller
        /// shares this one invite cache and version helper.
        /// </summary>
        private static IdeaPillsShareModel _ins = new IdeaPillsShareModel();

        public static IdeaPillsShareModel Ins
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ins; }
        }

        /// <summary>
        /// Every cloud request below goes through this wrapper, which receives its channel and
        /// metadata in AttachGrpcChannel.
        /// </summary>
        private IdeaPillsCloud _cloudInter;
        /// <summary>
        /// Reads and writes the stored share version. GetSharedPills starts from it, and
        /// UpdateSharePill, UpdateAttachment and HandleLogout overwrite it.
        /// </summary>
        private IdeaPillsHttp _commHttp;
        /// <summary>
        /// Compared as a string with invite party ids to tell which side of an invite this user is
        /// on.
        /// </summary>
        private string _selfUid;
        /// <summary>
        /// The same id parsed to a number; used as owner in AddParticipants and when unsharing own
        /// notes.
        /// </summary>
        private long _ownerId;
        /// <summary>
        /// Invites keyed by invite id. AttachGrpcChannel clears it and ListInvitePrivate replaces
        /// its content on each successful reply. StartInvite, AfreshInvite, HandleInvite and
        /// CancelShareGlobal patch single entries, CancelShareGlobal doing so from a thread-pool
        /// task, which the concurrent dictionary permits.
        /// </summary>
        private ConcurrentDictionary<long, SharedIdeaPillInviteEntity> _shareInviteCache;

        //回调函数
        public event IdeaPillsCallback StartInviteCallback;

        /// <summary>
        /// Raised with the cached invites as a list when the server returns at least one, and with
        /// null when it returns none or the call fails.
        /// </summary>
        public event IdeaPillsCallback ListInviteCallback;

        /// <summary>
        /// Raised with the cached entry after HandleInvite accepts an invite whose id is in the
        /// cache; not raised for an uncached id.
        /// </summary>
        public event IdeaPillsCallback AcceptInviteCallback;

        //回调函数用于告知前端，添加灵感参与人成功了
        public event IdeaPillsCallback AddParticipantsCallback;

        //回调函数用于告知前端，移除灵感参与人成功了
        public event IdeaPillsCallback RmoveParticipantsCallback;

        //获取关系是否对称
        public event IdeaPillsCallback GetInviteSwitchCallback;

        //回调函数用于更改关系是否对称
        public event IdeaPillsCallback SetInviteSwitchCallback;

        //用于全局通知前端取消分享
        public event IdeaPillsCallback CancelShareGlobalCallback;

        /// <summary>
        /// Receives the participant collection from ListParticipants, or null when the call fails.
        /// </summary>
        public event IdeaPillsCallback ListParticipantsCallback;

        /// <summary>
        /// Receives the notes newly inserted from one page of GetSharedPills.
        /// </summary>
        public event IdeaPillsCallback GetSharedPillsCallback;

        /// <summary>
        /// Receives notes changed by GetSharedPills, own notes newly shared by ShareIdeaPills, and
        /// own shared notes reset by HandleLogout.
        /// </summary>
        public event IdeaPillsCallback GetSharedPillsUpdatedCallback;

        /// <summary>
        /// Receives notes removed locally: unshared or deleted ones from GetSharedPills, received
        /// notes left in ShareIdeaPills, and those cleared by ListInvitePrivate or HandleLogout.
        /// </summary>
        public event IdeaPillsCallback GetSharedPillsRemovedCallback;

        /// <summary>
        /// Receives each attachment inserted by AttachmentEvent, including a type-1 attachment
        /// whose download failed, which arrives with an empty url.
        /// </summary>
        public event IdeaPillsCallback GetSharedAttachmentAddedCallback;

        /// <summary>
        /// Receives an attachment after AttachmentEvent has removed its local row.
        /// </summary>
        public event IdeaPillsCallback GetSharedAttachmentRemovedCallback;

        /// <summary>
        /// Raised with null by GetSharedPills when the invite cache holds no accepted friend.
        /// </summary>
        public event IdeaPillsCallback NoSharedFriend;

        /// <summary>
        /// Receives only the message text of RpcExceptions handed to SharedErrorCallback.
        /// </summary>
        public event IdeaPillsCallback IdeaPillsErrorCallback;

        /// <summary>
        /// Leaves the user ids unset; they are filled by AttachGrpcChannel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdeaPillsShareModel()
        {
            _cloudInter = new IdeaPillsCloud();
            _commHttp = new IdeaPillsHttp();
            _shareInviteCache = new ConcurrentDictionary<long, SharedIdeaPillInviteEntity>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AttachGrpcChannel(Channel grpcChannel, Metadata metaData, string owerUid)
        {
            // The wrapper's attach result is returned, but the ids are set and both follow-up
            // queries run whatever that result is.
            bool result = _cloudInter.AttachGrpcChannel(grpcChannel, metaData);
            _selfUid = owerUid;
            //采用的是long类型系统分配的用户Id
            long.TryParse(_selfUid, out _ownerId);
            // Clearing first makes needFlushShare false in the ListInvitePrivate call below, so an
            // empty invite list at attach time does not delete stored notes shared by others.
            _shareInviteCache.Clear();

            //初始化关系
            ListInvitePrivate();
            //查询是否对称
            GetInviteSwitch();

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Stop()
        {
            // Only interrupts a running shared-pill request; the invite cache and user ids stay as
            // they are, and true is returned in every case.
            _cloudInter.InterruptGetSharedPillsRequest();
            return true;
        }

        public string SefUid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _selfUid; }
        }

        /// <summary>
        /// Pulls shared notes page by page, starting from the stored share version. The loop ends
        /// when a response is null, IsDone is set, a page is empty or a page's attachments could
        /// not be fetched.
        /// With no accepted friend it raises NoSharedFriend and makes no request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetSharedPills()
        {
            // The accepted friend is looked up in the invite cache, so this relies on
            // ListInvitePrivate having filled it.
            if (GetDefaultShareRelationShip() == null)
            {
                //没有共享好友
                if (NoSharedFriend != null)
                {
                    NoSharedFriend(null);
                }
                return;
            }
            bool isConnectionClose = false;
            // The four lists are reused for every page and cleared at the top of the loop, so each
            // callback receives only the notes of the current page.
            List<IdeaPillEntity> createPills = new List<IdeaPillEntity>();
            List<IdeaPillEntity> updatedPills = new List<IdeaPillEntity>();
            List<IdeaPillEntity> removedPills = new List<IdeaPillEntity>();
            List<IdeaPillEntity> updatedSharePills = new List<IdeaPillEntity>();
            while (!isConnectionClose)
            {
                createPills.Clear();
                updatedPills.Clear();
                removedPills.Clear();
                updatedSharePills.Clear();

                GetPillsRequest req = new GetPillsRequest();
                // Each page starts from the stored version, which the previous iteration moved to
                // NextPageVersion when that page was handled fully.
                req.StartVersion = _commHttp.GetShareClientShareVersion();
                GetPillsResponse resp = _cloudInter.GetSharedPills(req);
                // A null response or an empty page also ends the loop. This keeps a failing call
                // or a page that does not move the version from spinning forever.
                isConnectionClose = resp == null || resp.IsDone || resp.Pills.Count == 0;
                if (resp != null && resp.Pills.Count > 0)
                {
                    bool isAttachmentsGot = true;
                    foreach (var pill in resp.Pills)
                    {
                        // Only notes in one-to-one or many-to-many share status are written; any
                        // other status means the note is no longer shared with this user.
                        if (pill.ShareStatus == ShareStatus.ShareOneToOne || pill.ShareStatus == ShareStatus.ShareManyToMany)
                        {
                            IdeaPillEntity ideaPill = PillProtoConvert2Lib(pill);
                            // The result sorts the note into one list; Unknown, such as a
                            // permanent delete of a note never stored, falls to default and puts
                            // it in no list.
                            switch (AddOrUpdatePill(ideaPill, null))
                            {
                                case UpdateResult.UpdateResultAdded:
                                    createPills.Add(ideaPill);
                                    break;
                                case UpdateResult.UpdateResultRemoved:
                                    removedPills.Add(ideaPill);
                                    break;
                                case UpdateResult.UpdateResultUpdated:
                                    updatedPills.Add(ideaPill);
                                    break;
                                case UpdateResult.UpdateResultNotChange:
                                    updatedSharePills.Add(ideaPill);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else //不被分享的灵感应更改状态
                        {
                            // The local copy is looked up by server id; a note that was never
                            // stored locally is skipped.
                            IdeaPillEntity updatedShareStatus = IdeaPillDB.Ins.GetPillBySyncId(pill.Id);
                            if (updatedShareStatus != null)
                            {
                                // The note is reported as removed only when the local delete
                                // succeeds.
                                if (IdeaPillDB.Ins.DeleteShareFromOthersIdeaPills(updatedShareStatus._id))
                                {
                                    //已经分享的灵感被标记删除
                                    if (pill.DeleteStatus == DeleteStatus.StatusPermanentDeleted)
                                    {
                                        //永久删除的灵感
                                        updatedShareStatus.remove_time = 0;
                                    }
                                    updatedShareStatus.share_pending_participants = "";
                                    removedPills.Add(updatedShareStatus);
                                }
                            }
                        }
                    }
                    if (createPills.Count > 0)
                    {
                        if (GetSharedPillsCallback != null)
                        {
                            // New notes are announced before their attachments are fetched, so
                            // their attachments reach the front end afterwards through
                            // AttachmentEvent.
                            GetSharedPillsCallback(createPills);
                        }
                        bool isGetSound = false;
                        foreach (var item in createPills)
                        {
                            // &= evaluates the call every time, so one failed fetch does not stop
                            // the remaining notes from being fetched but leaves isAttachmentsGot
                            // false for the page. user_id parses because PillProtoConvert2Lib
                            // filled it from the numeric UserId.
                            isAttachmentsGot &= GetAttachmentsForShare(item.syncId, long.Parse(item.user_id), ref isGetSound);
                        }
                    }
                    if (removedPills.Count > 0 && GetSharedPillsRemovedCallback != null)
                    {
                        GetSharedPillsRemovedCallback(removedPills);
                    }
                    if (updatedPills.Count > 0 && GetSharedPillsUpdatedCallback != null)
                    {
                        GetSharedPillsUpdatedCallback(updatedPills);
                    }
                    // NotChange notes, which AddOrUpdatePill returns when its local update fails,
                    // still get their attachments fetched and are reported through the update
                    // callback.
                    if (updatedSharePills.Count>0)
                    {
                        bool isGetSound = false;
                        foreach (var item in updatedSharePills)
                        {
                            isAttachmentsGot &= GetAttachmentsForShare(item.syncId, long.Parse(item.user_id),ref isGetSound);
                        }
                        // isGetSound is shared by the whole group: if any note has a single voice
                        // attachment, none is reported here. Example: note A has text only and
                        // note B has one voice attachment; B sets the flag, so neither A nor B is
                        // sent, while B's attachment is still handled by AttachmentEvent.
                        if (!isGetSound && GetSharedPillsUpdatedCallback != null)
                        {
                            GetSharedPillsUpdatedCallback(updatedSharePills);
                        }
                    }
                    // The version advances only after the whole page has been written locally and
                    // its attachments fetched. A failure part-way through the page therefore ends
                    // this pull, and the next pull re-reads that page.
                    if (isAttachmentsGot)
                    {
                        _commHttp.UpdateShareClientShareVersion(resp.NextPageVersion);
                    }
                    else
                    {
                        isConnectionClose = true;
                    }
                }
            }
        }

        /// <summary>
        /// 上传待分享灵感的分享状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShareIdeaPills()
        {
            // Ins is this same singleton. Without an accepted friend nothing is uploaded, and
            // every pending state stays in the database for a later call.
            SharedIdeaPillUserEntity user_entity = Ins.GetDefaultShareRelationShip();
            if (user_entity == null)
            {
                Log.Message("Has no shared relationship.");
                return;
            }

            // The database picks the notes that need work; the loop handles notes received from
            // others first, then own notes by share_pending_status 2 (share) or 1 (unshare).
            List<IdeaPillEntity> ideaPills = IdeaPillDB.Ins.GetNeedShareIdeaPills();
            if (ideaPills == null || ideaPills.Count == 0)
            {
                return;
            }

            List<IdeaPillEntity> removedShareIdeaPills = new List<IdeaPillEntity>();
            List<IdeaPillEntity> addParticipantsIdeaPills = new List<IdeaPillEntity>();

            foreach (IdeaPillEntity ideaPill in ideaPills)
            {
                // For a received note, status 1 means this user leaves the share; any other status
                // uploads local edits to the shared note.
                if (ideaPill.is_share_from_others == 1)
                {
                    if (ideaPill.share_pending_status == 1)
                    {
                        //被分享的, 并待取消
                        long participantId = 0;
                        // The note's owner is its user_id and this user is the participant
                        // removed. The three steps run in order with short-circuit &&, so an
                        // unparsable user_id or a failed remote removal leaves the local copy in
                        // place and still pending.
                        if (long.TryParse(ideaPill.user_id, out participantId) && RemoveParticipants(participantId, _ownerId, ideaPill.syncId) && IdeaPillDB.Ins.DeleteShareFromOthersIdeaPills(ideaPill._id))
                        {
                            removedShareIdeaPills.Add(ideaPill);
                        }
                    }
                    else if (UpdateSharePill(ideaPill))
                    {
                        // After a successful upload the update entity is built with only _id and
                        // the two sync flags set.
                        IdeaPillDB.Ins.UpdateIdeaPill(new IdeaPillEntity(true)
                        {
                            _id = ideaPill._id,
                            need_sync = 0,
                            meta_need_sync = 0
                        });
                    }
                    continue;
                }

                // share_pending_participants may hold a numeric participant id; an empty or
                // non-numeric value parses to 0 and falls back to the current friend.
                if (ideaPill.share_pending_status == 2)
                {
                    //分享
                    long participantId = 0;

                    long.TryParse(ideaPill.share_pending_participants, out participantId);
                    if (participantId == 0)
                    {
                        participantId = user_entity.Id;
                    }
                    // A pending target other than the current friend is skipped and stays pending.
                    // Example: pending "42" while the friend's id is 7 gives 42 != 7, so no
                    // request is sent.
                    if (participantId == user_entity.Id && AddParticipants(participantId, ideaPill.syncId))
                    {
                        IdeaPillDB.Ins.UpdateIdeaPill(new IdeaPillEntity(true)
                        {
                            _id = ideaPill._id,
                            share_pending_status = 0
                        });
                        // The in-memory copy is changed too, so the update callback reports status
                        // 0 like the database row.
                        ideaPill.share_pending_status = 0;
                        addParticipantsIdeaPills.Add(ideaPill);
                    }

                    continue;
                }

                if (ideaPill.share_pending_status == 1)
                {
                    //取消分享
                    long participantId = 0;
                    long.TryParse(ideaPill.share_pending_participants, out participantId);
                    if (participantId == 0)
                    {
                        participantId = user_entity.Id;
                    }
                    // Same participant rule as for sharing, with this user as owner; on success
                    // the shared and pending fields are cleared in one update and no callback is
                    // raised for the note.
                    if (participantId == user_entity.Id && RemoveParticipants(_ownerId, participantId, ideaPill.syncId))
                    {
                        IdeaPillDB.Ins.UpdateIdeaPill(new IdeaPillEntity(true)
                        {
                            _id = ideaPill._id,
                            shared_status = 0,
                            share_pending_status = 0,
                            share_pending_participants = ""
                        });
                    }
                    continue;
                }
            }

            // Callbacks fire once per call with the collected lists, after every note has been
            // processed.
            if (removedShareIdeaPills.Count > 0 && GetSharedPillsRemovedCallback != null)
            {
                GetSharedPillsRemovedCallback(removedShareIdeaPills);
            }

            if (addParticipantsIdeaPills.Count > 0 && GetSharedPillsUpdatedCallback != null)
            {
                GetSharedPillsUpdatedCallback(addParticipantsIdeaPills);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddParticipants(long paticipantId, long pillSyncId)
        {
            AddParticipantsRequest req = new AddParticipantsRequest();
            // The owner is always this user's parsed id, one participant goes per request, and any
            // non-null response counts as success.
            req.OwnerId = _ownerId;
            req.ParticipantIds.Add(paticipantId);
            req.PillId = pillSyncId;

            AddParticipantsResponse resp = _cloudInter.AddParticipants(req);
            if (resp != null)
            {
                if (AddParticipantsCallback != null)
                {
                    AddParticipantsCallback(resp);
                }
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RemoveParticipants(long ownerId, long paticipantId, long pillSyncId)
        {
            RemoveParticipantsRequest req = new RemoveParticipantsRequest();
            // The owner comes from the caller because ShareIdeaPills uses both directions: this
            // user as owner to unshare an own note, and the note's user as owner to leave a
            // received note.
            req.OwnerId = ownerId;
            req.ParticipantIds.Add(paticipantId);
            req.PillId = pillSyncId;

            RemoveParticipantsResponse resp = _cloudInter.RemoveParticipants(req);
            if (resp != null)
            {
                if (RmoveParticipantsCallback != null)
                {
                    RmoveParticipantsCallback(resp);
                }
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ListParticipants(long owerId, long pillId)
        {
            ListParticipantsRequest req = new ListParticipantsRequest();
            req.OwnerId = owerId;
            req.PillId = pillId;

            // Results go only through ListParticipantsCallback; null marks a failed call, distinct
            // from an empty collection in a successful reply.
            ListParticipantsResponse resp = _cloudInter.ListParticipants(req);
            if (resp != null)
            {
                if (ListParticipantsCallback != null)
                {
                    ListParticipantsCallback(resp.Participants);
                }
            }
            else
            {
                if (ListParticipantsCallback != null)
                {
                    ListParticipantsCallback(null);
                }
            }
        }
        /// <summary>
        /// 拉取共享灵感的附件
        /// </summary>
        /// <param name="pillId">共享灵感服务端Id</param>
        /// <param name="userId">共享灵感所属用户ID</param>
        /// <param name="isGetSound">唯一附件为语音时置为true</param>
        /// <returns>false when the request failed</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GetAttachmentsForShare(long pillId, long userId,ref bool isGetSound)
        {
            GetSharedAttachmentRequest req = new GetSharedAttachmentRequest();
            // The owner sent is the note's user, not this user.
            req.OwnerId = userId;
            req.PillId = pillId;
            
            GetSharedAttachmentResponse resp = _cloudInter.GetSharedAttachment(req);
            // Only a missing response returns false; what AttachmentEvent returns for each
            // attachment does not change the result.
            if (resp == null)
            {
                return false;
            }
            foreach (var item in resp.Attachments)
            {
                // The flag is only ever set to true here, never reset, so it stays true for later
                // calls that share the caller's variable.
                if (resp.Attachments.Count == 1 && resp.Attachments[0].Type == AttachmentType.Voice)
                {
                    isGetSound = true;
                }
                IdeaPillAttachment attachment = AttachmentProto2Lib(item);

                AttachmentEvent(attachment);
            }
            return true;
        }
        /// <summary>
        /// 附件协议对象转换为附件实体
        /// </summary>
        /// <param name="attachmentProto">共享灵感的附件协议对象</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdeaPillAttachment AttachmentProto2Lib(AttachmentProto attachmentProto)
        {
            IdeaPillAttachment ideaPillAttachment = new IdeaPillAttachment();
            ideaPillAttachment.syncId = attachmentProto.Id;
            ideaPillAttachment.delete_status = CloudCoding.enumDelStatusToInt(attachmentProto.DeleteStatus);
            ideaPillAttachment.attach_type = (long)attachmentProto.Type;
            // url starts as the attachment name; AttachmentEvent replaces it with a local path
            // after a successful type-1 download, or with an empty string when the download fails.
            ideaPillAttachment.url = attachmentProto.Name;
            ideaPillAttachment.name = attachmentProto.Name;
            ideaPillAttachment.user_id = attachmentProto.UserId.ToString();
            // base64key stays unset when the proto carries no key.
            if (attachmentProto.EncryptionKey != null)
            {
                ideaPillAttachment.base64key = attachmentProto.EncryptionKey.ToBase64();
            }
            //按syncId查找本地灵感，附件所属灵感使用本地_id
            int pillId = 0;
            int? shareStatus = 0;
            // When the owning note is not stored locally, the attachment points to note _id 0 with
            // shared status 0.
            IdeaPillEntity pillEntity= IdeaPillDB.Ins.GetPillBySyncId(attachmentProto.PillId);
            if (pillEntity!=null)
            {
                pillId = pillEntity._id;
                shareStatus = pillEntity.shared_status;
            }
            ideaPillAttachment.Pill = new IdeaPillEntity()
            {
                _id = pillId,
                shared_status = shareStatus
            };
            ideaPillAttachment.md5 = attachmentProto.Md5;
            // Only whole seconds are kept; a missing timestamp gives 0.
            ideaPillAttachment.time_stamp = attachmentProto.CreatedAt == null ? 0 : attachmentProto.CreatedAt.Seconds;
            ideaPillAttachment.size = attachmentProto.Size;

            return ideaPillAttachment;
        }
        /// <summary>
        /// 保存或删除收到的共享灵感附件
        /// </summary>
        /// <param name="attachment">共享灵感的附件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AttachmentEvent(IdeaPillAttachment attachment)
        {
            // Handles four cases by server id: unknown and deleted, unknown and live, known and
            // deleted, known and live.
            IdeaPillAttachment local_attach = IdeaPillDB.Ins.GetAttachmentBySyncId(attachment.syncId);
            if (local_attach == null)
            {
                // An attachment never stored and already deleted is ignored and counts as handled.
                if (attachment.delete_status > 0)
                {
                    return true;
                }
                int sqlite_id = 0;
                // sqlite_id receives the new row id, which the download below needs.
                bool succ = IdeaPillDB.Ins.AddIdeaPillAttachment(attachment, ref sqlite_id);
                if (succ)
                {
                    attachment._id = sqlite_id;
                    if (attachment.attach_type == 1)
                    {
                        //pc端收到灵感语音后，同时也请求了下载地址
                        string filepath = "";
                        // The download runs synchronously on the calling thread before the front
                        // end hears of the attachment.
                        IdeaPillSyncWork c = new IdeaPillSyncWork(IdeaPillSyncController.Ins);
                        bool ret = c.DownloadSync(sqlite_id, ref filepath);
                        if (!ret)
                        {
                            //语音文件下载失败的话，将url设置为空串
                            attachment.url = "";
                            if (GetSharedAttachmentAddedCallback != null)
                            {
                                GetSharedAttachmentAddedCallback(attachment);
                            }
                            // A failed download keeps the inserted row; the front end gets the
                            // attachment with an empty url and the method returns false.
                            return false;
                        }
                        else
                        {
                            attachment.url = filepath;
                        }
                    }
                    if (GetSharedAttachmentAddedCallback != null)
                    {
                        // Handler exceptions are caught and dropped here, so the method still
                        // returns the insert result.
                        try
                        {
                            GetSharedAttachmentAddedCallback(attachment);
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                return succ;
            }
            else
            {
                if (attachment.delete_status > 0)
                {
                    // Removal uses the local row id and the local note _id that
                    // AttachmentProto2Lib resolved.
                    attachment._id = local_attach._id;
                    //true不会将文件移入垃圾箱，直接删除，false将文件移入垃圾箱，如果不删源文件，文件将残留
                    bool succ = IdeaPillDB.Ins.RemoveIdeaPillAttachment(attachment.Pill._id, attachment._id, true);
                    if (succ)
                    {
                        if (GetSharedAttachmentRemovedCallback != null)
                        {
                            try
                            {
                                GetSharedAttachmentRemovedCallback(attachment);
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                    return succ;
                }
                // A known attachment that is not deleted is left untouched; changed fields in the
                // incoming proto are not applied.
                return true;
            }
        }
        /// <summary>
        /// 更新分享出去灵感
        /// </summary>
        /// <param name="entity">需要上传的灵感对象</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateSharePill(IdeaPillEntity entity)
        {
            UpdateSharedPillRequest req = new UpdateSharedPillRequest();

            // Lib2PillProto parses user_id, so the entity needs a numeric user id.
            PillProto proro = Lib2PillProto(entity);

            // The client's share version goes with the edit; on success the server's
            // MaxShareVersion replaces it, the same value GetSharedPills uses as its start
            // version.
            req.ClientShareVersion = _commHttp.GetShareClientShareVersion();
            req.Pill = proro;

            UpdateSharedPillResponse resp = _cloudInter.UpdateSharedPill(req);

            if (resp != null)
            {
                _commHttp.UpdateShareClientShareVersion(resp.MaxShareVersion);
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StsToken GetDownloadStsToken(GetDownloadStsTokenRequest req)
        {
            return _cloudInter.GetDownloadStsToken(req);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GetUploadStsTokenResponse GetUploadStsToken(GetUploadStsTokenRequest req)
        {
            // Returns the response unchanged, null when the cloud call returned null.
            GetUploadStsTokenResponse resp = _cloudInter.GetUploadStsToken(req);
            if (resp != null)
            {
                return resp;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateAttachment(AttachmentProto proto)
        {
            UpdateSharedAttachmentRequest req = new UpdateSharedAttachmentRequest();
            req.Attachment = proto;
            // Same version exchange as UpdateSharePill, for one attachment proto built by the
            // caller.
            req.ClientShareVersion = _commHttp.GetShareClientShareVersion();

            UpdateSharedAttachmentResponse resp = _cloudInter.UpdateSharedAttachment(req);
            if (resp != null)
            {
                _commHttp.UpdateShareClientShareVersion(resp.MaxShareVersion);
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SharedErrorCallback(RpcException ex)
        {
            // Passed into the invite calls below as their error handler; only the exception
            // message reaches the front end.
            if (IdeaPillsErrorCallback != null)
            {
                IdeaPillsErrorCallback(ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartInvite(string userAlias)
        {
            // Blank or whitespace aliases return without a request.
            if (string.IsNullOrWhiteSpace(userAlias))
            {
                return;
            }

            StartInviteRequest req = new StartInviteRequest();
            req.UserAlias = userAlias;

            ShareInviteProto resp = _cloudInter.StartInvite(req, SharedErrorCallback);
            //一次性邀请成功，可能对方没接受邀请，客户端轮询查看对方是否接受
            if (resp != null && resp.InviteStatus == InviteStatus.InvitePending)
            {
                // Only pending and accepted replies are acted on; any other status produces no
                // callback and no cache change.
                SharedIdeaPillInviteEntity invite = ShareInviteProto2Lib(resp);
                invite.SelfId = _selfUid;
                CacheInivte(invite);
                if (StartInviteCallback != null)
                {
                    //发送邀请请求响应以后，直接触发回调
                    StartInviteCallback(invite);
                }
            }
            //对方已接受邀请，直接拉取邀请列表
            if (resp != null && resp.InviteStatus == InviteStatus.InviteAccept)
            {
                ListInvitePrivate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AfreshInvite(long inviteeId)
        {
            // Re-sends an invite by invitee id; id 0 is ignored and only a pending reply is acted
            // on.
            if (inviteeId == 0)
            {
                return;
            }

            StartInviteRequest req = new StartInviteRequest();
            req.InviteeId = inviteeId;

            ShareInviteProto resp = _cloudInter.StartInvite(req, SharedErrorCallback);
            //一次性邀请成功，可能对方没接受邀请，客户端轮询查看对方是否接受
            if (resp != null && resp.InviteStatus == InviteStatus.InvitePending)
            {
                SharedIdeaPillInviteEntity invite = ShareInviteProto2Lib(resp);
                invite.SelfId = _selfUid;
                CacheInivte(invite);
                //重新邀请以后，直接邀请列表到最新
                ListInvitePrivate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ListInvitePrivate()
        {
            // Taken before the cache is cleared: true means invites existed before this listing,
            // the only case in which an empty reply removes stored notes from others.
            bool needFlushShare = _shareInviteCache.Count > 0;

            ListInvitesRequest req = new ListInvitesRequest(); ;

            var resp = _cloudInter.ListInvite(req, SharedErrorCallback);
            if (resp != null)
            {
                // The cache is replaced only on a successful reply; a failed call keeps the old
                // entries.
                _shareInviteCache.Clear();

                if (resp.ShareInvites.Count > 0)
                {
                    foreach (ShareInviteProto invite in resp.ShareInvites)
                    {
                        // A repeated invite id within one reply updates the status of the first
                        // entry instead of adding a second.
                        if (!_shareInviteCache.ContainsKey(invite.Id))
                        {
                            SharedIdeaPillInviteEntity invietLib = ShareInviteProto2Lib(invite);
                            invietLib.SelfId = _selfUid;
                            _shareInviteCache.TryAdd(invite.Id, invietLib);
                        }
                        else
                        {
                            _shareInviteCache[invite.Id].InviteStatus = (SharedIdeaPillInviteStatusEnum)invite.InviteStatus;
                        }
                    }
                    if (ListInviteCallback != null)
                    {
                        //请求列表邀请响应以后，直接触发回调
                        ListInviteCallback(_shareInviteCache.Values.ToList());
                    }
                    // With at least one invite the method returns here, so stored shared notes are
                    // never removed while any invite remains, whatever its status.
                    return;
                }
                if (ListInviteCallback != null)
                {
                    ListInviteCallback(null);
                }
                if (needFlushShare)
                {
                    // The notes are read before the delete so the removed callback can list them.
                    // Example: the cache held one accepted invite and the reply now has none; the
                    // notes from that friend are deleted and reported.
                    var pills = IdeaPillDB.Ins.GetShareFromOthersIdeaPills();
                    if (pills != null && pills.Count > 0)
                    {
                        // Called with 0 here, as in HandleLogout, rather than with one note's id.
                        IdeaPillDB.Ins.DeleteShareFromOthersIdeaPills(0);
                        if (GetSharedPillsRemovedCallback != null)
                        {
                            GetSharedPillsRemovedCallback(pills);
                        }
                    }
                }

            }
            else
            {
                if (ListInviteCallback != null)
                {
                    ListInviteCallback(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleInvite(long inviterId, InviteStatus inviteStatus, long shareInviteId)
        {
            HandleInviteRequest req = new HandleInviteRequest();
            // The request carries only the inviter id and the decision; shareInviteId is used only
            // to find the cached entry.
            req.InviterId = inviterId;
            req.InviteStatus = inviteStatus;

            var resp = _cloudInter.HandleInvite(req, SharedErrorCallback);
            if (resp != null)
            {
                SharedIdeaPillInviteStatusEnum status = (SharedIdeaPillInviteStatusEnum)inviteStatus;
                // Accepted updates and reports the cached entry, declined removes it, and any
                // other status changes nothing locally.
                if (status == SharedIdeaPillInviteStatusEnum.INVITE_ACCEPT)
                {
                    if (_shareInviteCache.ContainsKey(shareInviteId))
                    {
                        _shareInviteCache[shareInviteId].InviteStatus = status;
                        if (AcceptInviteCallback != null)
                        {
                            AcceptInviteCallback(_shareInviteCache[shareInviteId]);
                        }
                    }
                }
                else if (status == SharedIdeaPillInviteStatusEnum.INVITE_DECLINE)
                {
                    //邀请响应为不接受的化，将删除该条邀请
                    if (_shareInviteCache.ContainsKey(shareInviteId))
                    {
                        SharedIdeaPillInviteEntity invite = null;
                        _shareInviteCache.TryRemove(shareInviteId, out invite);
                    }
                }

                // The list is fetched again afterwards, so the cache ends up as the server reports
                // it even when shareInviteId was not cached.
                ListInvitePrivate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyShareCanceled()
        {
            if (CancelShareGlobalCallback != null)
            {
                // Sends a new plain object, a non-null payload unlike the null CancelShareGlobal
                // sends when its request fails.
                CancelShareGlobalCallback(new object());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPushSharedMessage(SharedIdeaPillShareActionEnum type, string account)
        {
            // Forwards the action and account to the push hub; neither the cache nor the database
            // is touched.
            IdeaPillsPushHub.IdeaPillsNotification(new IdeaPillsArgs() { Type = type, Account = account });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PushIdeaPillsSharedCancel()
        {
            IdeaPillsPushHub.IdeaPillsSharedCancelNotification(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelShareGlobal(long inviterId, long inviteeId, long shareInviteId)
        {
            CancelInviteRequest req = new CancelInviteRequest();
            // The request names both parties; shareInviteId is used only for the local cache.
            req.InviterId = inviterId;
            req.InviteeId = inviteeId;

            var resp = _cloudInter.CancelInvite(req, SharedErrorCallback);

            if (resp != null)
            {
                //后台轮询取消状态
                Task.Run(() =>
                {
                    GetInviteCancelStatusRequest statusRequest = new GetInviteCancelStatusRequest();
                    statusRequest.CancellationId = resp.CancellationId;
                    // The status is asked at most four times about 2 s apart. Example: checks 1 to
                    // 3 are not done, retryTimes goes 1, 2, 3 with a sleep after each; check 4
                    // sees retryTimes 3 and leaves the loop about 6 s after the start.
                    int retryTimes = 0;
                    while (true)
                    {
                        var statusResponse = _cloudInter.GetInviteCancelStatus(statusRequest, SharedErrorCallback);
                        // A failed status call ends polling and reports null.
                        if (statusResponse == null)
                        {
                            if (CancelShareGlobalCallback != null)
                            {
                                CancelShareGlobalCallback(null);
                            }
                            break;
                        }
                        //取消已完成，移除缓存中的邀请
                        if (statusResponse.CancelStatus == InviteCancelStatus.CancelStatusDone)
                        {
                            // When done, the invite is removed from the cache if present, and the
                            // removed entry, or null when it was not cached, is reported.
                            SharedIdeaPillInviteEntity invite = null;
                            if (_shareInviteCache.ContainsKey(shareInviteId))
                            {
                                _shareInviteCache.TryRemove(shareInviteId, out invite);
                            }
                            if (CancelShareGlobalCallback != null)
                            {
                                CancelShareGlobalCallback(invite);
                            }
                            break;
                        }
                        //重试3次后仍未完成则退出
                        if (retryTimes == 3)
                        {
                            break;
                        }
                        retryTimes++;
                        Thread.Sleep(2000);
                    }
                    if (CancelShareGlobalCallback != null)
                    {
                        CancelShareGlobalCallback(null);
                    }
                });
            }
            else
            {
                if (CancelShareGlobalCallback != null)
                {
                    CancelShareGlobalCallback(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRemark(long inviteeId, string inviteeRemark, long inviterId, string inviterRemark)
        {
            SetRemarkRequest req = new SetRemarkRequest();
            req.InviteeId = inviteeId;
            req.InviteeRemark = inviteeRemark;
            req.InviterId = inviterId;
            req.InviterRemark = inviterRemark;

            //无论成功与否，不进行回调
            ShareInviteProto resp = _cloudInter.SetRemark(req);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetInviteSwitch()
        {
            GetInviteSwitchRequest req = new GetInviteSwitchRequest();

            GetInviteSwitchResponse resp = _cloudInter.GetInviteSwitch(req, SharedErrorCallback);
            //如果请求响应成功了，直接执行回调函数
            if (resp != null && resp.InviteSwitch == InviteSwitch.On)
            {
                if (GetInviteSwitchCallback != null)
                {
                    GetInviteSwitchCallback(true);
                }
            }
            else
            {
                if (GetInviteSwitchCallback != null)
                {
                    GetInviteSwitchCallback(false);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetInviteSwitch(bool switchValue)
        {
            SetInviteSwitchRequest req = new SetInviteSwitchRequest();

            if (switchValue)
            {
                req.InviteSwitch = InviteSwitch.On;
            }
            else
            {
                req.InviteSwitch = InviteSwitch.Off;
            }
            SetInviteSwitchResponse resp = _cloudInter.SetInviteSwitch(req, SharedErrorCallback);
            if (SetInviteSwitchCallback != null)
            {
                // The handler receives the raw response, null when the call failed.
                SetInviteSwitchCallback(resp);
            }
        }
        
        /// <summary>
        /// 邀请信息转换
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SharedIdeaPillInviteEntity ShareInviteProto2Lib(ShareInviteProto c)
        {
            // SelfId is left unset here; each caller assigns it right after.
            SharedIdeaPillInviteEntity entity = new SharedIdeaPillInviteEntity();
            entity.Id = c.Id;
            entity.Inviter = new SharedIdeaPillUserEntity()
            {
                Id = c.Inviter.Id,
                CellPhone = c.Inviter.Cellphone,
                Email = c.Inviter.Email,
                NikeName = c.Inviter.Nickname,
                Avatar = c.Inviter.Avatar
            };
            entity.InviterRemark = c.InviterRemark;
            entity.Invitee = new SharedIdeaPillUserEntity()
            {
                Id = c.Invitee.Id,
                CellPhone = c.Invitee.Cellphone,
                Email = c.Invitee.Email,
                NikeName = c.Invitee.Nickname,
                Avatar = c.Invitee.Avatar
            };
            entity.InviteeRemark = c.InviteeRemark;
            entity.InviteStatus = (SharedIdeaPillInviteStatusEnum)c.InviteStatus;
            // CreatedAt and UpdatedAt are converted only when present, otherwise the entity keeps
            // its defaults.
            if (c.CreatedAt != null)
            {
                entity.CreateAt = c.CreatedAt.ToDateTime();
            }
            if (c.UpdatedAt != null)
            {
                entity.UpdateAt = c.UpdatedAt.ToDateTime();
            }
            return entity;
        }
        /// <summary>
        ///  收藏灵感协议对象转换为数据实体类
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdeaPillEntity PillProtoConvert2Lib(PillProto c)
        {
            // _id is left for AddOrUpdatePill to fill from the database.
            IdeaPillEntity localPill = new IdeaPillEntity();
            localPill.syncId = c.Id;
            localPill.text = c.Body;
            localPill.color = CloudCoding.enumColorToInt(c.Color);
            // is_done is set only to 1, when the nullable flag is true; false or missing leaves
            // the entity's default.
            if (c.IsDone != null)
            {
                if (c.IsDone == true)
                {
                    localPill.is_done = 1;
                }
            }
            localPill.time_stamp = (c.CreatedAt == null ? 0 : c.CreatedAt.Seconds);

            localPill.modified = (c.TextModifiedDate == null ? 0 : c.TextModifiedDate.Seconds);
            
            localPill.delete_status = CloudCoding.enumDelStatusToInt(c.DeleteStatus);

            localPill.used_time = (c.DueDate == null ? 0 : c.DueDate.Seconds);
            // Due dates above this threshold are divided by 1000, so 1600000000000 becomes
            // 1600000000; smaller values stay as sent.
            if (localPill.used_time > 946684800000)
            {
                localPill.used_time = localPill.used_time / 1000;
            }
            // Without a due date the reminder is forced to 0 even when RemindDate is set.
            if (localPill.used_time == 0)
            {
                localPill.remind_time = 0;
            }
            else
            {
                localPill.remind_time = (c.RemindDate == null ? 0 : c.RemindDate.Seconds);
            }
            localPill.remove_time = (c.RemovedDate == null ? 0 : c.RemovedDate.Seconds);
            localPill.done_time = (c.UsedDate == null ? 0 : c.UsedDate.Seconds);
           
            if (c.ConflictId != null && c.ConflictId > 0)
            {
                localPill.conflictId = c.ConflictId;
            }
            // text_md5 is computed only when there is text.
            if (localPill.text != null)
            {
                string md5 = Infrastructure.EncryptUtils.Md5Util.GetStringMd5(localPill.text);
                localPill.text_md5 = md5;
            }
            localPill.shared_status = ((int)c.ShareStatus);
            // Every pulled note is marked as shared from others, and user_id holds the owner's
            // numeric id as text.
            localPill.is_share_from_others = 1;
            localPill.user_id = c.UserId.ToString();

            return localPill;
        }

        /// <summary>
        /// 数据实体类转换为灵感协议对象
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PillProto Lib2PillProto(IdeaPillEntity c)
        {
            PillProto proto = new PillProto();
            // long.Parse requires user_id to be numeric.
            proto.UserId = long.Parse(c.user_id);
            proto.Id = c.syncId;
            proto.Body = c.text;
            proto.Color = CloudCoding.enumColorFromInt(c.color);
            proto.IsDone = c.is_done == 1;
            proto.CreatedAt = new Google.Protobuf.WellKnownTypes.Timestamp
            {
                Seconds = c.time_stamp
            };
            proto.TextModifiedDate = new Google.Protobuf.WellKnownTypes.Timestamp
            {
                Seconds = c.modified
            };
            proto.DeleteStatus = CloudCoding.enumDelStatusFromInt(c.delete_status);
            // UpdatedAt reuses the text modified time.
            proto.UpdatedAt = new Google.Protobuf.WellKnownTypes.Timestamp { Seconds = c.modified };
            // Zero or negative times are sent as a timestamp of 0 seconds rather than left unset.
            if (c.used_time > 0)
            {
                proto.DueDate = new Google.Protobuf.WellKnownTypes.Timestamp { Seconds = c.used_time };
            }
            else
            {
                proto.DueDate = new Google.Protobuf.WellKnownTypes.Timestamp { Seconds = 0 };
            }
            if (c.remind_time > 0)
            {
                proto.RemindDate = new Google.Protobuf.WellKnownTypes.Timestamp { Seconds = c.remind_time };
            }
            else
            {
                proto.RemindDate = new Google.Protobuf.WellKnownTypes.Timestamp { Seconds = 0 };
            }
            if (c.remove_time > 0)
            {
                proto.RemovedDate = new Google.Protobuf.WellKnownTypes.Timestamp { Seconds = c.remove_time };
            }
            else
            {
                proto.RemovedDate = new Google.Protobuf.WellKnownTypes.Timestamp { Seconds = 0 };
            }
            if (c.done_time > 0)
            {
                proto.UsedDate = new Google.Protobuf.WellKnownTypes.Timestamp { Seconds = c.done_time };
            }
            else
            {
                proto.UsedDate = new Google.Protobuf.WellKnownTypes.Timestamp { Seconds = 0 };
            }
            if (c.conflictId != null && c.conflictId > 0)
            {
                proto.ConflictId = c.conflictId;
            }
            // shared_status is copied only when it lies in 0..3; null or out-of-range values leave
            // the proto's default.
            if (c.shared_status != null && c.shared_status >= 0 && c.shared_status <= 3)
            {
                proto.ShareStatus = (ShareStatus)c.shared_status;
            }
            return proto;
        }
        /// <summary>
        /// 缓存更新邀请状态信息
        /// </summary>
        /// <param name="c">邀请实体对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CacheInivte(SharedIdeaPillInviteEntity c)
        {
            // For a cached id only the status is refreshed; other fields of the cached entry, such
            // as remarks, are kept.
            if (!_shareInviteCache.ContainsKey(c.Id))
            {
                _shareInviteCache.TryAdd(c.Id, c);
            }
            else
            {
                _shareInviteCache[c.Id].InviteStatus = c.InviteStatus;
            }
        }
        /// <summary>
        /// 将协议灵感保存到本地数据库，并返回更新结果
        /// </summary>
        /// <param name="c">待保存的灵感对象</param>
        /// <param name="o">未使用</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private UpdateResult AddOrUpdatePill(IdeaPillEntity c, Dictionary<int, int> o)
        {
            int sqlite_id = 0;
            // Matches by server id. Example: an unknown note with delete_status 0 is inserted with
            // position -1 and returns Added; an unknown note with delete_status 2 returns Unknown.
            IdeaPillEntity local_pill = IdeaPillDB.Ins.GetPillBySyncId(c.syncId);
            if (local_pill == null)
            {
                if (c.delete_status == 2)
                {
                    return UpdateResult.UpdateResultUnknown;
                }

                c.position = -1;
                long result = IdeaPillDB.Ins.AddIdeaPill(c, ref sqlite_id);
                // Only a result of 0 or more counts as inserted.
                if (result >= 0)
                {
                    c._id = sqlite_id;

                    return UpdateResult.UpdateResultAdded;
                }
            }
            // A permanent delete (2) removes the local row physically and reports Removed with the
            // local id.
            if (c.delete_status == 2)
            {
                bool ret = IdeaPillDB.Ins.RemoveIdeaPills(new List<int> { local_pill._id }, RemoveReason.PHYSICAL_DELETE);
                if (ret)
                {
                    c._id = local_pill._id;
                    return UpdateResult.UpdateResultRemoved;
                }
            }
            if (c.delete_status == 1)//put it in garbage box, not remove from db
            {
                // Built with only the trash flag, removal time and meta_need_sync 0; the incoming
                // text and other fields are not placed on it.
                IdeaPillEntity pillUpdate = new IdeaPillEntity(true);
                pillUpdate._id = local_pill._id;
                pillUpdate.delete_status = 1;
                pillUpdate.meta_need_sync = 0;
                pillUpdate.remove_time = c.remove_time;

                var ret = IdeaPillDB.Ins.UpdateIdeaPill(pillUpdate);
                if (ret)
                {
                    c._id = local_pill._id;
                    return UpdateResult.UpdateResultRemoved;
                }
            }
            else//update the local pill
            {
                // The full incoming note is written under the local _id.
                c._id = local_pill._id;
                c.position = -1;
                bool ret = IdeaPillDB.Ins.UpdateIdeaPill(c);
                if (ret)
                {
                    // After the write, fields the incoming note holds as -1 are filled from the
                    // local copy so the callback payload is complete; delete and done states bring
                    // their times with them.
                    if (c.color == -1)
                    {
                        c.color = local_pill.color;
                    }

                    if (c.delete_status == -1)
                    {
                        c.delete_status = local_pill.delete_status;
                        c.remove_time = local_pill.remove_time;
                    }

                    if (c.remind_time == -1)
                    {
                        c.remind_time = local_pill.remind_time;
                    }
                    if (c.used_time == -1)
                    {
                        c.used_time = local_pill.used_time;
                    }

                    if (c.is_done == -1)
                    {
                        c.is_done = local_pill.is_done;
                        c.done_time = local_pill.done_time;
                    }

                    //如果更新的灵感带attachment，就不在此update
                    {
                        // When the incoming note carries no attachments, the stored ones are
                        // loaded so the payload lists them.
                        if (c.attachments == null)
                        {
                            IdeaPillEntity tmpPill = IdeaPillDB.Ins.GetIdealPillById(c._id);
                            c.attachments = tmpPill.attachments;
                        }
                    }
                    return UpdateResult.UpdateResultUpdated;
                }
                else
                {
                    // A failed local write is returned as NotChange. The pull then fetches the
                    // note's attachments and reports it as updated.
                    return UpdateResult.UpdateResultNotChange;
                }
            }

            // A failed physical delete or trash update ends here, so the note goes into no list in
            // GetSharedPills.
            return UpdateResult.UpdateResultUnknown;
        }
        /// <summary>
        /// 获取默认共享灵感关系，即已接受邀请的好友
        /// </summary>
        /// <returns>得到灵感好友账户信息，电话，用户昵称，邮箱</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SharedIdeaPillUserEntity GetDefaultShareRelationShip()
        {
            SharedIdeaPillUserEntity friend = null;
            //遍历字典查找已接受邀请的共享好友
            foreach (var item in _shareInviteCache)
            {
                if (item.Value.InviteStatus == SharedIdeaPillInviteStatusEnum.INVITE_ACCEPT)
                {
                    if (_selfUid.Equals(item.Value.Inviter.Id.ToString()))
                    {
                        friend = item.Value.Invitee;
                    }
                    else
                    {
                        friend = item.Value.Inviter;
                    }
                    break;
                }
            }
            return friend;
        }
        /// <summary>
        /// 获取共享好友的显示名称
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDisplayRemark()
        {
            //查找双方已经建立共享好友关系的邀请
            var acceptedInvites = _shareInviteCache.Where(c => c.Value.RelationShipDisplay == Application.Current.Resources["IdeaPillsShareInviteStatus_Accept"] as string).ToList();
            // Accepted invites are chosen by comparing RelationShipDisplay with the WPF resource
            // IdeaPillsShareInviteStatus_Accept, so this needs Application.Current and its
            // resources; none found gives an empty name.
            if (acceptedInvites.Count == 0)
            {
                return string.Empty;
            }
            SharedIdeaPillInviteEntity acceptedInvite = acceptedInvites.FirstOrDefault().Value;
            // The first match decides. As inviter the order is InviterRemark, invitee nickname,
            // invitee phone; as invitee it is InviteeRemark, inviter nickname, inviter phone.
            // Example: this user invited a friend with no remark and nickname "A", so "A" is
            // returned.
            if (acceptedInvite.SelfId == acceptedInvite.Inviter.Id.ToString())
            {
                if (!string.IsNullOrEmpty(acceptedInvite.InviterRemark))
                {
                    return acceptedInvite.InviterRemark;
                }
                if (!string.IsNullOrEmpty(acceptedInvite.Invitee.NikeName))
                {
                    return acceptedInvite.Invitee.NikeName;
                }
                if (!string.IsNullOrEmpty(acceptedInvite.Invitee.CellPhone))
                {
                    return acceptedInvite.Invitee.CellPhone;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(acceptedInvite.InviteeRemark))
                {
                    return acceptedInvite.InviteeRemark;
                }
                if (!string.IsNullOrEmpty(acceptedInvite.Inviter.NikeName))
                {
                    return acceptedInvite.Inviter.NikeName;
                }
                if (!string.IsNullOrEmpty(acceptedInvite.Inviter.CellPhone))
                {
                    return acceptedInvite.Inviter.CellPhone;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 注销时清理共享灵感并重置同步版本
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleLogout()
        {
            // Read before the delete so the removed callback can report the notes that were
            // dropped.
            var ideaPills = IdeaPillDB.Ins.GetShareFromOthersIdeaPills();
            if (IdeaPillDB.Ins.DeleteShareFromOthersIdeaPills(0))
            {
                if (GetSharedPillsRemovedCallback != null)
                {
                    GetSharedPillsRemovedCallback(ideaPills);
                }
            }

            // Own shared notes are read first; once the database sets them to shared status 1, the
            // in-memory copies are patched to match and reported.
            var sharedIdeaPill = IdeaPillDB.Ins.GetShareFromMeIdeaPills();
            if (IdeaPillDB.Ins.UpdateSharedIdeaPillsStatus(1))
            {
                foreach (var item in sharedIdeaPill)
                {
                    item.shared_status = 1;
                }
                if (GetSharedPillsUpdatedCallback != null)
                {
                    GetSharedPillsUpdatedCallback(sharedIdeaPill);
                }
            }

            // The share version and the main sync versions are reset to 0 with LastLoginUserId
            // "default", and UpdateAllToNeedSync then marks local data to be synced again.
            _commHttp.UpdateShareClientShareVersion(0);
            IdeaPillDB.Ins.SaveCurrentSyncVersion(new SyncVersion
            {
                PillVersion = 0,
                AttachmentVersion = 0,
                SortVersion = 0,
                LastLoginUserId = "default"
            }, true);
            //标记同步
            IdeaPillDB.Ins.UpdateAllToNeedSync();
        }
        /// <summary>
        /// 获取当前与好友的邀请状态
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SharedIdeaPillInviteStatusEnum GetInviteStatus()
        {
            // Two passes give priority: any accepted invite wins over any in-progress one, and an
            // empty cache or only other statuses give INVITE_CANCEL.
            foreach (var item in _shareInviteCache)
            {
                if (item.Value.InviteStatus == SharedIdeaPillInviteStatusEnum.INVITE_ACCEPT)
                {
                    return SharedIdeaPillInviteStatusEnum.INVITE_ACCEPT;
                }
            }
            foreach (var item in _shareInviteCache)
            {
                if (item.Value.InviteStatus == SharedIdeaPillInviteStatusEnum.INVITE_Operating)
                {
                    return SharedIdeaPillInviteStatusEnum.INVITE_Operating;
                }
            }
            return SharedIdeaPillInviteStatusEnum.INVITE_CANCEL;
        }
        /// <summary>
        /// 获取邀请我且待确认的用户列表
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<SharedIdeaPillUserEntity> GetInviteMeUserList()
        {
            List<SharedIdeaPillUserEntity> inviteMeUserList = new List<SharedIdeaPillUserEntity>();
            SharedIdeaPillUserEntity user = null;
            // Only in-progress invites sent by another user are listed; invites this user sent are
            // left out.
            foreach (var item in _shareInviteCache)
            {
                if (item.Value.InviteStatus == SharedIdeaPillInviteStatusEnum.INVITE_Operating)
                {
                    if (_selfUid.Equals(item.Value.Inviter.Id.ToString()))
                    {
                        user = item.Value.Invitee;
                    }
                    else
                    {
                        user = item.Value.Inviter;
                        inviteMeUserList.Add(user);
                    }
                }
            }
            return inviteMeUserList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFriendId()
        {
            // Empty when there is no accepted friend, else the friend's numeric id as text.
            string friendId = "";
            SharedIdeaPillUserEntity user = GetDefaultShareRelationShip();
            if (user != null) //灵感共享
            {
                friendId = user.Id.ToString();
            }

            return friendId;
        }
        /// <summary>
        /// 是否有待分享的灵感
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasPendingSharePills()
        {
            // True only for a positive count from the database.
            if (IdeaPillDB.Ins.GetTotalPendingSharePillsCount() > 0)
            { return true; }
            return false;
        }
    }
}
