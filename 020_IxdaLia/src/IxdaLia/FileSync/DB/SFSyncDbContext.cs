using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace IxdaLia.FileSync.DB
{
    public class SFSyncDbContext : DbContext
    {
        /// <summary>
        /// The field is public and the property only reads it, so callers set the phone id through
        /// the field.
        /// </summary>
        public string _phoneId;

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
            // Table mapping is configured before the initializer is set, because the initializer
            // receives this same builder.
            ModelConfiguration.Configure(modelBuilder);

            Database.SetInitializer(new SFSyncDbInitializer(modelBuilder));

        }
    }
}
