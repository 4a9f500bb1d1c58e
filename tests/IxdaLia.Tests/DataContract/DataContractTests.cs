using IxdaLia.DataContract;
using IxdaLia.DataContract.IdeaPills;
using Xunit;

namespace IxdaLia.Tests.DataContract
{
    public class DataContractTests
    {
        [Fact]
        public void PillCopyKeepsTheSyncIdUnlessAsked()
        {
            var cloud = new IdeaPillEntity { syncId = 7, text = "cloud", color = 2, modified = 1 };
            var local = new IdeaPillEntity { syncId = 3, text = "local" };

            // Copy takes the content fields but keeps the local syncId unless withSyncId is set.
            local.Copy(cloud);
            Assert.Equal(3, local.syncId);
            Assert.Equal("cloud", local.text);
            Assert.Equal(2, local.color);

            local.Copy(cloud, withSyncId: true);
            Assert.Equal(7, local.syncId);
        }

        [Fact]
        public void FileItemCloneSharesTheExtraData()
        {
            var item = new FileItem { RelativePathName = "a/b.jpg", Size = 5, ExtDataObj = new FileExtData() };
            var clone = item.Clone();
            Assert.Equal("a/b.jpg", clone.RelativePathName);
            // Clone shares ExtDataObj, so a change made through either item shows in both.
            Assert.Same(item.ExtDataObj, clone.ExtDataObj);
        }
    }
}
