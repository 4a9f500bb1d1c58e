using System.Data.Entity.Migrations;
using System.Data.SQLite.EF6.Migrations;

namespace IxdaLia.IdeaPills.DB
{
    /// <summary>
    /// Configuration class for the Entity Framework Migration - sets up migration for the IdeaPills database
    /// </summary>
    internal class Configuration : DbMigrationsConfiguration<IdeaPillsDbContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = true;
            // Allows automatic migrations to drop columns or tables, losing their data.
            AutomaticMigrationDataLossAllowed = true;
            // Migration SQL is produced by the SQLite generator for this provider name.
            SetSqlGenerator("System.Data.SQLite", new SQLiteMigrationSqlGenerator());
        }

        protected override void Seed(IdeaPillsDbContext context)
        {
        }
    }
}
