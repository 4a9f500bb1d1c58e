/*
 * Holds the single IdeaPillDB instance and the write operations on pills and attachments: inserts,
 * soft and hard removal, status edits, partial updates and reordering. Every public method here is
 * Synchronized, so they run one at a time on that instance. A larger position means higher in the
 * list. Adding and moving try to keep positions distinct and flag moved pills with pos_need_sync.
 * Edits set need_sync, pos_need_sync or meta_need_sync bits so sync can pick them up. Removal
 * deletes rows that were never synced and only marks synced ones.
 */
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace IxdaLia.IdeaPills.DB
{
    public partial class IdeaPillDB
    {
        /// <summary>
        /// The constructor is private, so every caller goes through Ins, which is also the object
        /// the Synchronized methods lock on.
        /// </summary>
        private IdeaPillDB() { }
        private static IdeaPillDB _ins = new IdeaPillDB();
        public static IdeaPillDB Ins { get { return _ins; } }

        /// <summary>
        /// Inserts the caller's entity and returns the position it was stored at, or -1 on failure.
        /// entityId receives the database-generated _id once SaveChanges has run. The entity's own
        /// position may be rewritten on the way.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public long AddIdeaPill(IdeaPillEntity entity, ref int entityId)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // Position -1 asks for the top spot: with maximum 5 the new pill gets 6.
                    // Max throws on an empty table, which yields 0.
                    if (entity.position == -1)
                    {
                        try
                        {
                            long maxPos = context.IdeaPills.Max(c => c.position);
                            entity.position = maxPos + 1;
                        }
                        catch (Exception)
                        {
                            entity.position = 0;
                        }
                    }
                    else
                    {
                        // if user has manually changed the record order
                        var pill = context.IdeaPills.FirstOrDefault(x => x.position == entity.position);
                        // A requested position that is already taken sends the new pill to the
                        // top: with 4 taken and a maximum of 9, it is stored at 10. A free
                        // position is kept as given.
                        if (pill != null)
                        {
                            long maxPos = context.IdeaPills.Max(c => c.position);
                            entity.position = maxPos + 1;
                        }
                    }

                    context.IdeaPills.Add(entity);
                    context.SaveChanges();
                    entityId = entity._id;
                    return entity.position;
                }
                catch (Exception ex)
                {
                    Log.Message("AddIdeaPill: " + ex.ToString());
                }
                return -1;
            }
        }

        /// <summary>
        /// delete_status picks the kind of removal. 1 moves pills to the recycle bin, which
        /// RestoreIdeaPills undoes. 2 removes them for good, keeping synced pills and attachments
        /// as deleted markers and deleting unsynced ones. 3 deletes the pill rows directly, without
        /// touching their attachments. Any other value changes nothing and still returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool RemoveIdeaPills(List<int> ids, int delete_status)
        {
            using (var context = new IdeaPillsDbContext())
            {
                // The int ids are joined with commas and spliced into the IN (...) clauses below.
                string strIds = string.Join(",", ids);
                try
                {
                    if (delete_status == 1)
                    {
                        // remove_time is stored as seconds from DateTimeHelper; RestoreIdeaPills
                        // sets it back to 0.
                        long removeTime = DateTimeHelper.GetDateTimeSeconds(DateTime.Now);
                        string sql = string.Format(@"Update IdeaPills set delete_status=1, meta_need_sync= meta_need_sync | 16, conflictId=0, remove_time={0} 
                                                where _id in ({1})", removeTime, strIds);
                        context.Database.ExecuteSqlCommand(sql);
                        // Pills whose conflictId names a removed pill's syncId are released and
                        // get bit 32. The subquery still finds those syncIds because the first
                        // statement does not change them.
                        sql = string.Format(@"Update IdeaPills set conflictId=0, meta_need_sync=meta_need_sync | 32 where conflictId in 
                                    (select syncId from IdeaPills where _id in ({0}))", strIds);
                        context.Database.ExecuteSqlCommand(sql);
                    }
                    else if (delete_status == 2)
                    {
                        // Uploaded attachments become deleted markers with need_sync, so
                        // GetNeedSyncAttachment selects them. Attachments never uploaded are
                        // dropped.
                        string sql = string.Format(@"Update IdeaPillAttachment set delete_status=1, need_sync=1 
                                                where Pill__id in ({0}) and syncId>0", strIds);
                        context.Database.ExecuteSqlCommand(sql);
                        sql = string.Format(@"delete from IdeaPillAttachment where Pill__id in ({0}) and syncId=0", strIds);
                        context.Database.ExecuteSqlCommand(sql);

                        // Conflict partners are released before any pill row is deleted, because
                        // the subquery reads syncIds from rows that the last statement removes.
                        sql = string.Format(@"Update IdeaPills set conflictId=0, meta_need_sync= meta_need_sync | 32 where conflictId in 
                                    (select syncId from IdeaPills where _id in ({0}))", strIds);
                        context.Database.ExecuteSqlCommand(sql);
                        // Synced pills stay as status-2 rows with bit 16, which GetTotalSyncCount
                        // no longer counts. Pills never uploaded are deleted outright below.
                        sql = string.Format(@"Update IdeaPills set delete_status=2, meta_need_sync= meta_need_sync | 16, conflictId=0 
                                                where _id in ({0}) and syncId>0", strIds);
                        context.Database.ExecuteSqlCommand(sql);

                        sql = string.Format(@"delete from IdeaPills where _id in ({0}) and syncId=0", strIds);
                        context.Database.ExecuteSqlCommand(sql);
                    }
                    else if (delete_status == 3)
                    {
                        // Removes the pill rows only; this branch does no attachment or conflict
                        // cleanup.
                        string sql = string.Format("delete from IdeaPills where _id in ({0})", strIds);
                        context.Database.ExecuteSqlCommand(sql);
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("RemoveIdeaPills: " + ex.ToString());
                    return false;
                }

                return true;
            }
        }


        /// <summary>
        /// Marks pills done with the current time in seconds, or with revert clears is_done and
        /// done_time. Either way it sets meta_need_sync bit 1. It returns true only when the
        /// affected row count equals ids.Count. For example, ids [3,3] update one row against a
        /// count of 2, and one unknown id also gives false even though the other rows changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool FinishIdeaPills(List<int> ids, bool revert = false)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    string strIds = string.Join(",", ids);
                    int is_done = revert ? 0 : 1;
                    long doneTime = revert ? 0 : DateTimeHelper.GetDateTimeSeconds(DateTime.Now);
                    // The extra assignment is spliced into the SET clause, so finishing or
                    // reverting also takes pills out of the recycle bin.
                    string ext = " ,delete_status=0 ";
                    string sql = string.Format(@"Update IdeaPills set is_done={0}, meta_need_sync= meta_need_sync | 1, done_time={1} {2} where _id in ({3})",
                        is_done, doneTime, ext, strIds);
                    return context.Database.ExecuteSqlCommand(sql) == ids.Count();
                }
                catch (Exception ex)
                {
                    Log.Message("FinishIdeaPills: " + ex.ToString());
                }

                return false;
            }
        }

        /// <summary>
        /// Writes plan and reminder times, sets bits 4 and 8, and undeletes. The result uses the
        /// same row-count check as FinishIdeaPills.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool SetIdeaPillsPlanTime(List<int> ids, long planTime, long remindTime)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    string strIds = string.Join(",", ids);

                    string sql = string.Format(@"Update IdeaPills set used_time={0}, remind_time={1}, delete_status=0, meta_need_sync=meta_need_sync|4|8 where _id in ({2})",
                        planTime, remindTime ,strIds);
                    return context.Database.ExecuteSqlCommand(sql) == ids.Count();
                }
                catch (Exception ex)
                {
                    Log.Message("SetIdeaPillsPlanTime: " + ex.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// First, any of the pills with shared_status 2 get share_pending_status 1, which
        /// IsSharedPill treats as not shared. Then every id gets the colour, delete_status 0 and
        /// bit 2. Returns true without checking row counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool SetIdeaPillsColor(List<int> ids, int pillColor)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    string strIds = string.Join(",", ids);
                    string sql = string.Format("Update IdeaPills set share_pending_status=1, delete_status=0 where _id in ({0}) and shared_status=2", strIds);
                    context.Database.ExecuteSqlCommand(sql);

                    sql = string.Format("Update IdeaPills set color={0}, delete_status=0, meta_need_sync=meta_need_sync|2 where _id in ({1})", pillColor, strIds);
                    context.Database.ExecuteSqlCommand(sql);
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Message("SetIdeaPillsColor: " + ex.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Marks pills shared and pending, both fields at 2, which GetTotalPendingSharePillsCount
        /// counts, and sets bit 64.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool SetIdeaPillsShare(List<int> ids, string participants)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    string strIds = string.Join(",", ids);
                    if (string.IsNullOrEmpty(participants))
                    {
                        participants = string.Empty;
                    }
                    // The doubled braces survive string.Format as a literal {0}, which
                    // ExecuteSqlCommand then binds to participants as a parameter. The single {0}
                    // receives the id list. Null participants are stored as an empty string.
                    string sql = string.Format("Update IdeaPills set shared_status=2, share_pending_status=2, share_pending_participants={{0}}, delete_status=0, meta_need_sync=meta_need_sync|64 where _id in ({0})",
                        strIds);
                    return context.Database.ExecuteSqlCommand(sql, participants) == ids.Count();
                }
                catch (Exception ex)
                {
                    Log.Message("SetIdeaPillsShare: " + ex.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Returns pills to the live state, clears remove_time and sets bit 16, the same bit
        /// removal sets. Uses the row-count check of FinishIdeaPills.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool RestoreIdeaPills(List<int> ids)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    string strIds = string.Join(",", ids);
                    string sql = string.Format("Update IdeaPills set delete_status=0, meta_need_sync= meta_need_sync | 16, remove_time=0 where _id in ({0})", strIds);
                    return context.Database.ExecuteSqlCommand(sql) == ids.Count();
                }
                catch (Exception ex)
                {
                    Log.Message("RestoreIdeaPills: " + ex.ToString());
                }

                return false;
            }
        }

        /// <summary>
        /// Empties the recycle bin by sending every delete_status 1 pill through the permanent path
        /// (2) of RemoveIdeaPills. The nested call takes the same Monitor again on this thread,
        /// which Monitor allows, and opens its own context.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool ClearRemovedIdeaPills()
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    List<int> ids = context.IdeaPills.Where(x => x.delete_status == 1).Select(x => x._id).ToList();
                    return RemoveIdeaPills(ids, 2);
                }
                catch (Exception ex)
                {
                    Log.Message("ClearRemovedIdeaPills: " + ex.ToString());
                }

                return false;
            }
        }


        /// <summary>
        /// A partial update of one pill. A numeric field of -1 or a null reference field in entity
        /// means leave it as is, so -1 can never be written through this method. Only values that
        /// differ from the stored row count as changes. Returns true only when something changed
        /// and was saved; an unknown _id, no difference or an error give false.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool UpdateIdeaPill(IdeaPillEntity entity)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    bool hasUpdate = false;
                    var pill = context.IdeaPills.Where(x => x._id == entity._id).FirstOrDefault();
                    if (pill == null)
                    {
                        return false;
                    }

                    if (entity.syncId != -1 && entity.syncId != pill.syncId)
                    {
                        pill.syncId = entity.syncId;
                        hasUpdate = true;
                    }

                    if (entity.time_stamp != -1 && entity.time_stamp != pill.time_stamp)
                    {
                        pill.time_stamp = entity.time_stamp;
                        hasUpdate = true;
                    }

                    if (entity.modified != -1 && entity.modified != pill.modified)
                    {
                        pill.modified = entity.modified;
                        hasUpdate = true;
                    }

                    if (entity.color != -1 && entity.color != pill.color)
                    {
                        pill.color = entity.color;
                        hasUpdate = true;
                    }

                    if (entity.used_time != -1 && entity.used_time != pill.used_time)
                    {
                        pill.used_time = entity.used_time;
                        hasUpdate = true;
                    }

                    if (entity.remind_time != -1 && entity.remind_time != pill.remind_time)
                    {
                        pill.remind_time = entity.remind_time;
                        hasUpdate = true;
                    }

                    if (entity.is_done != -1 && entity.is_done != pill.is_done)
                    {
                        pill.is_done = entity.is_done;
                        hasUpdate = true;
                    }

                    if (entity.delete_status != -1 && entity.delete_status != pill.delete_status)
                    {
                        pill.delete_status = entity.delete_status;
                        hasUpdate = true;
                    }

                    if (entity.need_sync != -1 && entity.need_sync != pill.need_sync)
                    {
                        pill.need_sync = entity.need_sync;
                        hasUpdate = true;
                    }

                    if (entity.meta_need_sync != -1 && entity.meta_need_sync != pill.meta_need_sync)
                    {
                        pill.meta_need_sync = entity.meta_need_sync;
                        hasUpdate = true;
                    }

                    if (entity.pos_need_sync != -1 && entity.pos_need_sync != pill.pos_need_sync)
                    {
                        pill.pos_need_sync = entity.pos_need_sync;
                        hasUpdate = true;
                    }

                    if (entity.remove_time != -1 && entity.remove_time != pill.remove_time)
                    {
                        pill.remove_time = entity.remove_time;
                        hasUpdate = true;
                    }

                    if (entity.done_time != -1 && entity.done_time != pill.done_time)
                    {
                        pill.done_time = entity.done_time;
                        hasUpdate = true;
                    }

                    if (entity.text_md5 != null && entity.text_md5 != pill.text_md5)
                    {
                        pill.text_md5 = entity.text_md5;
                        hasUpdate = true;
                    }

                    if (entity.conflictId != null && entity.conflictId != pill.conflictId)
                    {
                        pill.conflictId = entity.conflictId;
                        hasUpdate = true;
                    }

                    // When another unsynced pill holds the target position it is moved to the top
                    // and this pill takes the freed position; otherwise the position is taken even
                    // if a synced pill shares it.
                    if (entity.position != -1 && entity.position != pill.position)
                    {
                        var exPill = context.IdeaPills.FirstOrDefault(x => x.position == entity.position && x._id != entity._id);
                        if (exPill!=null && exPill.syncId == 0)
                        {
                            // Example: moving to 5 while an unsynced pill holds 5 and the maximum
                            // is 12 sends that pill to 13.
                            long maxPos = context.IdeaPills.Max(c => c.position);
                            exPill.position = maxPos + 1;
                            pill.position = entity.position;
                        }
                        else
                        {
                            pill.position = entity.position;
                        }

                        hasUpdate = true;
                    }

                    // This runs after the conflictId step, so a text change sets conflictId to 0
                    // even when entity supplied a value. The first pill whose conflictId names
                    // this pill's syncId, as possibly updated above, is released as well.
                    if (entity.text != null && entity.text != pill.text)
                    {
                        pill.text = entity.text;
                        pill.conflictId = 0;
                        hasUpdate = true;

                        IdeaPillEntity conflictPill = context.IdeaPills.Where(x => x.conflictId == pill.syncId).FirstOrDefault();
                        if (conflictPill!=null)
                        {
                            conflictPill.conflictId = 0;
                        }
                    }

                    if (entity.shared_status != -1 && entity.shared_status != pill.shared_status)
                    {
                        pill.shared_status = entity.shared_status;
                        hasUpdate = true;
                    }

                    if (entity.is_share_from_others != -1 && entity.is_share_from_others != pill.is_share_from_others)
                    {
                        pill.is_share_from_others = entity.is_share_from_others;
                        hasUpdate = true;
                    }

                    if (entity.share_pending_status != -1 && entity.share_pending_status != pill.share_pending_status)
                    {
                        pill.share_pending_status = entity.share_pending_status;
                        hasUpdate = true;
                    }

                    if (entity.share_pending_participants != null && entity.share_pending_participants != pill.share_pending_participants)
                    {
                        pill.share_pending_participants = entity.share_pending_participants;
                        hasUpdate = true;
                    }

                    if (entity.user_id != null && entity.user_id != pill.user_id)
                    {
                        pill.user_id = entity.user_id;
                        hasUpdate = true;
                    }

                    // When nothing differs, nothing is saved and the method falls through to
                    // false.
                    if (hasUpdate)
                    {
                        context.SaveChanges();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("UpdateIdeaPill: " + ex.ToString());
                }

                return false;
            }
        }

        /// <summary>
        /// Moves the source pills, keeping their relative order, to the top (destPillId 0) or to
        /// just below the destination. It does this by reshuffling the positions already used
        /// between the lowest and highest position involved. Only pills whose position actually
        /// changes get a new value and pos_need_sync 1. Returns false for empty input, unknown
        /// sources or destination, or a range that collapses to one position, such as moving the
        /// top pill to the top.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool UpdatePosition(List<int> srcPillIds, int destPillId)
        {
            Log.Message("UpdatePosition start "+DateTime.Now.ToString("hh:mm:ss fff"));

            if (srcPillIds==null || srcPillIds.Count==0)
            {
                return false;
            }

            using (var context = new IdeaPillsDbContext())
            {
                var srcList = context.IdeaPills.Where(p => srcPillIds.Contains(p._id)).OrderByDescending(p=>p.position).ToList();
                if (srcList.Count == 0)
                {
                    return false;
                }
                // srcList is sorted by descending position, so its first and last entries bound
                // the sources before the destination widens the range.
                long maxPos = srcList[0].position;
                long minPos = srcList[srcList.Count-1].position;

                long destPos = 0;
                if (destPillId == 0)
                {
                    var pill = context.IdeaPills.OrderByDescending(p => p.position).FirstOrDefault();
                    if (pill==null)
                    {
                        return false;
                    }

                    destPos = pill.position;
                }
                else
                {
                    var pill = context.IdeaPills.FirstOrDefault(e => e._id == destPillId);
                    if (pill == null)
                    {
                        return false;
                    }
                    destPos = pill.position;
                }

                maxPos = Math.Max(maxPos, destPos);
                minPos = Math.Min(minPos, destPos);

                if (maxPos== minPos)
                {
                    // no change in position
                    return false;
                }

                // Example: A10, B9, C8, D7, moving D below B. The range is 7 to 9 and posList is
                // [9,8,7]. Removing D leaves [B,C], and inserting D after B gives [B,D,C], so D
                // gets 8 and C gets 7.
                var items = context.IdeaPills.Where(p => p.position >= minPos && p.position <= maxPos).OrderByDescending(p => p.position).AsEnumerable();
                List<long> posList = items.Select(p => p.position).ToList();
                List<IdeaPillEntity> updateItems = items.ToList();
                foreach(int id in srcPillIds)
                {
                    updateItems.RemoveAll(p => p._id == id);
                }
                if (destPillId == 0)
                {
                    int i = 0;
                    foreach(var v in srcList)
                    {
                        // With destPillId 0 the sources go first, onto the highest positions in
                        // the range.
                        updateItems.Insert(i, v);
                        i++;
                    }
                }
                else
                {
                    // The sources are inserted one after another right after the destination,
                    // landing just below it.
                    int pos = updateItems.FindIndex(p=>p._id == destPillId);
                    foreach (var v in srcList)
                    {
                        updateItems.Insert(pos + 1, v);
                        pos++;
                    }
                }

                try
                {
                    // updateItems and posList have the same length: each source found lies inside
                    // the range and is removed and reinserted once.
                    for (int i = 0; i < updateItems.Count; i++)
                    {
                        if (updateItems[i].position != posList[i])
                        {
                            updateItems[i].position = posList[i];
                            updateItems[i].pos_need_sync = 1;
                        }
                    }
                    context.SaveChanges();
                }
                catch (Exception ex)
                {
                    Log.Message("UpdatePosition: "+ex.ToString());
                    return false;
                }

                Log.Message("UpdatePosition end " + DateTime.Now.ToString("hh:mm:ss fff"));
                return true;
            }
        }

        /// <summary>
        /// Shifts every pill at or above position up by one, freeing that slot, and flags each
        /// shifted pill, synced or not, with pos_need_sync.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool IncreasePosition(long position)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    string sql = "Update IdeaPills set pos_need_sync=1, position=position+1 where position>=" + position;
                    context.Database.ExecuteSqlCommand(sql);
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Message("IncreasePosition: " + ex.Message);
                }

                return false;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool AddIdeaPillAttachment(IdeaPillAttachment attach, ref int attachId)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    context.IdeaPillAttachment.Add(attach);
                    // Add marks the whole object graph as new, attach.Pill included. Setting the
                    // pill's entry to Unchanged makes EF link to the existing pill row instead of
                    // inserting a second one, so attach.Pill must be set and already stored.
                    context.Entry(attach.Pill).State = System.Data.Entity.EntityState.Unchanged;
                    context.SaveChanges();
                    attachId = attach._id;
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Message("AddIdeaPillAttachment: " + ex.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Acts only when the attachment belongs to ideaPillId. Rows never uploaded, or any row
        /// when is_deleted is true, are deleted. Uploaded rows stay as deleted markers with
        /// need_sync, so GetNeedSyncAttachment selects them. Returns true whenever the attachment
        /// is found, false when it is not or on error.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool RemoveIdeaPillAttachment(int ideaPillId, int attachId, bool is_deleted = false)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    var entity = context.IdeaPillAttachment.Where(x => x.Pill._id==ideaPillId && x._id== attachId).FirstOrDefault();
                    if (entity != null)
                    {
                        if (is_deleted || entity.syncId == 0)
                        {
                            context.IdeaPillAttachment.Remove(entity);
                            context.SaveChanges();
                        }
                        else if (entity.syncId > 0)
                        {
                            entity.delete_status = 1;
                            entity.need_sync = 1;
                            context.SaveChanges();
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("RemoveIdeaPillAttachment: " + ex.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Uses the same -1 or null convention as UpdateIdeaPill. Unlike UpdateIdeaPill, it saves
        /// and returns true whenever the attachment exists, whether or not any field changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool UpdateAttachment(IdeaPillAttachment entity)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    var attach = context.IdeaPillAttachment.Where(x => x._id == entity._id).FirstOrDefault();
                    if (attach == null)
                    {
                        return false;
                    }

                    if (entity.attach_param != null && entity.attach_param!=attach.attach_param)
                    {
                        attach.attach_param = entity.attach_param;
                    }

                    if (entity.attach_type != -1 && entity.attach_type != attach.attach_type)
                    {
                        attach.attach_type = entity.attach_type;
                    }

                    if (entity.bucket_name != null && entity.bucket_name != attach.bucket_name)
                    {
                        attach.bucket_name = entity.bucket_name;
                    }

                    if (entity.delete_status != -1 && entity.delete_status != attach.delete_status)
                    {
                        attach.delete_status = entity.delete_status;
                    }

                    if (entity.need_sync != -1 && entity.need_sync != attach.need_sync)
                    {
                        attach.need_sync = entity.need_sync;
                    }

                    if (entity.syncId != -1 && entity.syncId != attach.syncId)
                    {
                        attach.syncId = entity.syncId;
                    }

                    if (entity.url != null && entity.url != attach.url)
                    {
                        attach.url = entity.url;
                    }

                    if (entity.name != null && entity.name != attach.name)
                    {
                        attach.name = entity.name;
                    }

                    if (entity.base64key != null && entity.base64key != attach.base64key)
                    {
                        attach.base64key = entity.base64key;
                    }

                    if (entity.size != -1 && entity.size != attach.size)
                    {
                        attach.size = entity.size;
                    }

                    if (entity.md5 != null && entity.md5 != attach.md5)
                    {
                        attach.md5 = entity.md5;
                    }

                    if (entity.time_stamp != -1 && entity.time_stamp != attach.time_stamp)
                    {
                        attach.time_stamp = entity.time_stamp;
                    }

                    if (entity.user_id != null && entity.user_id != attach.user_id)
                    {
                        attach.user_id = entity.user_id;
                    }

                    context.SaveChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Message("UpdateAttachment: " + ex.ToString());
                }
                return false;
            }
        }
    }
}
