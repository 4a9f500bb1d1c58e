using System;
using System.IO;
using System.Linq;
using System.Reflection;
using IxdaLia.DataContract.FileSync;
using IxdaLia.FileSync;
using RecycleBinData;
using RecycleBinHelpers;
using StarredFileSync;
using Xunit;

namespace IxdaLia.Tests.FileSync
{
    [Collection("DevicePaths")]
    public class RecycleBinTests
    {
        static RecycleBinTests()
        {
            PresentationCoreStandIn.Register();
        }

        [Fact]
        public void RestoringAPathTheBinDoesNotHoldFails()
        {
            Assert.False(RecycleBinHelper.RestoreFromRecycleBin(".RecyleBin/none/" + Guid.NewGuid().ToString("N") + ".jpg"));
        }

        [Fact]
        public void AFileInTheBinIsRestoredAndItsRecordRemoved()
        {
            using (var root = new TempDeviceRoot())
            {
                string binPath = ".RecyleBin/" + Guid.NewGuid().ToString("N") + "/a.jpg";
                root.Write(binPath, "a");
                RecycleBinManager.GetInstance().UpsertItem(new RecyleBinItem { PathName = binPath, OriginalPathName = "a.jpg", DeleteTime = DateTime.Now });

                Assert.True(RecycleBinHelper.RestoreFromRecycleBin(binPath));
                Assert.True(File.Exists(root.Full("a.jpg")));
                Assert.Null(RecycleBinManager.GetInstance().FindItemByPath(binPath));
            }
        }

        [Fact]
        public void PurgingAStoredBinPathDeletesItsFolder()
        {
            using (var root = new TempDeviceRoot())
            {
                string binPath = ".RecyleBin/" + Guid.NewGuid().ToString("N") + "/a.jpg";
                string file = root.Write(binPath, "a");

                Assert.True(RecycleBinHelper.PurgeRecycleBinItems(new[] { binPath }));
                Assert.False(Directory.Exists(Path.GetDirectoryName(file)));
            }
        }

        [Fact]
        public void AFileThatCannotBeMovedToTheBinIsNotReturnedAndKeepsItsStar()
        {
            using (var root = new TempDeviceRoot())
            {
                string name = Guid.NewGuid().ToString("N") + ".jpg";
                string file = root.Write(name, "a");
                root.Write(".RecyleBin", "a file where the bin folder should be");
                StarredFileRepository.Instance().SetStar(name);

                Assert.Empty(RecycleBinHelper.MoveFilesToRecycleBin(new[] { file }));
                Assert.True(StarredFileRepository.Instance().IsStarred(name));
            }
        }

        [Fact]
        public void TheSchedulerRemovesFilesOlderThanThirtyDaysAndUnstarsExpiredRecords()
        {
            using (var root = new TempDeviceRoot())
            {
                string old = root.Write(".RecyleBin/g1/old.jpg", "o");
                File.SetLastWriteTime(old, DateTime.Now.AddDays(-30));
                string fresh = root.Write(".RecyleBin/g2/fresh.jpg", "f");
                File.SetLastWriteTime(fresh, DateTime.Now.AddDays(-29));
                string expired = ".RecyleBin/" + Guid.NewGuid().ToString("N") + "/gone.jpg";
                string recent = ".RecyleBin/" + Guid.NewGuid().ToString("N") + "/kept.jpg";
                RecycleBinManager.GetInstance().UpsertItems(new[]
                {
                    new RecyleBinItem { PathName = expired, OriginalPathName = "a.jpg", DeleteTime = DateTime.Now.AddDays(-32) },
                    new RecyleBinItem { PathName = recent, OriginalPathName = "b.jpg", DeleteTime = DateTime.Now.AddDays(-30) },
                });
                StarredFileRepository.Instance().SetStar(expired);
                StarredFileRepository.Instance().SetStar(recent);

                typeof(RecycleBinScheduler).GetMethod("CheckRecycleBin", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null });

                Assert.False(Directory.Exists(Path.GetDirectoryName(old)));
                Assert.True(File.Exists(fresh));
                Assert.False(StarredFileRepository.Instance().IsStarred(expired));
                Assert.True(StarredFileRepository.Instance().IsStarred(recent));
            }
        }
    }
}
