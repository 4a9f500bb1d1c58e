/*
 * Keeps file snapshot records (checksum, size, path, type, modified time) in a database through an
 * Entity Framework context passed in at construction, and returns them to callers as data-contract
 * file items. Reads return every row of the table. Writes look a row up by lower-cased path,
 * change, add or remove it, and save at once. Each method logs the exception message and rethrows
 * it, so failures still reach the caller. The class is context-bound with a synchronization
 * attribute, so calls into one instance run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Contexts;
using DataContract = IxdaLia.DataContract;
using Log = IxdaLia.Infrastructure.Log;

namespace IxdaLia.FileSync.DB
{
    [Synchronization]
    public class FileSnapshot : ContextBoundObject
    {
        /// <summary>
        /// Set once in the constructor and shared by all methods; nothing here disposes it, so the
        /// creator of the context owns it.
        /// </summary>
        private SFSyncDbContext dbContext = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileSnapshot(SFSyncDbContext db)
        {
            if (db == null)
            {
                throw new Exception("FileSnapshot Construct db is null");
            }
            this.dbContext = db;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<DataContract.FileItem> GetAll()
        {
            var files = new List<DataContract.FileItem>();
            try
            {
                var set = this.dbContext?.Set<Entity.Snapshot>();
                if (set != null)
                {
                    // Enumerating the set queries the whole table with no filter by phone, so the
                    // list holds every stored snapshot.
                    foreach (Entity.Snapshot it in set)
                    {
                        files.Add(new DataContract.FileItem()
                        {
                            Checksum = it.Checksum,
                            Size = it.Size,
                            RelativePathName = it.PathName,
                            Type = it.Type,
                            ModifiedTime = it.ModifiedTime
                        });
                    }
                }
            }
            catch (Exception e)
            {
                Log.Message("SnapshotManagerEF(getAll) : " + e.Message);
                throw;
            }
            return files;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete(string path)
        {
            try
            {
                // Lower-casing both sides makes the match case-insensitive, e.g. "Docs/A.txt"
                // finds a row stored as "docs/a.txt". Only the path is compared, not the phone,
                // and only the first match is removed.
                var snapshot = this.dbContext.Set<Entity.Snapshot>().Where(s =>
                        s.PathName.ToLower() == path.ToLower()).FirstOrDefault();
                if (snapshot != null)
                {
                    this.dbContext.Set<Entity.Snapshot>().Remove(snapshot);
                    this.dbContext.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Log.Message("SnapshotManagerEF(delete) : " + e.Message);
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddOrUpdate(string path, string phoneId, string checksum, DateTime modifiedTime, ulong size)
        {
            try
            {
                // The key is the lower-cased path plus the exact phone id. A found row keeps its
                // stored path spelling and its Type, and only checksum, size and time change.
                var snapshot = this.dbContext.Set<Entity.Snapshot>().Where(
                    s => s.PathName.ToLower() == path.ToLower()
                    && s.PhoneID == phoneId
                ).FirstOrDefault();
                if (snapshot != null)
                {
                    snapshot.Checksum = checksum;
                    snapshot.Size = size;
                    snapshot.ModifiedTime = modifiedTime;
                }
                else
                {
                    this.dbContext.Set<Entity.Snapshot>().Add(new Entity.Snapshot
                    {
                        PathName = path,
                        Checksum = checksum,
                        PhoneID = phoneId,
                        Size = size,
                        ModifiedTime = modifiedTime
                    });
                }
                this.dbContext.SaveChanges();
            }
            catch (Exception e)
            {
                Log.Message("SnapshotManagerEF(add or update) : " + e.Message);
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CleanAll()
        {
            try
            {
                foreach (var snapshot in this.dbContext.Set<Entity.Snapshot>())
                {
                    // Every row is loaded and marked Deleted, and one SaveChanges sends all the
                    // deletes. On an empty table the save has nothing to do.
                    this.dbContext.Entry(snapshot).State = System.Data.Entity.EntityState.Deleted;
                }
                this.dbContext?.SaveChanges();
            }
            catch (Exception e)
            {
                Log.Message("SnapshotManagerEF(clean) : " + e.Message);
                throw;
            }
        }
    }
}
