/*
 * Maps the FileStar and RecyleBinItem entity types to table names held in MessageName constants,
 * and renames the recycle-bin item's PathName column, all on the supplied model builder.
 */
using IxdaLia.DataContract.FileSync;
using IxdaLia.Infrastructure;
using System.Data.Entity;

namespace FileSyncModelConfiguration
{
    internal class EntityTableConfigurator
    {
        public static void ConfigureTables(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<FileStar>().ToTable(MessageName.FileStarTable);
            modelBuilder.Entity<RecyleBinItem>().ToTable(MessageName.RecyleBinItemTable);
            // The recycle-bin clean-up SQL groups rows by the _PathName column.
            modelBuilder.Entity<RecyleBinItem>().Property(p => p.PathName).HasColumnName("_PathName");
        }
    }
}
