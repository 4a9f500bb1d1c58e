/*
 * Entity Framework context over one phone's SQLite sync file: the connection string comes from the
 * given file name, and the phone id is kept for callers through PhoneId.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite;

namespace IxdaLia.FileSync.DB
{
    public class SFSyncDbContext : DbContext
    {
        public string _phoneId;

        /// <summary>
        /// Registers the SQLite provider once, before the first context of this type is created.
        /// </summary>
        static SFSyncDbContext()
        {
            SQLiteProviderRegistration.Register();
        }

        /// <summary>
        /// Opens the phone's sync database, the SQLite file dbName; the context owns the connection.
        /// </summary>
        public SFSyncDbContext(string phoneId, string dbName) : base(new SQLiteConnection("Data Source=" + dbName), true)
        {
            _phoneId = phoneId;
        }

        public string PhoneId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _phoneId;
            }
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
            // Runs when the model is first built. The tables are mapped, then the
            // drop-and-recreate initializer is registered with the same builder.
            ModelConfiguration.Configure(modelBuilder);

            Database.SetInitializer(new SFSyncDbInitializer(modelBuilder));

        }
    }
}
