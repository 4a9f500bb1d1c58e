using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.DB;
using Xunit;

namespace IxdaLia.Tests.IdeaPillsDb
{
    /// <summary>
    /// Runs IdeaPillDB on a real SQLite file: each test starts on a new file, which the migration creates.
    /// </summary>
    public class IdeaPillDBTests
    {
        /// <summary>
        /// A new file per test; the shared instance below is repointed to it by the constructor.
        /// </summary>
        private readonly string dbFile;
        private readonly IdeaPillDB db = IdeaPillDB.Ins;

        static IdeaPillDBTests()
        {
            // Runs once, before any test builds the entity model.
            PresentationCoreStandIn.Register();
        }

        public IdeaPillDBTests()
        {
            // Only the folder is made. The first database call finds no file and its migration
            // creates one.
            string dir = Path.Combine(Path.GetTempPath(), "IxdaLiaTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            dbFile = Path.Combine(dir, "IdeaPills.db");
            typeof(IdeaPillsDbContext).GetField("dbfile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, dbFile);
        }

        /// <summary>
        /// Positions 1, 2, 3…, so each pill has its own position and the listing follows the order
        /// of adding.
        /// </summary>
        private int nextPosition = 1;

        private int AddPill(string text, long color = 1)
        {
            int id = 0;
            // The result is the position the pill got, negative on failure; the id comes back
            // through ref.
            Assert.True(db.AddIdeaPill(new IdeaPillEntity { text = text, color = color, position = nextPosition++ }, ref id) >= 0);
            return id;
        }

        [Fact]
        public void MigrationCreatesTheSchemaOnANewFile()
        {
            Assert.False(File.Exists(dbFile));
            // A count on a file that does not exist yet creates the file and reads zero.
            Assert.Equal(0u, db.GetTotalSyncCount());

            using (var connection = new SQLiteConnection("Data Source=" + dbFile))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "select name from sqlite_master where type='table' order by name";
                var tables = new List<string>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tables.Add(reader.GetString(0));
                    }
                }
                // Subset, because the file may hold tables besides these four.
                Assert.Subset(new HashSet<string>(tables), new HashSet<string> { "IdeaPills", "IdeaPillAttachment", "SyncVersion", "__MigrationHistory" });
            }
            Assert.True(db.UpdateMigrationHistory());
        }

        [Fact]
        public void NoteSavedReadChangedAndDeleted()
        {
            // -1 asks for the top, which on an empty table is 0; a position in use also goes to the top.
            int first = 0, second = 0;
            Assert.Equal(0, db.AddIdeaPill(new IdeaPillEntity { text = "first", position = -1 }, ref first));
            // Position 0 is taken by the first pill, so the second goes to the top, position 1.
            Assert.Equal(1, db.AddIdeaPill(new IdeaPillEntity { text = "second", position = 0 }, ref second));
            Assert.Equal("second", db.GetIdealPillById(second).text);

            Assert.True(db.UpdateIdeaPill(new IdeaPillEntity(true) { _id = first, text = "changed" }));
            // The same update again changes nothing and gives false.
            Assert.False(db.UpdateIdeaPill(new IdeaPillEntity(true) { _id = first, text = "changed" }));
            Assert.Equal("changed", db.GetIdealPillById(first).text);

            // Trash first, then delete for good: a pill never synced leaves the table.
            Assert.True(db.RemoveIdeaPills(new List<int> { first }, 1));
            Assert.Equal(1, db.GetIdealPillById(first).delete_status);
            Assert.True(db.RestoreIdeaPills(new List<int> { first }));
            Assert.Equal(0, db.GetIdealPillById(first).delete_status);
            Assert.True(db.RemoveIdeaPills(new List<int> { first }, 1));
            Assert.True(db.ClearRemovedIdeaPills());
            Assert.Null(db.GetIdealPillById(first));

            // A synced pill stays as a delete marker for the next sync.
            Assert.True(db.UpdateIdeaPill(new IdeaPillEntity(true) { _id = second, syncId = 42 }));
            Assert.True(db.RemoveIdeaPills(new List<int> { second }, 2));
            Assert.Equal(2, db.GetPillBySyncId(42).delete_status);
        }

        [Fact]
        public void ASecondNoteAtTheTopGoesAboveTheFirst()
        {
            int first = 0, second = 0;
            Assert.Equal(0, db.AddIdeaPill(new IdeaPillEntity { text = "first", position = -1 }, ref first));
            // The top is the highest position: a second top note gets 1, above the first's 0.
            Assert.Equal(1, db.AddIdeaPill(new IdeaPillEntity { text = "second", position = -1 }, ref second));
        }

        [Fact]
        public void AttachmentsAreKeptWithTheirNote()
        {
            int pillId = AddPill("with files");
            int local = 0, synced = 0;
            // The note is linked by its _id alone.
            Assert.True(db.AddIdeaPillAttachment(new IdeaPillAttachment { Pill = new IdeaPillEntity { _id = pillId }, name = "a.png", url = "c:/a.png" }, ref local));
            Assert.True(db.AddIdeaPillAttachment(new IdeaPillAttachment { Pill = new IdeaPillEntity { _id = pillId }, name = "b.png", url = "c:/b.png", syncId = 7 }, ref synced));

            var pill = db.GetIdealPillById(pillId);
            Assert.Equal(new[] { "a.png", "b.png" }, pill.attachments.Select(a => a.name).OrderBy(n => n));
            Assert.Equal(pillId, db.GetAttachmentBySyncId(7).Pill._id);
            // Only the attachment without a cloud id needs sync.
            Assert.Equal(local, db.GetNeedSyncAttachment().Single()._id);

            // A never-synced attachment is removed; a synced one is marked deleted to sync.
            Assert.True(db.RemoveIdeaPillAttachment(pillId, local));
            Assert.True(db.RemoveIdeaPillAttachment(pillId, synced));
            var left = db.GetIdealPillById(pillId).attachments.Single();
            Assert.Equal(synced, left._id);
            // The synced attachment stays, marked deleted and needing sync, so the removal reaches
            // the server.
            Assert.Equal(1, left.delete_status);
            Assert.Equal(1, left.need_sync);
        }

        [Fact]
        public void SearchConditionsAndColourFilters()
        {
            int red = AddPill("red apple", 1);
            int yellow = AddPill("yellow pear", 2);
            int shared = AddPill("shared apple", 1);
            int done = AddPill("done task", 3);
            int trashed = AddPill("trashed apple", 1);
            int attached = 0;
            db.AddIdeaPillAttachment(new IdeaPillAttachment { Pill = new IdeaPillEntity { _id = yellow }, url = "c:/f.txt" }, ref attached);
            db.SetIdeaPillsShare(new List<int> { shared }, "someone");
            // Clearing the pending status completes the share; while it is pending the pill counts
            // under its colour.
            db.UpdateIdeaPill(new IdeaPillEntity(true) { _id = shared, share_pending_status = 0 });
            db.FinishIdeaPills(new List<int> { done });
            db.RemoveIdeaPills(new List<int> { trashed }, 1);

            Func<SearchConditions, int[]> query = scc => db.QueryIdeaPillsAdvanced(scc).Select(p => p._id).ToArray();
            // Default listing: highest position first (done 4, shared 3, yellow 2, red 1). Done
            // notes are in it; the trashed note is not.
            Assert.Equal(new[] { done, shared, yellow, red }, query(new SearchConditions()));
            // Text search leaves out the trashed apple and lists the shared one.
            Assert.Equal(new[] { shared, red }, query(new SearchConditions { SearchText = "apple", IsDone = true }));
            Assert.Equal(new[] { done }, query(new SearchConditions { IsDone = true }));
            Assert.Equal(new[] { trashed }, query(new SearchConditions { IsInRecycleBin = true }));
            Assert.Equal(new[] { yellow }, query(new SearchConditions { HasAttachment = true }));
            // While shared, a pill of colour 1 is not listed under red.
            Assert.Equal(new[] { red }, query(new SearchConditions { IdeaPillColor = PillColor.PillColorRed }));
            Assert.Equal(new[] { shared }, query(new SearchConditions { IdeaPillColor = PillColor.PillColorShared }));
            Assert.Equal(2, db.GetIdeaPillsCountAdvanced(new SearchConditions { SearchText = "apple" }));
            // Pages count from 1: page 1 of size 1 is the first row, the done note.
            Assert.Equal(new[] { done }, query(new SearchConditions { PageIndex = 1, PageSize = 1 }));

            // Recolouring a shared pill leaves its share pending: it then counts under its colour.
            Assert.True(db.SetIdeaPillsColor(new List<int> { shared }, 1));
            Assert.Equal(new[] { shared, red }, query(new SearchConditions { IdeaPillColor = PillColor.PillColorRed }));
            Assert.Empty(query(new SearchConditions { IdeaPillColor = PillColor.PillColorShared }));
        }

        [Fact]
        public void SyncVersionsAdvance()
        {
            Assert.Equal(0, db.GetCurrentSyncVersion().PillVersion);

            Assert.True(db.SaveCurrentSyncVersion(new SyncVersion { PillVersion = 5, AttachmentVersion = 3, AccessKeyId = "key" }));
            // Passing false keeps the stored AccessKeyId, which is still "key" below.
            Assert.True(db.SaveCurrentSyncVersion(new SyncVersion { PillVersion = 9, AttachmentVersion = 4, SortVersion = 2, AccessKeyId = "other" }, false));
            // Only SharedVersion is taken from this save; PillVersion stays 9, not 1.
            Assert.True(db.SaveCurrentSharedVersion(new SyncVersion { PillVersion = 1, SharedVersion = 6 }, false));

            SyncVersion ver = db.GetCurrentSyncVersion();
            Assert.Equal(new long?[] { 9, 4, 2, 6 }, new long?[] { ver.PillVersion, ver.AttachmentVersion, ver.SortVersion, ver.SharedVersion });
            Assert.Equal("key", ver.AccessKeyId);

            // A new pill needs sync until it has a cloud id; one shared from others never does.
            int mine = AddPill("mine");
            int others = AddPill("from others");
            // A pill shared from others has a cloud id and a share status, and is never sent back.
            db.UpdateIdeaPill(new IdeaPillEntity(true) { _id = others, syncId = 3, shared_status = 2, is_share_from_others = 1 });
            Assert.Equal(new[] { mine }, db.GetNeedSyncIdeaPills().Select(p => p._id));
            db.UpdateIdeaPill(new IdeaPillEntity(true) { _id = mine, syncId = 8 });
            Assert.Empty(db.GetNeedSyncIdeaPills());
            // Both pills now hold a cloud id: the count is 2.
            Assert.Equal(2u, db.GetTotalSyncCount());
        }
    }
}
