/*
 * Entity Framework context for the recycle-bin SQLite file. Each instance opens its own
 * connection, which is closed along with the context.
 */
using FileSyncDatabaseSetup;
using FileSyncModelConfiguration;
using System.Data.Entity;
using System.Data.SQLite;

namespace RecycleBinStorage
{
    internal class RecycleBinDbContext : DbContext
    {
        /// <summary>
        /// Registers the SQLite provider once, before the first context of this type is created.
        /// </summary>
        static RecycleBinDbContext()
        {
            IxdaLia.FileSync.DB.SQLiteProviderRegistration.Register();
        }

        /// <summary>
        /// The recycle bin and star records live in one SQLite file under the user's application
        /// data folder.
        /// </summary>
        public RecycleBinDbContext() : base(new SQLiteConnection("Data Source=" + DbFile()), true)
        {
        }

        private static string DbFile()
        {
            // The file name is appended directly to the directory string that GetDataDir returns.
            return IxdaLia.Infrastructure.Utils.GetDataDir("FileSync") + "RecycleBin.db";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EnableLazyLoading()
        {
            Configuration.ProxyCreationEnabled = true;
            Configuration.LazyLoadingEnabled = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Runs when the model is first built: the tables are mapped first, then the
            // initializer is registered with the same builder.
            EntityTableConfigurator.ConfigureTables(modelBuilder);

            Database.SetInitializer<RecycleBinDbContext>(new FileSyncDatabaseInitializer(modelBuilder));
        }
    }
}
