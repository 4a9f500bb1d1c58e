/*
 * Maps the Setting and Snapshot entity types to the tables named Setting and Snapshot when
 * Configure is given the Entity Framework model builder.
 */
using IxdaLia.FileSync.DB.Entity;

namespace IxdaLia.FileSync.DB
{
	public class ModelConfiguration
	{
		public static void Configure(System.Data.Entity.DbModelBuilder modelBuilder)
		{
			ConfigSetting(modelBuilder);
			ConfigSnapshot(modelBuilder);
		}
		static void ConfigSetting(System.Data.Entity.DbModelBuilder modelBuilder)
		{
			modelBuilder.Entity<Setting>().ToTable("Setting");
		}
		static void ConfigSnapshot(System.Data.Entity.DbModelBuilder modelBuilder)
		{
			modelBuilder.Entity<Snapshot>().ToTable("Snapshot");
		}
	}
}
