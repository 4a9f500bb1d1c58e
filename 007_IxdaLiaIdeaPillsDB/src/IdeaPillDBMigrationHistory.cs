/*
 * Points every row of Entity Framework's __MigrationHistory table at the
 * IxdaLia.IdeaPills.DB.Configuration context key, so migrations recorded under another key belong
 * to that configuration; returns false if the statement throws.
 */
using System;

namespace IxdaLia.IdeaPills.DB
{
    public partial class IdeaPillDB
    {
        public bool UpdateMigrationHistory()
        {
            using (var context = new IdeaPillsDbContext(true))
            {
                try
                {
                    string sql = string.Format("Update __MigrationHistory set ContextKey='IxdaLia.IdeaPills.DB.Configuration' where ContextKey<>'IxdaLia.IdeaPills.DB.Configuration'");
                    context.Database.ExecuteSqlCommand(sql);
                    return true;
                }
                catch(Exception)
                {
                    return false;
                }
            }
        }
    }
}
