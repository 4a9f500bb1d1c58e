using IxdaLia.DataContract.IdeaPills;
using IxdaLia.Infrastructure;
using System;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.CompilerServices;

namespace IxdaLia.IdeaPills.DB
{
    public partial class IdeaPillDB
    {
        /// <summary>
        /// Synchronized locks the instance, so these methods run one at a time on each IdeaPillDB
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool SaveSharedPillToLocalDB(PillsLocalModel pill)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    context.SharedPills.Add(pill);
                    context.SaveChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    // Failures are logged and returned as false, never thrown.
                    Log.Message("SaveSharedPillToLocalDB: " + ex.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Removes the shared-pill record with this local id.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool DeleteSharedPillRecord(long id)
        {
            return DeleteSharedPillsWhere("_id", id, "DeleteSharedPillRecord");
        }

        /// <summary>
        /// Removes the shared pill that the cloud knows by this id.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool DeleteSyncedSharedPill(long syncId)
        {
            return DeleteSharedPillsWhere("syncId", syncId, "DeleteSyncedSharedPill");
        }

        private bool DeleteSharedPillsWhere(string field, long id, string caller)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // Only the column name, "_id" or "syncId" from the two callers, goes into the
                    // SQL text; the id is bound as @id.
                    context.Database.ExecuteSqlCommand("delete from SharedPills where " + field + "=@id", new SQLiteParameter("@id", id));
                    // Returns true even when no row matched.
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Message(caller + ": " + ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Same single-row upsert as SaveCurrentSyncVersion, for the syncware version only.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool SaveCurrentSyncwareVersion(long syncwareVersion)
        {
            using (var context = new IdeaPillsDbContext())
            {
                try
                {
                    // The table holds at most one row: the first row is updated, or a row is added
                    // when the table is empty.
                    SyncVersion ver = context.SyncVersion.FirstOrDefault();
                    if (ver == null)
                    {
                        // A new row leaves its other version fields at their defaults.
                        context.SyncVersion.Add(new SyncVersion { SyncwareVersion = syncwareVersion });
                    }
                    else
                    {
                        ver.SyncwareVersion = syncwareVersion;
                    }
                    context.SaveChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Message("SaveCurrentSyncwareVersion: " + ex.ToString());
                }
                return false;
            }
        }
    }
}
