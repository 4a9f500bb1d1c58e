using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileSyncPlanning;
using IxdaLia.DataContract;
using Xunit;

namespace IxdaLia.Tests.FileSync
{
    /// <summary>
    /// The planner compares each side with the last synced snapshot: the phone's list with the
    /// phone snapshot, the PC's list with the PC snapshot.
    /// </summary>
    [Collection("DevicePaths")]
    public class SyncPlannerTests
    {
        private static FileItem F(string path, string checksum)
        {
            return new FileItem { RelativePathName = path, Checksum = checksum, Size = 1 };
        }

        private static List<FileSyncAction> Plan(FileItem[] phoneSnapshot, FileItem[] phone, FileItem[] pcSnapshot, FileItem[] pc)
        {
            // Planning here needs no constructor argument, so null is passed.
            return new FileSyncPlanner(null).BuildSyncActions(phoneSnapshot.ToList(), phone.ToList(), pcSnapshot.ToList(), pc.ToList());
        }

        private static string Describe(List<FileSyncAction> actions)
        {
            // Actions are sorted so the assertions do not depend on the order the planner returns
            // them in.
            return string.Join(";", actions.Select(a => a.Type + " " + a.RemoteFile.file.RelativePathName).OrderBy(s => s));
        }

        [Fact]
        public void NewFilesGoToTheOtherSide()
        {
            var none = new FileItem[0];
            Assert.Equal("Download /p/a.jpg", Describe(Plan(none, new[] { F("/p/a.jpg", "1") }, none, none)));
            Assert.Equal("Upload /p/b.jpg", Describe(Plan(none, none, none, new[] { F("/p/b.jpg", "2") })));
        }

        [Fact]
        public void ChangedFilesGoToTheOtherSide()
        {
            var snap = new[] { F("/p/a.jpg", "1") };
            // Only the phone changed, so it downloads. When both sides still match the snapshot,
            // nothing is planned.
            Assert.Equal("Download /p/a.jpg", Describe(Plan(snap, new[] { F("/p/a.jpg", "2") }, snap, new[] { F("/p/a.jpg", "1") })));
            Assert.Equal("Upload /p/a.jpg", Describe(Plan(snap, new[] { F("/p/a.jpg", "1") }, snap, new[] { F("/p/a.jpg", "2") })));
            Assert.Empty(Plan(snap, new[] { F("/p/a.jpg", "1") }, snap, new[] { F("/p/a.jpg", "1") }));
        }

        [Fact]
        public void DeletedFilesPlanASkip()
        {
            var snap = new[] { F("/p/a.jpg", "1") };
            // A file gone from one side while unchanged on the other plans a Skip, not a delete on
            // the other side.
            Assert.Equal("Skip /p/a.jpg", Describe(Plan(snap, new FileItem[0], snap, new[] { F("/p/a.jpg", "1") })));
            Assert.Equal("Skip /p/a.jpg", Describe(Plan(snap, new[] { F("/p/a.jpg", "1") }, snap, new FileItem[0])));
        }

        [Fact]
        public void RenamedFilesGoToTheOtherSideUnderTheNewName()
        {
            var snap = new[] { F("/p/a.jpg", "1") };
            // The same checksum under a new path counts as a rename. The new path is transferred
            // and the old one skipped.
            Assert.Equal("Download /p/renamed.jpg;Skip /p/a.jpg", Describe(Plan(snap, new[] { F("/p/renamed.jpg", "1") }, snap, snap)));
            Assert.Equal("Skip /p/a.jpg;Upload /p/renamed.jpg", Describe(Plan(snap, snap, snap, new[] { F("/p/renamed.jpg", "1") })));
        }
    }
}
