/*
 * Database initializer for the recycle-bin SQLite context that drops and recreates the database
 * whenever the Code First model changes.
 */
using System.Data.Entity;
using RecycleBinStorage;
using SQLite.CodeFirst;

namespace FileSyncDatabaseSetup
{
    internal class FileSyncDatabaseInitializer : SqliteDropCreateDatabaseWhenModelChanges<RecycleBinDbContext>
    {
        public FileSyncDatabaseInitializer(DbModelBuilder modelBuilder) : base(modelBuilder)
        {
        }

        /// <summary>
        /// The override is empty, so a recreated database starts with no rows.
        /// </summary>
        protected override void Seed(RecycleBinDbContext context)
        {
        }
    }
}
