using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace IxdaLia.FileSync.DB
{
    /// <summary>
    /// Registers System.Data.SQLite with EF6 in code, where an app.config would name it: the provider's
    /// SQLiteConnection gives no DbProviderFactory of its own here. It hooks DbConfiguration.Loaded, so it
    /// stays apart from other assemblies' contexts; once EF's configuration is in use (another SQLite
    /// context registered it first) there is nothing left to add.
    /// </summary>
    internal static class SQLiteProviderRegistration
    {
        private const string InvariantName = "System.Data.SQLite";

        public static void Register()
        {
            try
            {
                DbConfiguration.Loaded += (sender, e) =>
                {
                    var services = (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));
                    e.AddDependencyResolver(new SingletonDependencyResolver<IDbProviderFactoryResolver>(new FactoryResolver()), true);
                    e.AddDependencyResolver(new SingletonDependencyResolver<IProviderInvariantName>(new ProviderInvariantName(), k => k is SQLiteFactory || k is SQLiteProviderFactory), true);
                    e.AddDependencyResolver(new SingletonDependencyResolver<DbProviderFactory>(SQLiteFactory.Instance, InvariantName), true);
                    e.AddDependencyResolver(new SingletonDependencyResolver<DbProviderServices>(services, InvariantName), true);
                };
            }
            catch (InvalidOperationException)
            {
            }
        }

        private class FactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                return connection is SQLiteConnection ? SQLiteFactory.Instance : DbProviderFactories.GetFactory(connection);
            }
        }

        private class ProviderInvariantName : IProviderInvariantName
        {
            public string Name { get { return InvariantName; } }
        }
    }
}
