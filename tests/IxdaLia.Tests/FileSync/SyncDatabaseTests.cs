using System;
using System.IO;
using System.Linq;
using IxdaLia.FileSync.DB;
using Xunit;

namespace IxdaLia.Tests.FileSync
{
    /// <summary>
    /// The sync database is a SQLite file whose tables the initializer makes from the EF6 model.
    /// </summary>
    public class SyncDatabaseTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "IxdaLiaSyncDb" + Guid.NewGuid().ToString("N") + ".db");

        public void Dispose()
        {
            // File.Delete does not throw for a missing file, so a test that never created the
            // database still disposes cleanly.
            File.Delete(file);
        }

        [Fact]
        public void SnapshotsAndSettingsAreKeptAcrossOpenings()
        {
            var time = new DateTime(2024, 5, 6, 7, 8, 9);
            using (var db = new SFSyncDbContext("phone1", file))
            {
                var snapshot = new FileSnapshot(db);
                snapshot.AddOrUpdate("/DCIM/a.jpg", "phone1", "c1", time, 10);
                snapshot.AddOrUpdate("/DCIM/b.jpg", "phone1", "c2", time, 20);
                // Paths are matched without regard to case. This updates the "/DCIM/a.jpg" entry,
                // which keeps its first spelling and takes checksum c3.
                snapshot.AddOrUpdate("/dcim/A.JPG", "phone1", "c3", time, 30);
                snapshot.Delete("/DCIM/b.jpg");
                var setting = new LocalSyncSetting(db);
                setting.AppVersion = 14;
                setting.IsAutoSync = true;
                setting.LastSyncTime = time;
            }

            // Reopening the same file proves the values were written to disk, not just held by the
            // first context.
            using (var db = new SFSyncDbContext("phone1", file))
            {
                var item = new FileSnapshot(db).GetAll().Single();
                Assert.Equal("/DCIM/a.jpg", item.RelativePathName);
                Assert.Equal("c3", item.Checksum);
                var setting = new LocalSyncSetting(db);
                Assert.Equal(14, setting.AppVersion);
                Assert.True(setting.IsAutoSync);
                Assert.Equal(time, setting.LastSyncTime);
                // IsSyncBefore reads true once a sync time has been saved, and false in a new
                // database.
                Assert.True(setting.IsSyncBefore);

                new FileSnapshot(db).CleanAll();
                Assert.Empty(new FileSnapshot(db).GetAll());
            }
        }

        [Fact]
        public void ANewDatabaseHasNoSettings()
        {
            using (var db = new SFSyncDbContext("phone1", file))
            {
                var setting = new LocalSyncSetting(db);
                // Settings never saved read as defaults: zero and false.
                Assert.Equal(0, setting.AppVersion);
                Assert.False(setting.IsAutoSync);
                Assert.False(setting.IsSyncBefore);
            }
        }
    }
}
