using System.IO;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.DataContract.FileSync;
using IxdaLia.Infrastructure;
using Xunit;

namespace IxdaLia.Tests.Program
{
    /// <summary>
    /// The data folder's move to another drive: the settings window plans it, the migration reads
    /// the plan, and each start points the data folder at the drive recorded after the move.
    /// </summary>
    [Collection("DevicePaths")]
    public class MigrationTests
    {
        /// <summary>
        /// The settings files live on the real disk, so their content is kept, removed for the
        /// test, and restored. The static root is restored too.
        /// </summary>
        private static void WithoutSettings(System.Action test)
        {
            string root = DevicePaths._rootDir;
            string[] paths = { DataMigrationHelper.settingPath, DataMigrationHelper.storageRootPathSetting };
            string[] kept = new string[2];
            for (int i = 0; i < 2; i++)
            {
                kept[i] = File.Exists(paths[i]) ? File.ReadAllText(paths[i]) : null;
                // Each test starts with neither file present.
                File.Delete(paths[i]);
            }
            try
            {
                test();
            }
            finally
            {
                DevicePaths._rootDir = root;
                for (int i = 0; i < 2; i++)
                {
                    // Whatever the test wrote is deleted before the kept content goes back.
                    File.Delete(paths[i]);
                    if (kept[i] != null)
                        File.WriteAllText(paths[i], kept[i]);
                }
            }
        }

        [Fact]
        public void PlannedMoveIsReadBack()
        {
            WithoutSettings(() =>
            {
                // A plan saved this way is read back by the migration from settingPath.
                DataMigrationHelper.SaveMigrationSetting("C:", "D:");
                var plan = XmlSerializeHelper.GetObjectFromXmlFile<MigrationDataSetting>(DataMigrationHelper.settingPath);
                Assert.Equal("C:", plan.OriginalDrive);
                Assert.Equal("D:", plan.TargetDrive);
            });
        }

        [Fact]
        public void StartFollowsTheRecordedDrive()
        {
            WithoutSettings(() =>
            {
                // With no recorded drive, the root stays as set.
                DevicePaths._rootDir = @"C:\Users\me\Documents\ValvodexWorkshop";
                DataMigrationHelper.InitRootPath();
                Assert.Equal(@"C:\Users\me\Documents\ValvodexWorkshop", DevicePaths.RootDir);

                XmlSerializeHelper.SaveObjectToXmlFile(DataMigrationHelper.storageRootPathSetting, new AppDataSetting { PartitionLetter = "E:" });
                DataMigrationHelper.InitRootPath();
                // Only the drive part changes: C: becomes E:, and the rest of the path is kept.
                Assert.Equal(@"E:\Users\me\Documents\ValvodexWorkshop", DevicePaths.RootDir);
            });
        }
    }
}
