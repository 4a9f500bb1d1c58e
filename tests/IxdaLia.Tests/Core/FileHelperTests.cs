using System;
using System.IO;
using System.Linq;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using Xunit;

namespace IxdaLia.Tests.Core
{
    /// <summary>
    /// The local copy of the phone's files lives under DevicePaths.RootDir; each test points it at a
    /// folder of its own.
    /// </summary>
    public class FileHelperTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "IxdaLiaCore" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured at construction, before the constructor repoints the root, so Dispose can
        /// restore it.
        /// </summary>
        private readonly string savedRoot = DevicePaths._rootDir;

        public FileHelperTests()
        {
            // Write does not create folders, so "sub" must exist before any test writes into it.
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            DevicePaths._rootDir = root;
        }

        public void Dispose()
        {
            DevicePaths._rootDir = savedRoot;
            Directory.Delete(root, true);
        }

        private string Write(string relative, int length)
        {
            var path = Path.Combine(root, relative);
            File.WriteAllBytes(path, new byte[length]);
            return path;
        }

        [Fact]
        public void FolderSizeAndListingTakeTheWholeTree()
        {
            Write("a.jpg", 3);
            var nested = Write(Path.Combine("sub", "b.jpg"), 5);

            // On a folder, FileSize sums every file in the tree: 3 + 5 = 8.
            Assert.Equal(8, FileHelper.FileSize(root));
            Assert.Equal(5, FileHelper.FileSize(nested));
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, FileHelper.GetAllFiles(root).Select(f => f.Name));
            Assert.Single(FileHelper.GetAllFiles(Path.Combine(root, "sub")));
        }

        [Fact]
        public void MoveReplacesTheTargetAndRemoveTakesRelativePaths()
        {
            var source = Write("a.jpg", 3);
            var target = Write(Path.Combine("sub", "a.jpg"), 7);

            Assert.True(FileHelper.Move(source, target));
            Assert.Equal(3, new FileInfo(target).Length);
            // Once the source has moved away, a second move reports false.
            Assert.False(FileHelper.Move(source, target));

            // Remove takes a path relative to RootDir with a leading slash. Removing a file that
            // is already gone still counts as success, and RemoveDir behaves the same.
            Assert.True(FileHelper.Remove("/sub/a.jpg", true));
            Assert.False(File.Exists(target));
            Assert.True(FileHelper.Remove("/sub/a.jpg", true));

            Assert.True(FileHelper.RemoveDir("sub"));
            Assert.False(Directory.Exists(Path.Combine(root, "sub")));
            Assert.True(FileHelper.RemoveDir("sub"));
        }

        [Fact]
        public void CheckFileAllowsTheExifSizeDifferenceOnly()
        {
            var path = Write("a.jpg", 100);

            Assert.True(FileHelper.CheckFile(path, 100));
            Assert.True(FileHelper.CheckFile(path, 52));
            Assert.True(FileHelper.CheckFile(path, 150));
            Assert.False(FileHelper.CheckFile(path, 99));
            Assert.False(FileHelper.CheckFile(Path.Combine(root, "missing.jpg")));
            // A missing file yields null rather than an exception.
            Assert.Null(FileHelper.GetFileItemByPath("missing.jpg"));
        }
    }
}
