/*
 * Maps four entity types to named SQLite tables in one database file under the user's application
 * data folder. The static constructor registers the SQLite provider before any instance exists.
 * The parameterless constructor installs an initializer that migrates to the latest version, and
 * the bool overload skips that step.
 */
using System;
using System.Data.Entity;
using System.Data.SQLite;
using IxdaLia.DataContract.IdeaPills;

namespace IxdaLia.IdeaPills.DB
{
    /// <summary>
    /// The DB Context representing the IdeaPills database
    /// </summary>
    public class IdeaPillsDbContext : DbContext 
    {
        private static string dbfile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\IxdaLia\IdeaPills\IdeaPills.db";
        public virtual DbSet<IdeaPillEntity> IdeaPills { get; set; }
        public virtual DbSet<IdeaPillAttachment> IdeaPillAttachment { get; set; }
        public virtual DbSet<SyncVersion> SyncVersion { get; set; }
        public virtual DbSet<PillsLocalModel> SharedPills { get; set; }

        static IdeaPillsDbContext()
        {
            Repos.SQLiteProviderRegistration.Register();
        }

        /// <summary>
        /// Passing true makes the context own the new connection and dispose it with itself.
        /// </summary>
        public IdeaPillsDbContext() : base(new SQLiteConnection(string.Format("Data Source={0}", dbfile)), true)
        {
            // SetInitializer is static for this context type, so it also governs later instances
            // made with the bool overload.
            Database.SetInitializer(new MigrateDatabaseToLatestVersion<IdeaPillsDbContext, Configuration>());
        }

        /// <summary>
        /// The argument's value is never read; only which overload is chosen matters.
        /// </summary>
        public IdeaPillsDbContext(bool WithoutMigration) : base(new SQLiteConnection(string.Format("Data Source={0}", dbfile)), true)
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<IdeaPillEntity>().HasKey(c => c._id);
            modelBuilder.Entity<IdeaPillEntity>().ToTable("IdeaPills");
            // Each attachment must belong to exactly one pill.
            modelBuilder.Entity<IdeaPillEntity>().HasMany(c => c.attachments).WithRequired(a => a.Pill);

            modelBuilder.Entity<IdeaPillAttachment>().HasKey(c => c._id);
            modelBuilder.Entity<IdeaPillAttachment>().ToTable("IdeaPillAttachment");
            modelBuilder.Entity<IdeaPillAttachment>().HasRequired(c => c.Pill);

            modelBuilder.Entity<SyncVersion>().HasKey(c => c._id);
            modelBuilder.Entity<SyncVersion>().ToTable("SyncVersion");

            modelBuilder.Entity<PillsLocalModel>().HasKey(c => c._id);
            modelBuilder.Entity<PillsLocalModel>().ToTable("SharedPills");

            base.OnModelCreating(modelBuilder);
        }
    }
}
