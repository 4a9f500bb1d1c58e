/*
 * Runs the filtered, paged pill list and single-row lookups for pills and attachments.
 * GetExpression turns a SearchConditions object into one predicate, and both
 * GetIdeaPillsCountAdvanced and QueryIdeaPillsAdvanced use it, so a count and a page filter the
 * same way. The predicate is compiled to a delegate before Where, so rows are read first and
 * filtered in memory. That is what allows it to call IsSharedPill and DateTimeHelper. Lookups open
 * their own context and return null on failure.
 */
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Linq.Expressions;

namespace IxdaLia.IdeaPills.DB
{
    public partial class IdeaPillDB
    {
        public int GetIdeaPillsCountAdvanced(SearchConditions scc)
        {
            Expression<Func<IdeaPillEntity, bool>> whereExp = GetExpression(scc);

            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // Counts in memory over all pills. Any error gives 0, the same as an empty
                    // result.
                    return context.IdeaPills.Where(whereExp.Compile()).Count();
                }
                catch (Exception ex)
                {
                    Log.Message("GetIdeaPillsCountAdvanced: " + ex.ToString());
                }

                return 0;
            }
        }


        public List<IdeaPillEntity> QueryIdeaPillsAdvanced(SearchConditions scc)
        {
            List<IdeaPillEntity> list = new List<IdeaPillEntity>();

            Expression<Func<IdeaPillEntity, bool>> whereExp = GetExpression(scc);
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // PageIndex is 1-based: page 3 with size 20 skips 40 rows and takes the next
                    // 20.
                    int offset = (scc.PageIndex - 1) * scc.PageSize;
                    // Attachments are included and tracking is off. Filtering, the descending
                    // position sort and paging then all run in memory on the loaded rows.
                    list = context.IdeaPills.Include("attachments").AsNoTracking().Where(whereExp.Compile()).OrderByDescending(p => p.position).
                        Skip(offset).Take(scc.PageSize).ToList();
                }
                catch (Exception ex)
                {
                    Log.Message("QueryIdeaPillsAdvanced: "+ex.ToString());
                    return new List<IdeaPillEntity>();
                }
            }

            return list;
        }

        /// <summary>
        /// The branches are exclusive and checked in this order: search text, done, recycle bin,
        /// colour, planned, reminder, and otherwise all live pills. A search text therefore
        /// overrides IsDone, colour and the rest. Every branch except the recycle bin requires
        /// delete_status 0. HasAttachment is the only condition added on top of whichever branch
        /// applies.
        /// </summary>
        private Expression<Func<IdeaPillEntity, bool>> GetExpression(SearchConditions scc)
        {
            Expression<Func<IdeaPillEntity, bool>> whereExp = DynamicLinqExpressions.True<IdeaPillEntity>();
            if (!string.IsNullOrEmpty(scc.SearchText))
            {
                whereExp = whereExp.And(e => e.text != null && e.text.Contains(scc.SearchText) && e.delete_status==0);
            }
            else if (scc.IsDone)
            {
                whereExp = whereExp.And(e => e.is_done == 1 && e.delete_status == 0);
            }
            else if (scc.IsInRecycleBin)
            {
                whereExp = whereExp.And(e => e.delete_status == 1);
            }
            else if (scc.IdeaPillColor > 0)
            {
                // The shared colour selects by share state instead of color, and ordinary colours
                // exclude shared pills, so a shared pill never appears under its own colour.
                if (scc.IdeaPillColor==PillColor.PillColorShared)
                {
                    whereExp = whereExp.And(e => IsSharedPill(e) && e.delete_status == 0);
                }
                else
                {
                    whereExp = whereExp.And(e => e.color == (int)scc.IdeaPillColor && !IsSharedPill(e) && e.delete_status == 0);
                }
            }
            else if (scc.IsPlanned)
            {
                whereExp = whereExp.And(e => e.used_time > 0 && e.delete_status == 0);
            }
            else if (scc.IsRemind)
            {
                // Only reminders still in the future: remind_time is compared with the current
                // seconds value from DateTimeHelper when each row is tested.
                whereExp = whereExp.And(e => e.remind_time>0 && e.delete_status == 0 && e.remind_time > DateTimeHelper.GetDateTimeSeconds(DateTime.Now));
            }
            else
            {
                whereExp = whereExp.And(e => e.delete_status == 0);
            }

            using (var context = new IdeaPillsDbContext())
            {
                if (scc.HasAttachment)
                {
                    // Ids of pills that own at least one attachment with delete_status 0 are read
                    // once while the predicate is built and captured in it, as a snapshot from
                    // that moment.
                    string sql = "select distinct pill__id from ideapillattachment where delete_status=0";
                    List<int> ids = context.Database.SqlQuery<int>(sql).ToList();
                    whereExp = whereExp.And(e => ids.Contains(e._id));
                }
            }

            return whereExp;
        }
        
        /// <summary>
        /// A pill counts as shared when shared_status is 2 or 3 and share_pending_status is not 1.
        /// SetIdeaPillsColor writes 1 there, so a recoloured shared pill leaves the shared filter
        /// and matches its colour instead.
        /// </summary>
        private bool IsSharedPill(IdeaPillEntity e)
        {
            return (e.shared_status == 2 || e.shared_status == 3) && e.share_pending_status != 1;
        }

        public IdeaPillEntity GetIdealPillById(int id)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    return context.IdeaPills.Include("attachments").FirstOrDefault(e => e._id == id);
                }
                catch (Exception ex)
                {
                    Log.Message("GetIdealPillById: "+ex.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Finds the highest-positioned pill of the colour, then returns the pill of any colour
        /// with the next larger position. Example: that colour at 3 and 7 and other pills at 8 and
        /// 10 returns the pill at 8. Returns null when no pill has the colour, nothing sits above
        /// it, or the query fails.
        /// </summary>
        public IdeaPillEntity GetPrevIdeaPillOfColor(int color)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    var maxPosPill = context.IdeaPills.OrderByDescending(p => p.position).FirstOrDefault(e => e.color == color);
                    if (maxPosPill != null)
                    {
                        return context.IdeaPills.OrderBy(p => p.position).FirstOrDefault(p => p.position > maxPosPill.position);
                    }
                }
                catch (Exception)
                {
                }

                return null;
            }
        }

        public IdeaPillEntity GetPillBySyncId(long syncId)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    return context.IdeaPills.FirstOrDefault(e => e.syncId == syncId);
                }
                catch (Exception ex)
                {
                    Log.Message("GetPillBySyncId: " + ex.ToString());
                    return null;
                }
            }
        }

        public IdeaPillEntity GetPillByTextAndCreateTime(string text, long createTime)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // An exact match on text and time_stamp; when several rows match, the first
                    // one found is returned.
                    return context.IdeaPills.FirstOrDefault(e => e.text == text && e.time_stamp == createTime);
                }
                catch (Exception ex)
                {
                    Log.Message("GetPillByTextAndCreateTime: " + ex.ToString());
                    return null;
                }
            }
        }

        public bool HasNoMd5Attachment()
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // True when any uploaded attachment has a null or empty md5, not counting
                    // attachments of pills received from others.
                    if (context.IdeaPillAttachment.Count(p => string.IsNullOrEmpty(p.md5) && p.syncId > 0 && p.Pill.is_share_from_others!=1) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    Log.Message("HasNoMd5Attachment: " + ex.ToString());
                }
                return false;
            }
        }

        public IdeaPillAttachment GetAttachmentByMd5AndCreateTime(string md5, long? createTime)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    return context.IdeaPillAttachment.FirstOrDefault(e => e.md5 == md5 && e.time_stamp == createTime);
                }
                catch (Exception ex)
                {
                    Log.Message("GetAttachmentByMd5AndCreateTime: " + ex.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Pill is included so the owning pill can be read after the context is disposed.
        /// </summary>
        public IdeaPillAttachment GetAttachmentById(int id)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    return context.IdeaPillAttachment.Include("Pill").FirstOrDefault(p => p._id == id);
                }
                catch (Exception ex)
                {
                    Log.Message("GetAttachmentById: " + ex.ToString());
                    return null;
                }
            }
        }

        public IdeaPillAttachment GetAttachmentBySyncId(long syncId)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    return context.IdeaPillAttachment.Include("Pill").FirstOrDefault(p => p.syncId == syncId);
                }
                catch (Exception ex)
                {
                    Log.Message("GetAttachmentBySyncId: " + ex.ToString());
                    return null;
                }
            }
        }
    }
}
