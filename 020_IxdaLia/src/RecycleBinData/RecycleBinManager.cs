/*
 * Stores recycle-bin records in SQLite through one shared manager object. Every method opens a
 * fresh RecycleBinDbContext, queries or changes the RecyleBinItem set, saves, and disposes the
 * context. Because of this, no entity stays tracked between calls, and returned items are
 * detached. Most lookups match paths case-insensitively by lower-casing both sides. The class is
 * context-bound with a synchronization attribute, so calls into the instance run one at a time.
 * The purge also clears stars on old entries through the starred-file repository.
 */
using IxdaLia.DataContract.FileSync;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.Extension;
using RecycleBinStorage;
using StarredFileSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Contexts;

namespace RecycleBinData
{
    [Synchronization]
    internal class RecycleBinManager : ContextBoundObject
    {
        #region singleton

        private static RecycleBinManager instance = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private RecycleBinManager()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RecycleBinManager GetInstance()
        {
            // Created on the first request and reused afterwards.
            if (instance == null)
                instance = new RecycleBinManager();
            return instance;
        }
        #endregion

        #region public methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpsertItem(RecyleBinItem item)
        {
            using (var db = new RecycleBinDbContext())
            {
                var set = db.Set<RecyleBinItem>();
                // This lookup compares paths exactly, unlike the other methods, so "A.txt" does
                // not replace a stored "a.txt".
                var find = set.Where(p => p.PathName == item.PathName).FirstOrDefault();
                if (find != null)
                {
                    // The old row for the path is removed and the new item added, and both changes
                    // go out in the same SaveChanges.
                    set.Remove(find);
                }
                set.Add(item);
                db.SaveChanges();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpsertItems(RecyleBinItem[] items)
        {
            using (var db = new RecycleBinDbContext())
            {
                foreach (var i in items)
                {
                    var set = db.Set<RecyleBinItem>();
                    var find = set.Where(p => p.PathName.ToLower() == i.PathName.ToLower()).FirstOrDefault();
                    if (find != null)
                    {
                        set.Remove(find);
                    }
                    set.Add(i);
                }
                // All items are written by one SaveChanges after the loop.
                db.SaveChanges();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] RemoveItemsByPath(string[] paths)
        {
            var recovered = new List<string>();
            using (var db = new RecycleBinDbContext())
            {
                var set = db.Set<RecyleBinItem>();
                // With null paths nothing is saved and an empty array is returned.
                if (paths != null)
                {
                    foreach (var p in paths)
                    {
                        var find = set.Where(i => i.PathName.ToLower() == p.ToLower()).FirstOrDefault();
                        if (find != null)
                        {
                            set.Remove(find);
                            // The result lists the original locations of the removed items in
                            // input order. Paths with no record are skipped.
                            recovered.Add(find.OriginalPathName);
                        }
                    }
                    db.SaveChanges();
                }
            }
            return recovered.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveItem(RecyleBinItem item)
        {
            using (var db = new RecycleBinDbContext())
            {
                var set = db.Set<RecyleBinItem>();
                if (item != null)
                {
                    // Removing an item that this context is not tracking makes Entity Framework
                    // throw, so the item is attached to this context first.
                    set.Attach(item);
                    set.Remove(item);
                }
                // With a null item this save has no changes to write.
                db.SaveChanges();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecyleBinItem FindItemByPath(string path)
        {
            using (var db = new RecycleBinDbContext())
            {
                var find = db.Set<RecyleBinItem>().Where(p => p.PathName.ToLower() == path.ToLower()).FirstOrDefault();
                if (find != null)
                {
                    return find;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void PurgeExpiredItems()
        {
            using (var db = new RecycleBinDbContext())
            {
                // ToList loads the whole table, and the age test runs in memory. Days counts whole
                // days, so an item deleted 30 days 23 hours ago is not overdue, and one deleted 31
                // days ago is.
                var overdue = db.Set<RecyleBinItem>().ToList().Where(p => (DateTime.Now - p.DeleteTime).Days > 30);
                foreach (var item in overdue)
                {
                    // Each overdue item loses the star on its path.
                    StarredFileRepository.Instance().RemoveStar(item.PathName);
                }
                // For each _PathName, only the row with the highest ROWID is kept, and the count
                // of deleted rows is returned. For example, three rows for one path leave one and
                // return 2.
                var removedDuplicates = db.Database.ExecuteSqlCommand("DELETE FROM RecyleBinItem WHERE ROWID NOT IN(SELECT MAX(ROWID) FROM RecyleBinItem GROUP BY _PathName)");
                db.SaveChanges();
                // The count is logged only when rows were removed.
                if (removedDuplicates > 0)
                    Log.Message("RecyleBinManager(Clean) : 清除了 "+ removedDuplicates);
            }
        }
        #endregion
    }
}
