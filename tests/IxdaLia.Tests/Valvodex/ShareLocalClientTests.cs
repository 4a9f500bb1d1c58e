using System;
using System.IO;
using System.Reflection;
using IxdaLia.IdeaPills.Cloud;
using IxdaLia.IdeaPills.DB;
using Xunit;

namespace IxdaLia.Tests.Valvodex
{
    /// <summary>
    /// The local store of shared pills, on a new SQLite file per test.
    /// </summary>
    public class ShareLocalClientTests
    {
        /// <summary>
        /// The notes database path is static. Each test instance points it at a new file before any
        /// query.
        /// </summary>
        private readonly ShareLocalClient client = new ShareLocalClient();
        private readonly LocalDBSQLTableBase table = new LocalDBSQLTableBase("SharedPills");

        static ShareLocalClientTests()
        {
            PresentationCoreStandIn.Register();
        }

        public ShareLocalClientTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "IxdaLiaTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            typeof(IdeaPillsDbContext).GetField("dbfile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(dir, "IdeaPills.db"));
        }

        private int Count()
        {
            // Empty column and value lists select every row of the table.
            return table.QueryDataBy(false, new string[0], new string[0], new string[0], new string[0], null, null, null, null).Count;
        }

        [Fact]
        public void ASharedNoteIsSavedLocallyAndRemoved()
        {
            // The pending share has no syncId, so it is removed by its local _id. The synced one
            // is removed by syncId 77.
            var pending = new PillsLocalModel { text = "shared", OperType = (int)PillOperType.Share };
            var synced = new PillsLocalModel { text = "referenced", syncId = 77, OperType = (int)PillOperType.Reference };
            Assert.True(client.SaveShare(table, pending));
            Assert.True(client.SaveShare(table, synced));
            Assert.Equal(2, Count());

            // SaveShare must fill in pending._id. The count of zero afterwards shows that both
            // removals hit their rows.
            Assert.True(client.DeleteShareBy(table, pending._id));
            Assert.True(client.DeleteSyncedShareBy(table, 77));
            Assert.Equal(0, Count());
        }

        [Fact]
        public void OnlySharedOrReferencedPillsAreStored()
        {
            // An OperType left at its default, or set to None, is refused with a plain Exception.
            // Assert.Throws requires that exact type.
            Assert.Throws<Exception>(() => client.SaveShare(table, new PillsLocalModel { text = "own" }));
            Assert.Throws<Exception>(() => client.SaveShare(table, new PillsLocalModel { text = "own", OperType = (int)PillOperType.None }));
        }
    }
}
