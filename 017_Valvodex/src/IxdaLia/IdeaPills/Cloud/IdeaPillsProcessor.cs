/*
 * Synchronizes pills between the local database and the server over gRPC. GetAndMarshalIdeaPills
 * drives one round: pull, pull again if the server's stats version is ahead, push pending local
 * pills, share, then pull once more. pullUpdate pages through server changes from the stored
 * PillVersion, merges each pill through updatePill and reports added, removed, updated and
 * repositioned pills to the controller's callback. pushCreate sends pending pills in batches of up
 * to 50, first getting sync ids for new ones through IdeaPillsMetaProcessor. Progress lives in
 * m_controller.SyncVersion.PillVersion, which each pulled pill and each acknowledged pushed pill
 * advances.
 */
using IxdaLia.DataContract.CommonUtils;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.DB;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.EncryptUtils;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Valvodex.Cloud.Ideapills;
using System;
using System.Collections.Generic;

namespace IxdaLia.IdeaPills.Cloud
{
    class IdeaPillsProcessor
    {
        /// <summary>
        /// Reset to false at the start of each push, then set true when ids are assigned to pills
        /// before a push or when a pull creates a conflict copy; being static, it is shared by
        /// every instance.
        /// </summary>
        public static bool isConflictedPillsCreated;

        private IdeaPillSyncController m_controller;

        /// <summary>
        /// 从服务端请求id后都会向SyncController报告
        /// </summary>
        /// <param name="c"></param>
        public IdeaPillsProcessor(IdeaPillSyncController c)
        {
            this.m_controller = c;
        }
        public void GetAndMarshalIdeaPills()
        {
            //共享已存在的灵感（已经共享到服务器）
            IdeaPillsShareModel.Ins.GetSharedPills();

            PillService.PillServiceClient grpc_client = new PillService.PillServiceClient(m_controller.SyncChannel);
            pullUpdate(grpc_client);

            IdeaPillsTask service = new IdeaPillsTask(m_controller);
            // The stats call gives the server's current pill version; a second pull runs only when
            // that version is ahead of what the first pull reached.
            GetStatsResponse rep = service.GetStatsAsync();
            if (rep.PillVersion > m_controller.SyncVersion.PillVersion)
            {
                pullUpdate(grpc_client);
                // If the server is still ahead after the second pull, the stored version jumps
                // straight to the server's figure.
                if (rep.PillVersion > m_controller.SyncVersion.PillVersion)
                {
                    m_controller.SyncVersion.PillVersion = rep.PillVersion;
                }
            }

            pushCreate(grpc_client);
            IdeaPillsShareModel.Ins.ShareIdeaPills();
            // This last pull starts from the version left by the push, so it fetches what the push
            // and the sharing step changed on the server after that point.
            pullUpdate(grpc_client);
        }

        /// <summary>
        /// 从服务端拉灵感更新，直至更新完成
        /// </summary> 
        private void pullUpdate(PillService.PillServiceClient c)
        {
            // The three lists are cleared at the top of each loop, so each callback receives only
            // the pills of the current page.
            bool isDone = false;
            List<IdeaPillEntity> added = new List<IdeaPillEntity>();
            List<IdeaPillEntity> removed = new List<IdeaPillEntity>();
            List<IdeaPillEntity> updated = new List<IdeaPillEntity>();
            
            while (!isDone)
            {
                added.Clear();
                removed.Clear();
                updated.Clear();

                GetPillsRequest req = new GetPillsRequest();
                // Each page starts from the version left by the previous one, because the loop
                // below advances PillVersion pill by pill.
                req.StartVersion = m_controller.SyncVersion.PillVersion;

                AsyncUnaryCall<GetPillsResponse> res = c.getPillsAsync(req, m_controller.Metadata);
                GetPillsResponse rep = res.GetAwaiter().GetResult();
                if (res.ResponseHeadersAsync != null)
                {
                    m_controller.Log_XRequestId(CRes.SC_0694, res.ResponseHeadersAsync.Result);
                }

                // An empty or null reply ends the pull even when the previous page had IsDone
                // false.
                if (rep == null || rep.Pills.Count == 0)
                {
                    return;
                }

                isDone = rep.IsDone;

                // Collects the position maps of all pills in the page; when two pills report the
                // same local id, the first position wins.
                Dictionary<int, int> conflicts = new Dictionary<int, int>();
                foreach (var pill in rep.Pills)
                {
                    IdeaPillEntity p = PillProtoToPillEntity(pill);
                    Dictionary<int, int> pillConflicts = new Dictionary<int, int>();
                    switch (updatePill(p, pillConflicts))
                    {
                        case UpdateResult.UpdateResultAdded:
                            added.Add(p);
                            break;
                        case UpdateResult.UpdateResultRemoved:
                            removed.Add(p);
                            break;
                        case UpdateResult.UpdateResultUpdated:
                            updated.Add(p);
                            break;
                        default:
                            break;
                    }

                    if (pillConflicts.Count > 0)
                    {
                        foreach (var item in pillConflicts)
                        {
                            if (!conflicts.ContainsKey(item.Key))
                            {
                                conflicts.Add(item.Key, item.Value);
                            }
                        }
                    }
                    // The version advances after every pill, including pills updatePill left
                    // unchanged, so the next request starts past this page.
                    m_controller.SyncVersion.PillVersion = pill.Version;
                }

                // A failing callback is logged and then set to null, so later pages and later
                // rounds skip all notifications while pulling and merging carry on.
                try
                {
                    if (added.Count > 0)
                    {
                        m_controller.WCFCallback?.OnIdeaPillAdded(added);
                    }

                    if (removed.Count > 0)
                    {
                        m_controller.WCFCallback?.OnIdeaPillRemoved(removed);
                    }

                    if (updated.Count > 0)
                    {
                        m_controller.WCFCallback?.OnIdeaPillUpdated(updated);
                    }

                    if (conflicts.Count > 0)
                    {
                        m_controller.WCFCallback?.OnIdeaPillPositionChanged(conflicts);
                    }

                    m_controller.WCFCallback?.OnIdeaPillCountInfo();
                }
                catch (Exception e)
                {
                    Log.Message(CRes.SC_0695 + e.ToString());
                    m_controller.WCFCallback = null;
                }
            }
        }

        /// <summary>
        /// 向服务端推灵感更新
        /// </summary>
        private void pushCreate(PillService.PillServiceClient c)
        {
            isConflictedPillsCreated = false;

            // Only pills the database reports as needing sync are pushed; with none, the push ends
            // before any id request or network call.
            List<IdeaPillEntity> list = IdeaPillDB.Ins.GetNeedSyncIdeaPills();
            if (list == null || list.Count == 0)
            {
                return;
            }

            Log.Message("@dev ideaPills need sync pills " + list.Count);

            List<IdeaPillEntity> requestList = new List<IdeaPillEntity>();

            // Pills go out in requests of up to 50, the most nextIds will hand out at once; 120
            // pending pills are sent as 50, 50 and 20.
            for (int i = 0; i < list.Count; i++)
            {
                requestList.Add(list[i]);

                if (requestList.Count == 50 || i == list.Count - 1)
                {
                    // If ids cannot be obtained the whole push stops, so this batch and every
                    // later one keep their pending flags for a later round.
                    if (!tryObtainPillsId(requestList))
                    {
                        Log.Message(CRes.SC_0700);
                        return;
                    }

                    UpdatePillsRequest request = new UpdatePillsRequest();
                    foreach (var p in requestList)
                    {
                        PillProto pill = PillEntityToPillProto(p);
                        request.Pills.Add(pill);
                    }
                    // ClientVersion carries the version already raised by items acknowledged in
                    // earlier batches of the same push.
                    request.ClientVersion = m_controller.SyncVersion.PillVersion;

                    AsyncUnaryCall<UpdatePillsResponse> res = c.updatePillsAsync(request, m_controller.Metadata);
                    UpdatePillsResponse rep = res.GetAwaiter().GetResult();
                    if (res.ResponseHeadersAsync != null)
                    {
                        m_controller.Log_XRequestId(CRes.SC_0702, res.ResponseHeadersAsync.Result);
                    }

                    foreach (var item in rep.Items)
                    {
                        // Reply items are matched to the batch by sync id; an item with no match
                        // changes nothing, not even the version.
                        var pill = requestList.Find(p => p.syncId == item.Id);
                        if (pill != null)
                        {
                            // An acknowledged pill with delete_status 2 is removed from the
                            // database for good; any other pill only has its sync flags cleared
                            // and the md5 of the sent text stored, which updatePill later compares
                            // with incoming text.
                            if (pill.delete_status == 2L)
                            {
                                IdeaPillDB.Ins.RemoveIdeaPills(new List<int>() { pill._id }, RemoveReason.PHYSICAL_DELETE);
                            }
                            else
                            {
                                string textMd5 = Md5Util.GetStringMd5(pill.text);
                                // Only these fields are set on the entity handed to
                                // UpdateIdeaPill.
                                IdeaPillEntity ideaPillEntity = new IdeaPillEntity(true)
                                {
                                    _id = pill._id,
                                    syncId = pill.syncId,
                                    need_sync = 0L,
                                    meta_need_sync = 0L,
                                    text_md5 = textMd5
                                };

                                IdeaPillDB.Ins.UpdateIdeaPill(ideaPillEntity);
                            }
                            m_controller.SyncVersion.PillVersion = item.Version;
                        }
                    }
                    requestList.Clear();
                }
            }
        }

        /// <summary>
        /// 将pill更新到本地数据库
        /// </summary>
        /// <param name="c"></param>
        private UpdateResult updatePill(IdeaPillEntity c, Dictionary<int, int> o)
        {
            //搬运操作 灵感
            if (m_controller.IsUserChanged)
            {
                // After a user change, a local pill with the same text and creation time is taken
                // as the server pill: it adopts the server sync id and share status and is
                // reported as updated instead of being added again.
                IdeaPillEntity oldP = IdeaPillDB.Ins.GetPillByTextAndCreateTime(c.text, c.time_stamp);

                if (oldP != null)
                {
                    IdeaPillEntity update_p = new IdeaPillEntity(true)
                    { _id = oldP._id, syncId = c.syncId, shared_status = c.shared_status, meta_need_sync = 0L };

                    Log.Message(CRes.SC_0703);
                    IdeaPillDB.Ins.UpdateIdeaPill(update_p);
                    c._id = oldP._id;
                    return UpdateResult.UpdateResultUpdated;
                }
            }

            int localPillId = 0;
            // From here on the local pill is found by sync id; delete_status 2 is handled as
            // physical deletion and 1 as a move to the bin.
            IdeaPillEntity localPill = IdeaPillDB.Ins.GetPillBySyncId(c.syncId);

            if (localPill == null)
            {
                // A server pill that is already deleted and unknown locally is ignored instead of
                // being inserted.
                if (c.delete_status == 2L)
                {
                    return UpdateResult.UpdateResultNotChange;
                }

                c.position = -1; //添加灵感，position为-1，表示在末尾
                if (IdeaPillDB.Ins.AddIdeaPill(c, ref localPillId) >= 0)
                {
                    c._id = localPillId;
                    return UpdateResult.UpdateResultAdded;
                }
            }

            if (c.delete_status == 2L)
            {
                // For a known pill, physical deletion removes the local row and copies the local
                // id and share status into c, so the removed callback reports the local pill.
                if (IdeaPillDB.Ins.RemoveIdeaPills(new List<int>() { localPill._id }, RemoveReason.PHYSICAL_DELETE))
                {
                    c._id = localPill._id;
                    c.shared_status = localPill.shared_status;
                    return UpdateResult.UpdateResultRemoved;
                }
            }
            else if (c.delete_status == 1L)
            {
                //针对需要同步的pill，校验最新文本内容是否是“该版本”对应的文本
                //如果移到回收站，则移回收站的数据可能与双排反馈的最近文本不一致
                if (localPill.need_sync == 1L && Md5Util.GetStringMd5(c.text) != (localPill.text_md5))
                {
                    return UpdateResult.UpdateResultNotChange;
                }

                // The bin move writes only the delete status and remove time and clears
                // meta_need_sync; if the write fails, the pill falls through to the checks below.
                IdeaPillEntity takePillToBin = new IdeaPillEntity(true) { _id = localPill._id, delete_status = 1L, meta_need_sync = 0L, remove_time = c.remove_time };

                if (IdeaPillDB.Ins.UpdateIdeaPill(takePillToBin))
                {
                    c._id = localPill._id;
                    return UpdateResult.UpdateResultRemoved;
                }
            }

            //如果需要同步(editing or created)且本地的文本与最后一次修改的文本不匹配 就记下该灵感
            if (localPill.need_sync == 1L && Md5Util.GetStringMd5(c.text) != (localPill.text_md5))
            {
                // The local pill has pending edits whose text differs from the server copy. The
                // server copy is inserted right after it, at local position + 1, after later
                // positions are shifted: a local pill at 4 puts the server copy at 5, with
                // conflictId pointing at the local pill's sync id.
                Log.Message(CRes.SC_0706);
                long curpos = localPill.position + 1;
                IdeaPillDB.Ins.IncreasePosition(curpos);

                c.position = curpos;
                c.conflictId = localPill.syncId; //冲突记录        

                if (IdeaPillDB.Ins.AddIdeaPill(c, ref localPillId) >= 0)
                {
                    c._id = localPillId;

                    // The local pill loses its sync id and is flagged for position sync, so a
                    // later push gives it a new id through tryObtainPillsId and it reaches the
                    // server as a separate pill.
                    localPill.syncId = 0;
                    localPill.pos_need_sync = 1L;
                    IdeaPillDB.Ins.UpdateIdeaPill(localPill);

                    // Pills from GetUpperPositions are added to o as local id to position;
                    // pullUpdate passes these to OnIdeaPillPositionChanged.
                    var upPillIdPosList = IdeaPillDB.Ins.GetUpperPositions(curpos - 1);
                    if (upPillIdPosList != null)
                    {
                        foreach (var item in upPillIdPosList)
                        {
                            o.Add(item._id, (int)item.position);
                        }
                    }

                    //拷贝图片附件
                    IdeaPillDB.Ins.CopyAttachmentForConflict(c._id, localPill._id);

                    Log.Message(CRes.SC_0710);
                    isConflictedPillsCreated = true;
                    return UpdateResult.UpdateResultAdded;
                }
            }
            else
            {
                // Without a text conflict, the server copy is written over the local row.
                c._id = localPill._id;

                //服务端状态之间的冲突，需做屏蔽操作
                if (PillUtils.IsPillsStateChanged(localPill.meta_need_sync, IdeaPillsEnums.PillsColorModified))
                {
                    // Each field group flagged in the local meta_need_sync is set to -1 in c,
                    // together with c.meta_need_sync, marking local changes not yet sent; after a
                    // successful write these markers are swapped back for the local values below.
                    c.color = -1L;
                    c.meta_need_sync = -1L;
                }
                if (PillUtils.IsPillsStateChanged(localPill.meta_need_sync, IdeaPillsEnums.PillsDeleteStatusModified))
                {
                    c.delete_status = -1L;
                    c.remove_time = -1;
                    c.meta_need_sync = -1L;
                }
                if (PillUtils.IsPillsStateChanged(localPill.meta_need_sync, IdeaPillsEnums.PillsRemindTimeModified))
                {
                    c.remind_time = -1;
                    c.meta_need_sync = -1L;
                }
                if (PillUtils.IsPillsStateChanged(localPill.meta_need_sync, IdeaPillsEnums.PillsPlanTimeModified))
                {
                    c.used_time = -1;
                    c.meta_need_sync = -1L;
                }
                if (PillUtils.IsPillsStateChanged(localPill.meta_need_sync, IdeaPillsEnums.PillsFinishedState))
                {
                    c.is_done = -1;
                    c.done_time = -1;
                    c.meta_need_sync = -1L;
                }

                c.position = -1; //编辑灵感，position为-1，position完全按照服务端返回的列表顺序存储
                if (IdeaPillDB.Ins.UpdateIdeaPill(c))
                {
                    // Restoring the local values means the callbacks receive real values instead
                    // of -1 markers.
                    if (c.color == -1L) { c.color = localPill.color; }


                    if (c.delete_status == -1L)
                    {
                        c.delete_status = localPill.delete_status;
                        c.remove_time = localPill.remove_time;
                    }
                    if (c.remind_time == -1L)
                    {
                        c.remind_time = localPill.remind_time;
                    }
                    if (c.used_time == -1L)
                    {
                        c.used_time = localPill.used_time;
                    }
                    if (c.is_done == -1L)
                    {
                        c.is_done = localPill.is_done;
                        c.done_time = localPill.done_time;
                    }

                    //如果灵感中没有 attachment，认为灵感内容与本地一致，同步时不修改
                    if (c.attachments == null)
                    {
                        // A pill that arrives with no attachments list takes the stored row's
                        // attachments, so the callback does not report it as having none.
                        IdeaPillEntity localp = IdeaPillDB.Ins.GetIdealPillById(c._id);
                        c.attachments = localp.attachments;
                    }

                    if (localPill.shared_status == 2 &&
                        c.shared_status == 1)
                    {
                        //共享状态发送改变,之前的这些人的共享会被清除
                        c.share_pending_participants = "NULL";
                    }

                    return UpdateResult.UpdateResultUpdated;
                }
            }

            return UpdateResult.UpdateResultNotChange;
        }

        /// <summary>
        /// 尝试给需要同步的pill本地赋一个新的id
        /// </summary>
        bool tryObtainPillsId(List<IdeaPillEntity> pills)
        {
            // Only pills whose sync id is 0 get one; ids are assigned in list order and written
            // into the entities in place, so the batch built next in pushCreate carries them.
            List<IdeaPillEntity> needsId = new List<IdeaPillEntity>();
            foreach (var p in pills)
            {
                if (p.syncId == 0)
                {
                    needsId.Add(p);
                }
            }

            if (needsId.Count > 0)
            {
                IdeaPillsMetaProcessor meta_processor = new IdeaPillsMetaProcessor(m_controller);
                List<long> ids = meta_processor.nextIds(needsId.Count);
                // Without a full set of ids nothing is assigned, and pushCreate stops the push.
                if (ids == null) { return false; }
                for (int i = 0; i < needsId.Count; ++i)
                {
                    needsId[i].syncId = ids[i];
                }

                isConflictedPillsCreated = true;
            }

            return true;
        }


        private IdeaPillEntity PillProtoToPillEntity(PillProto v)
        {
            // Server timestamps become seconds, and a missing one becomes 0.
            IdeaPillEntity e = new IdeaPillEntity();
            e.syncId = v.Id;
            e.text = v.Body;
            e.color = (long)(v.Color);
            // is_done is set only for done pills; otherwise it keeps the new entity's default.
            if (v.IsDone == true)
            {
                e.is_done = 1L;
            }
            e.time_stamp = v.CreatedAt == null ? 0L : v.CreatedAt.Seconds;
            e.modified = v.TextModifiedDate == null ? 0L : v.TextModifiedDate.Seconds;
            e.delete_status = (long)(v.DeleteStatus);

            e.used_time = v.DueDate == null ? 0L : v.DueDate.Seconds;
            // Due dates above this threshold are read as milliseconds and divided by 1000:
            // 1,700,000,000,000 becomes 1,700,000,000, while a value already in seconds is
            // unchanged.
            if (e.used_time > 946684800000)//2000年之后的时间戳
            {
                //服务端返回的上次时间是毫秒级别，这里进行处理
                e.used_time = e.used_time / 1000;
            }

            if (e.used_time == 0)//不具备提醒时间
            {
                e.remind_time = 0;//不具备提醒时间的完成/未完成灵感中，提醒时间全部为0
            }
            else
            {
                // Only pills with a due date keep the server's remind time.
                e.remind_time = v.RemindDate == null ? 0L : v.RemindDate.Seconds;
            }
            e.remove_time = v.RemovedDate == null ? 0L : v.RemovedDate.Seconds;
            e.done_time = v.UsedDate == null ? 0L : v.UsedDate.Seconds;
            if (v.ConflictId != null && v.ConflictId > 0)
                e.conflictId = v.ConflictId;

            if (e.text != null)
            {
                // text_md5 stays unset when the body is null.
                string textMd5 = Md5Util.GetStringMd5(e.text);
                e.text_md5 = textMd5;
            }

            e.shared_status = (int)v.ShareStatus;

            return e;
        }

        private PillProto PillEntityToPillProto(IdeaPillEntity e)
        {
            PillProto v = new PillProto();
            // CurrentUid must hold a number, since long.Parse throws on anything else.
            v.UserId = long.Parse(m_controller.CurrentUid);
            v.Id = e.syncId;
            v.Body = e.text;
            v.Color = (Color)e.color;
            v.IsDone = e.is_done == 1;
            v.CreatedAt = new Timestamp() { Seconds = e.time_stamp };
            v.TextModifiedDate = new Timestamp() { Seconds = e.modified };
            v.DeleteStatus = (DeleteStatus)e.delete_status;
            // UpdatedAt reuses the text modification time, as the entity holds no separate update
            // time.
            v.UpdatedAt = new Timestamp() { Seconds = e.modified };
            // Times of zero or below are sent as a zero timestamp instead of being left unset.
            if (e.used_time > 0)
                v.DueDate = new Timestamp() { Seconds = e.used_time };
            else
                v.DueDate = new Timestamp() { Seconds = 0 };

            if (e.remind_time > 0)
                v.RemindDate = new Timestamp() { Seconds = e.remind_time };
            else
                v.RemindDate = new Timestamp() { Seconds = 0 };
            if (e.remove_time > 0)
                v.RemovedDate = new Timestamp() { Seconds = e.remove_time };
            else
                v.RemovedDate = new Timestamp() { Seconds = 0 };

            if (e.done_time > 0)
                v.UsedDate = new Timestamp() { Seconds = e.done_time };
            else
                v.UsedDate = new Timestamp() { Seconds = 0 };
            if (e.conflictId != null && e.conflictId > 0)
            {
                v.ConflictId = e.conflictId;
            }

            // Share status is copied only for values 0 to 3; anything else leaves the proto's
            // default.
            if (e.shared_status != null && e.shared_status >= 0 && e.shared_status <= 3)
            {
                v.ShareStatus = ((Valvodex.Cloud.Ideapills.ShareStatus)e.shared_status);
            };

            return v;
        }
    }
}
