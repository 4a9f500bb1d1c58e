/*
 * Keeps the sync bookkeeping for pills and attachments in the local database. It stores a
 * SyncVersion row holding version counters and storage credentials, runs queries that pick out
 * pills, attachments and sort orders that still need uploading or sharing, and runs bulk SQL that
 * resets or clears sync flags. Each method opens its own IdeaPillsDbContext and disposes it before
 * returning, so the entities it hands back are detached. Writers carry
 * MethodImplOptions.Synchronized, which locks the shared IdeaPillDB instance, so they run one at a
 * time with the other synchronized members; readers do not take that lock. Exceptions are caught
 * and turned into null, false or 0, usually after logging.
 */
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace IxdaLia.IdeaPills.DB
{
    public partial class IdeaPillDB
    {
        // 获取当前同步版本号
        public SyncVersion GetCurrentSyncVersion()
        {
            // Reads the first SyncVersion row. When the table is empty it returns a new, unsaved
            // SyncVersion with default field values, so a caller gets null only when the query
            // throws.
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    SyncVersion ver = context.SyncVersion.FirstOrDefault();
                    if (ver == null)
                    {
                        // 第一次没有SyncVersion的时候返回一个best新的，从来没同步过的最新的版本号
                        ver = new SyncVersion();
                    }

                    return ver;
                }
                catch (Exception ex)
                {
                    Log.Message("GetCurrentSyncVersion: "+ex.ToString());
                }
                return null;
            }
        }


        /// <summary>
        /// Inserts or updates the SyncVersion row that GetCurrentSyncVersion reads. The caller's
        /// object is first stamped with the current local time as a culture-formatted string. With
        /// no stored row, the whole object is added as given, credentials included whatever
        /// includeStsInfo says. Otherwise the version counters, time and user id are copied onto
        /// the stored row. SharedVersion is never touched here; SaveCurrentSharedVersion writes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool SaveCurrentSyncVersion(SyncVersion syncVer, bool includeStsInfo = true)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // 电脑端来获取手机端版本的时候进行保存到PC, 为了移动端上次方案flyme10关掉ideapills app进程重新打开的时候获取pc上次同步成功的版本号
                    syncVer.LastSyncTime = DateTime.Now.ToString();

                    SyncVersion ver = context.SyncVersion.FirstOrDefault();
                    if (ver == null)
                    {
                        context.SyncVersion.Add(syncVer);
                        context.SaveChanges();
                        return true;
                    }
                    else
                    {
                        ver.AttachmentVersion = syncVer.AttachmentVersion;
                        ver.PillVersion = syncVer.PillVersion;
                        ver.SortVersion = syncVer.SortVersion;
                        ver.LastSyncTime = syncVer.LastSyncTime;
                        ver.LastLoginUserId = syncVer.LastLoginUserId;
                        // With includeStsInfo false, the stored AccessKeyId through KeyPrefix keep
                        // their previous values.
                        if (includeStsInfo)
                        {
                            ver.AccessKeyId = syncVer.AccessKeyId;
                            ver.AccessKeySecret = syncVer.AccessKeySecret;
                            ver.Endpoint = syncVer.Endpoint;
                            ver.SecurityToken = syncVer.SecurityToken;
                            ver.Expiration = syncVer.Expiration;
                            ver.Bucket = syncVer.Bucket;
                            ver.KeyPrefix = syncVer.KeyPrefix;
                        }
                        context.SaveChanges();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("SaveCurrentSyncVersion: " + ex.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// The same insert-or-update as SaveCurrentSyncVersion, but on an existing row only
        /// SharedVersion and, optionally, the credential fields are copied. The stored pill, sort
        /// and attachment versions and LastSyncTime stay as they were. The time stamp set on the
        /// argument reaches the database only when the row is first inserted.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool SaveCurrentSharedVersion(SyncVersion syncVer, bool includeStsInfo = true)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // 电脑端来获取手机端版本的时候进行保存到PC, 为了移动端上次方案flyme10关掉ideapills app进程重新打开的时候获取pc上次同步成功的版本号
                    syncVer.LastSyncTime = DateTime.Now.ToString();

                    SyncVersion ver = context.SyncVersion.FirstOrDefault();
                    if (ver == null)
                    {
                        context.SyncVersion.Add(syncVer);
                        context.SaveChanges();
                        return true;
                    }
                    else
                    {
                        ver.SharedVersion = syncVer.SharedVersion;
                        if (includeStsInfo)
                        {
                            ver.AccessKeyId = syncVer.AccessKeyId;
                            ver.AccessKeySecret = syncVer.AccessKeySecret;
                            ver.Endpoint = syncVer.Endpoint;
                            ver.SecurityToken = syncVer.SecurityToken;
                            ver.Expiration = syncVer.Expiration;
                            ver.Bucket = syncVer.Bucket;
                            ver.KeyPrefix = syncVer.KeyPrefix;
                        }
                        context.SaveChanges();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("SaveCurrentSharedVersion: " + ex.ToString());
                }
                return false;
            }
        }

        // 获取总共需要同步的IdeaPill数量
        public uint GetTotalSyncCount()
        {
            using (IdeaPillsDbContext context = new IdeaPillsDbContext())
            {
                try
                {
                    // Counts pills that have a server syncId and delete_status below 2.
                    // RemoveIdeaPills leaves permanently removed synced pills at status 2, so
                    // those drop out, while recycle-bin pills at status 1 still count.
                    return (uint)context.IdeaPills.Count(p => p.syncId > 0 && p.delete_status < 2);
                }
                catch (Exception ex)
                {
                    Log.Message("GetTotalSyncCount: " + ex.ToString());
                }
                return 0;
            }
        }

        // 获取所有需要需要同步的pill列表
        public List<IdeaPillEntity> GetNeedSyncIdeaPills()
        {
            using (IdeaPillsDbContext context = new IdeaPillsDbContext())
            {
                // Selects pills to upload: those never uploaded (syncId 0), flagged by need_sync,
                // or with any meta_need_sync bit set. Pills received from others with
                // shared_status 2 are excluded. Attachments are loaded eagerly because the context
                // is gone before the caller reads them. The query only executes at ToList inside
                // the try, so database errors are still caught.
                var items = context.IdeaPills.Include("attachments").Where(p => (p.syncId == 0 || p.need_sync == 1 || p.meta_need_sync > 0) && !(p.shared_status == 2 && p.is_share_from_others == 1));
                try
                {
                    return items.ToList();
                }
                catch(Exception ex)
                {
                    Log.Message("GetNeedSyncIdeaPills: " + ex.ToString());
                }
                return null;
            }
        }

        // 获取所有需要需要同步的pill列表
        public List<IdeaPillEntity> GetPositionNeedSyncPills()
        {
            using (IdeaPillsDbContext context = new IdeaPillsDbContext())
            {
                // Synced pills whose order changed locally. UpdatePosition and IncreasePosition
                // set pos_need_sync, and ResetPositionNeedSync clears it.
                var items = context.IdeaPills.Where(p => p.syncId > 0 && p.pos_need_sync == 1);
                try
                {
                    return items.ToList();
                }
                catch (Exception ex)
                {
                    Log.Message("GetPositionNeedSyncPills: " + ex.ToString());
                }
                return null;
            }
        }

        /// <summary>
        /// Returns every pill at or above pos, in no set order. Errors are swallowed without
        /// logging and give null.
        /// </summary>
        public List<IdeaPillEntity> GetUpperPositions(long pos)
        {
            using (IdeaPillsDbContext ctx = new IdeaPillsDbContext())
            {
                var items = ctx.IdeaPills.Where(p => p.position >= pos);
                try
                {
                    return items.ToList();
                }
                catch (Exception)
                {
                }
                return null;
            }
        }

        // 获取需要同步的附件列表
        public List<IdeaPillAttachment> GetNeedSyncAttachment()
        {
            using (IdeaPillsDbContext context = new IdeaPillsDbContext())
            {
                // An attachment qualifies when it was never uploaded or is flagged need_sync, its
                // url contains a colon, and its pill has a positive id. Pill is included so
                // callers can still read it after the context is disposed.
                var items = context.IdeaPillAttachment.Include("Pill").Where(p => (p.syncId == 0 || p.need_sync == 1) && p.url.Contains(":") && p.Pill._id > 0);
                try
                {
                    return items.ToList();
                }
                catch (Exception ex)
                {
                    Log.Message("GetNeedSyncAttachment: " + ex.ToString());
                }
                return null;
            }
        }

        public List<long> GetNeedSyncSort()
        {
            using (IdeaPillsDbContext context = new IdeaPillsDbContext())
            {
                // Lists the syncId of every pill from highest to lowest position; unsynced pills
                // contribute 0. This top-to-bottom order is what UpdatePositionBySyncId expects,
                // since it reverses its input.
                var items = context.IdeaPills.OrderByDescending(p => p.position).Select(p => p.syncId);
                try
                {
                    return items.ToList();
                }
                catch (Exception)
                {
                }
                return null;
            }
        }

        public List<IdeaPillEntity> GetNeedShareIdeaPills()
        {
            using (IdeaPillsDbContext context = new IdeaPillsDbContext())
            {
                // Pills with a server id and shared_status 2 that still have share_pending_status,
                // metadata bits or need_sync set.
                var items = context.IdeaPills.Include("attachments").Where(p => p.syncId > 0 && p.shared_status == 2 && (p.share_pending_status > 0 || p.meta_need_sync > 0 || p.need_sync > 0));
                try
                {
                    return items.ToList();
                }
                catch (Exception ex)
                {
                    Log.Message("GetNeedShareIdeaPills: " + ex.ToString());
                }
                return null;
            }
        }

        public List<IdeaPillEntity> GetShareFromOthersIdeaPills()
        {
            using (IdeaPillsDbContext context = new IdeaPillsDbContext())
            {
                var items = context.IdeaPills.Include("attachments").Where(p => p.syncId > 0 && p.is_share_from_others == 1);
                try
                {
                    return items.ToList();
                }
                catch (Exception ex)
                {
                    Log.Message("GetShareFromOthersIdeaPills: " + ex.ToString());
                }
                return null;
            }
        }


        /// <summary>
        /// Hard-deletes pill rows and their attachments without setting any sync flag, unlike
        /// RemoveIdeaPills. A positive pillId removes only that pill, without checking
        /// is_share_from_others. Zero or less removes every pill with is_share_from_others=1.
        /// Attachments go first so that no attachment row is left pointing at a removed pill. Only
        /// the exception message is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool DeleteShareFromOthersIdeaPills(int pillId = 0)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    if (pillId>0)
                    {
                        string sql = "delete from IdeaPillAttachment where Pill__id=" + pillId;
                        context.Database.ExecuteSqlCommand(sql);
                        sql = "delete from IdeaPills where _id=" + pillId;
                        context.Database.ExecuteSqlCommand(sql);
                    }
                    else
                    {
                        string sql = "delete from IdeaPillAttachment where Pill__id in (select _id from IdeaPills where is_share_from_others=1)";
                        context.Database.ExecuteSqlCommand(sql);
                        sql = "delete from IdeaPills where is_share_from_others=1";
                        context.Database.ExecuteSqlCommand(sql);
                    }
                    return true;
                } catch (Exception ex)
                {
                    Log.Message("DeleteShareFromOthersIdeaPills: " + ex.Message);
                }
                return false;
            }
        }

        public List<IdeaPillEntity> GetShareFromMeIdeaPills()
        {
            using (IdeaPillsDbContext context = new IdeaPillsDbContext())
            {
                // shared_status 2 or above includes 2 and 3, the values IsSharedPill accepts, but
                // unlike IsSharedPill this ignores share_pending_status.
                var items = context.IdeaPills.Include("attachments").Where(p => p.syncId > 0 && p.shared_status >= 2);
                try
                {
                    return items.ToList();
                }
                catch (Exception ex)
                {
                    Log.Message("GetShareFromMeIdeaPills: " + ex.ToString());
                }
                return null;
            }
        }

        /// <summary>
        /// In one statement, rewrites shared_status on every pill currently at 2 or above, clears
        /// share_pending_status and sets meta_need_sync bit 64, the same bit SetIdeaPillsShare
        /// sets. A share_status below 2 therefore moves all of them out of the shared set at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool UpdateSharedIdeaPillsStatus(int share_status)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    string sql = string.Format("Update IdeaPills set shared_status={0}, share_pending_status=0, meta_need_sync=meta_need_sync | 64 where shared_status>=2", share_status);
                    context.Database.ExecuteSqlCommand(sql);
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Message("UpdateSharedIdeaPills: " + ex.Message);
                }
                return false;
            }
        }

        public uint GetTotalPendingSharePillsCount()
        {
            using (IdeaPillsDbContext context = new IdeaPillsDbContext())
            {
                try
                {
                    // Counts shared pills that still carry the pending value 2, which
                    // SetIdeaPillsShare writes and UpdateSharedIdeaPillsStatus clears.
                    uint count = (uint)context.IdeaPills.Count(p => p.shared_status >= 2 && p.share_pending_status == 2);
                    return count;
                }
                catch (Exception ex)
                {
                    Log.Message("GetTotalPendingSharePillsCount: " + ex.ToString());
                }
                return 0;
            }
        }

        /// <summary>
        /// Drops every server id: all pills and attachments get syncId 0, and pills lose
        /// conflictId. Afterwards GetNeedSyncIdeaPills, GetNeedSyncAttachment and HasLocalNewPill
        /// treat every row as new. The attachment statement runs only if the pill statement
        /// succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UpdateAllToNeedSync()
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    string sql = "Update IdeaPills set syncId=0, conflictId=0";
                    context.Database.ExecuteSqlCommand(sql);
                    sql = "Update IdeaPillAttachment set syncId=0";
                    context.Database.ExecuteSqlCommand(sql);
                }
                catch (Exception ex)
                {
                    Log.Message("UpdateAllToNeedSync: " + ex.Message);
                }
            }
        }

        public bool HasLocalPositionChange()
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // An existence test with the same filter as GetPositionNeedSyncPills; errors
                    // read as false.
                    IdeaPillEntity pill = context.IdeaPills.FirstOrDefault(p=>p.syncId>0 && p.pos_need_sync==1);
                    if (pill == null)
                    {
                        return false;
                    }
                    return true;
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        public bool HasLocalNewPill()
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // True when any pill has not yet received a server syncId.
                    IdeaPillEntity pill = context.IdeaPills.FirstOrDefault(p => p.syncId == 0);
                    if (pill == null)
                    {
                        return false;
                    }
                    return true;
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        /// <summary>
        /// Applies a top-to-bottom order of syncIds to local positions and records each new
        /// position in dicPos by local _id. The caller's list is reversed in place, so index j maps
        /// to the j-th lowest of the assigned positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UpdatePositionBySyncId(List<long> syncIds, Dictionary<int, int> dicPos)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    List<IdeaPillEntity> pills = context.IdeaPills.ToList();
                    if (pills.Count == 0)
                    {
                        // table is empty, do not update
                        return;
                    }
                    syncIds.Reverse();
                    int offset = 0;
                    // Example: 5 local pills and syncIds [30,20,10] reverse to [10,20,30] with
                    // offset 2, so the matching pills get 2, 3 and 4. Unlisted pills keep their
                    // old positions. With at least as many syncIds as pills, the offset stays 0.
                    if (pills.Count > syncIds.Count)
                    {
                        offset = pills.Count - syncIds.Count;
                    }
                    for (int i = 0; i < pills.Count; i++)
                    {
                        for (int j = 0; j < syncIds.Count; j++)
                        {
                            if (pills[i].syncId == syncIds[j])
                            {
                                pills[i].position = offset + j;
                                // dicPos must not already hold this _id. Add throws on a
                                // duplicate, the catch logs it, and SaveChanges is skipped, so no
                                // position is stored.
                                dicPos.Add(pills[i]._id, offset + j);
                                break;
                            }
                        }
                    }
                    context.SaveChanges();
                }
                catch (Exception ex)
                {
                    Log.Message("UpdatePositionBySyncId: " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Clears pos_need_sync on every pill, unsynced ones included; errors are swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void ResetPositionNeedSync()
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    string sql = "Update IdeaPills set pos_need_sync=0";
                    context.Database.ExecuteSqlCommand(sql);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Moves the local pill's uploaded attachments to cloudPillId, then gives localPillId a
        /// copy of each with syncId 0. The copies thus match the syncId 0 condition of
        /// GetNeedSyncAttachment.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void CopyAttachmentForConflict(int cloudPillId, int localPillId)
        {
            try
            {
                using (IdeaPillsDbContext ctx = new IdeaPillsDbContext())
                {
                    // This read must come before the UPDATE below, which otherwise would leave no
                    // rows matching localPillId with syncId > 0.
                    var items = ctx.IdeaPillAttachment.Include("Pill").Where(p => p.Pill._id == localPillId && p.syncId > 0).ToList();
                    // The reassignment and all inserts commit together. md5, size, time_stamp and
                    // user_id are not part of the INSERT column list.
                    var tran = ctx.Database.BeginTransaction();
                    string sql = string.Format("Update IdeaPillAttachment set Pill__id={0} where Pill__id={1} and syncId>0",
                        cloudPillId, localPillId);
                    ctx.Database.ExecuteSqlCommand(sql);

                    foreach (var attach in items)
                    {
                        sql = @"insert into IdeaPillAttachment (name, url, syncId, delete_status, 
                                        need_sync, attach_type, attach_param, bucket_name, base64key, Pill__Id) 
                                        values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9} )";
                        // ExecuteSqlCommand binds the {0} to {9} placeholders as parameters from
                        // the values that follow; null strings are passed as empty strings.
                        ctx.Database.ExecuteSqlCommand(sql,
                                        attach.name ?? string.Empty, attach.url ?? string.Empty, 0, attach.delete_status,
                                        attach.need_sync, attach.attach_type, attach.attach_param ?? string.Empty,
                                        attach.bucket_name ?? string.Empty, attach.base64key ?? string.Empty, localPillId);
                    }

                    tran.Commit();
                }
            }
            catch (Exception ex)
            {
                Log.Message("CopyAttachmentForConflict: " + ex.ToString());
            }
        }
    }
}
