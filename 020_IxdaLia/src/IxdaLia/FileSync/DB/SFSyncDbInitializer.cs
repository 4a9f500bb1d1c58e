/*
 * Drops and recreates the SQLite sync database when its model changes. Seed is empty, so a
 * recreated database starts with no rows.
 */
using SQLite.CodeFirst;
using System.Data.Entity;

namespace IxdaLia.FileSync.DB
{
    public class SFSyncDbInitializer : SqliteDropCreateDatabaseWhenModelChanges<SFSyncDbContext>
    {
        public SFSyncDbInitializer(DbModelBuilder modelBuilder)
            : base(modelBuilder)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Seed(SFSyncDbContext context)
        {
        }
    }
}
