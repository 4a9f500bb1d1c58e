/*
 * Keeps per-file star records (a starred flag, an orientation and a modify time, keyed by relative
 * path) in the FileStar table reached through RecycleBinStorage.RecycleBinDbContext. One lazily
 * created instance serves all callers, and every method opens its own short-lived database
 * context, so no entity or connection is shared between calls. All path lookups compare
 * lower-cased values, so "A/B.jpg" and "a/b.jpg" reach the same record. Writes go through
 * SaveChanges, and failures are logged and turned into false, null or a partial result instead of
 * being thrown.
 */
using IxdaLia.Infrastructure;
using  IxdaLia.DataContract.FileSync;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace StarredFileSync
{
    /// <summary>
    /// Because the class derives from ContextBoundObject, this attribute makes the runtime
    /// serialize calls that enter the instance through its context, so two callers cannot run these
    /// instance methods on it at the same time.
    /// </summary>
    [System.Runtime.Remoting.Contexts.Synchronization]
    internal class StarredFileRepository : ContextBoundObject
    {
        
        /// <summary>
        /// Holds the single shared instance; it stays null until the first call to Instance().
        /// </summary>
        private static StarredFileRepository instance;

        
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        
        private StarredFileRepository()
        {
        }

        /// <summary>
        /// Returns the shared repository, building it on the first call; later calls return that
        /// same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
            .NoInlining)]
        
        [System.Runtime.CompilerServices.SpecialName]
        public static StarredFileRepository Instance()
        {
            if ( instance==null)
            {
                 instance=new StarredFileRepository();
                
            }
            return  instance;
            
        }

        
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetStar(string relativePath)
        {
            
            // The path is held in a field of a small class, so the query lambda reads that field
            // and LINQ to Entities can send its value to the database as a parameter.
            var lookup = new SetStarContext { relativePath = relativePath };
            {
                try
                {
                    using (DbContext db = new  RecycleBinStorage.RecycleBinDbContext())
                    {
                        // Both sides are lower-cased, so the match ignores case; FirstOrDefault
                        // gives null when no row matches and takes the first row if several match.
                        FileStar star =
                            db.Set<FileStar>().FirstOrDefault(e => e.RelativePathName.ToLower() == lookup.relativePath.ToLower());
                        // With no record yet, a new starred row is inserted, and its path is
                        // stored exactly as given, without changing separators.
                        if (star == null)
                        {
                            star = new FileStar()
                            {
                                IsStar = true,
                                RelativePathName = lookup.relativePath,
                                StarModifyTime = DateTime.Now,
                            };
                            db.Set<FileStar>().Add(star);
                        }
                        else
                        {
                            star.StarModifyTime = DateTime.Now;
                            star.IsStar = true;
                        }

                        // Both the insert and the update are written here; returning true means
                        // the row is saved and marked starred.
                        db.SaveChanges();
                        return true;
                    }
                }
                catch ( Exception e)
                {
                   // Any failure (opening the database, querying, saving) is logged, and false is
                   // returned, so nothing is thrown to the caller.
                   Log.Message("java裝飾者["+ e.Message);
                   return false;
                }

            }

        
        }

        
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ClearStar(string relativePath)
        {
            var lookup = new ClearStarContext { relativePath = relativePath };
            {
                try
                {
                    using (DbContext db = new RecycleBinStorage.RecycleBinDbContext() )
                    {
                        FileStar star =
                            db.Set<FileStar>().FirstOrDefault(e => e.RelativePathName.ToLower() == lookup.relativePath.ToLower());
                        // Only an existing record is changed; its row is kept with IsStar false,
                        // so its orientation is not lost.
                        if ( star != null)
                        {
                            star.StarModifyTime = DateTime.Now;
                            star.IsStar = false;

                        }

                        // Runs even when no record was found, so an unknown path still returns
                        // true with nothing written.
                        db.SaveChanges();
                        return true;
                    }
                }
                catch ( Exception e)
                {
                    Log.Message("UnStar [{0}],{1}", lookup.relativePath, e.Message);
                    
                    return false;
                }
            }
        }

        
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsStarred(string relativePath)
        {
            var lookup = new IsStarredContext { relativePath = relativePath };
            {
                try
                {
                     using (DbContext db=new RecycleBinStorage.RecycleBinDbContext())
                     {
                         FileStar star =
                             db.Set<FileStar>().FirstOrDefault(e => e.RelativePathName.ToLower() == lookup.relativePath.ToLower());
                         // A path with no record, or one whose flag was cleared, both read as not
                         // starred; a database error also gives false, so false cannot tell the
                         // cases apart.
                         if ( star!=null)
                         {
                             return star.IsStar;

                         }
                         return false;
                     }
                }
                catch ( Exception e)
                {
                     Log.Message( "Is Star目标库已经存在["+ e.Message);
                     return false;

                }
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  List<FileStar> GetAllStars()
        {
            try
            {
                using (DbContext db = new RecycleBinStorage.RecycleBinDbContext())
                {
                    // Loads every row, starred or not, including rows made only to hold an
                    // orientation; an empty table gives an empty list, which differs from the null
                    // returned on failure.
                    return db.Set< FileStar>().ToList();
                }
            }
            catch ( Exception e)
            {
                Log.Message( "GetRemarkList from DB error :"+ e.Message+e.StackTrace);
                return  null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveStar(string relativePathName)
        {
            // Unlike ClearStar, this deletes the row itself, so any stored orientation goes with
            // it.
            var lookup = new RemoveStarContext { relativePathName = relativePathName };
            {
                try
                {
                    using (DbContext db=new RecycleBinStorage.RecycleBinDbContext())
                    {
                        FileStar star =
                            db.Set<FileStar>().FirstOrDefault(e => e.RelativePathName.ToLower() == lookup.relativePathName.ToLower());
                        if ( star!=null)
                        {
                            // SaveChanges is called only when a row was found, so an unknown path
                            // touches nothing.
                            db.Set< FileStar>().Remove(star);
                            db.SaveChanges();

                        }
                    }
                }
                catch ( Exception e)
                {
                    Log.Message( "RemoveStarRecord 失败:"+ e.Message);
                }
                
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveStars(string[] relativePathNames)
        {
            // All deletions share one context and one SaveChanges, so they are committed together;
            // an exception partway through the loop means none of them are saved.
            try
            {
                using (DbContext db=new RecycleBinStorage.RecycleBinDbContext())
                {
                    if (relativePathNames!=null&&relativePathNames.Count()>0)
                    {
                        foreach (var i in relativePathNames)
                        {
                            // A new holder is made for each path, so each query reads that loop
                            // step's path.
                            var context = new RemoveStarsContext
                            {
                                relativePathName = i
                            };
                            FileStar star =
                                db.Set<FileStar>()
                                    .FirstOrDefault(e => e.RelativePathName.ToLower() == context.relativePathName.ToLower());
                            if ( star!=null)
                            {
                                db.Set<FileStar>().Remove(star);

                            }
                        }

                    }
                    // Runs even for a null or empty array, in which case there is nothing pending
                    // to save.
                    db.SaveChanges();
                }
            }
            catch ( Exception e)
            {
                Log.Message("RemoveStarRecord 失败:" + e.Message);

            }
        }

        
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RenameStar(string originalRelativePath,string newRelativePath)
        {
            // Only the old path is held for the query; the new path is used only for the
            // assignment below.
            var lookup = new RenameStarContext { originalRelativePath = originalRelativePath };
            {
                try
                {
                    using (DbContext db = new RecycleBinStorage.RecycleBinDbContext())
                    {
                        FileStar star =
                            db.Set<FileStar>().FirstOrDefault(f => f.RelativePathName.ToLower() == lookup.originalRelativePath.ToLower());
                        if ( star!=null)
                        {
                            // The new path is stored with forward slashes, e.g. "photos\\2\\a.jpg"
                            // becomes "photos/2/a.jpg"; when the old path has no record nothing is
                            // created.
                            star.RelativePathName = newRelativePath.Replace('\\', '/');
                            db.SaveChanges();


                        }
                        
                    }

                }
                catch ( Exception ex)
                {
                    Log.Message( "MoveStarFilePath 错误 ["+ ex.Message+ex.StackTrace);
                }
            }
        }

        
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<FileStar> UpdateMovedStars(MoveFileItem[] items)
        {
            // Made before the try, so the caller gets the stars moved so far even if a later item
            // fails.
            var movedStars = new List<FileStar>();
            {
                try
                {
                    using (DbContext db=new RecycleBinStorage.RecycleBinDbContext())
                    {
                        if (items!=null)
                        {
                            foreach (var item in items)
                            {
                                var context=new MoveStarContext { Item = item };
                                // Each item's OriginPath is matched case-insensitively; an item
                                // with no record is skipped and not added to the result.
                                FileStar star=
                                    db.Set<FileStar>().FirstOrDefault(e => e.RelativePathName.ToLower() == context.Item.OriginPath.ToLower());
                                
                                if ( star!=null)
                                {
                                    star.RelativePathName = context.Item.TargetPath.Replace( '\\','/');
                                    movedStars.Add(star);
                                    // Saving after each item commits every move on its own; if the
                                    // third of five items fails, the first two stay moved and are
                                    // the ones returned.
                                    db.SaveChanges();
                                }
                                
                            }
                        }
                    }
                }
                catch ( Exception e)
                {
                    Log.Message("MoveStarItem 错误 ["+e.Message+e.StackTrace);
                }
                // The returned entities were loaded through a context that is disposed by now, so
                // they are detached and further changes to them are not saved.
                return movedStars;
            }
        }

        /// <summary>
        /// Returns at once and ignores its argument; no database work is done.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void NoOperation(string a)
        {
        }

        
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateOrientation(string relativePathName, uint orientation)
        {
            // A null or unmatched path leads into the insert branch below, which uses this same
            // value as the new row's path.
            var context=new OrientationContext { relativePathName = relativePathName };
            {
                try
                {
                    using (DbContext db = new RecycleBinStorage.RecycleBinDbContext())
                    {
                        FileStar star =
                            db.Set<FileStar>().FirstOrDefault(e => e.RelativePathName.ToLower() == context.relativePathName.ToLower());
                        if (star != null)
                        {
                            star.Orientation =  orientation;
                            star.StarModifyTime = DateTime.Now;
                        }
                        else
                        {
                            // A file that was never starred still gets a row to keep its
                            // orientation; IsStar false keeps IsStarred reporting it as unstarred.
                            star = new FileStar()
                            {
                                Orientation = orientation,
                                IsStar = false,
                                StarModifyTime = DateTime.Now,
                                RelativePathName = context.relativePathName
                            };
                               db.Set<FileStar>().Add(star);
                        }
                        db.SaveChanges();
                        return true;
                    }
                }
                catch ( Exception e)
                {
                    Log.Message( "UpdataFileOrientation= "+ e.Message);
                    return false;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
            .NoInlining)]
        public FileStar FindStar(string relativePathName)
        {
            // Returns the matching entity, or null when none matches or the query fails, so
            // callers cannot tell those cases apart from the result alone.
            var lookup = new FindStarContext { relativePathName = relativePathName };
            {
                try
                {
                    using (DbContext db = new RecycleBinStorage.RecycleBinDbContext())
                    {
                         // The entity is returned after the context is disposed, so it is detached
                         // and changing it does not update the database.
                         return   db.Set< FileStar>().FirstOrDefault(e=>e.RelativePathName.ToLower() == lookup.relativePathName.ToLower());

                    }
                }
                catch ( Exception e)
                {
                    Log.Message( "QueryFromDataBase"+ e.Message+e.StackTrace);
                    return null;

                }

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<FileStar> FindStars(string[] relativePathNames)
        {
            // A null array throws inside the try when the loop starts, which is logged and turned
            // into a null result.
            try
            {
                var stars = new List<FileStar>();
                using (DbContext db=new RecycleBinStorage.RecycleBinDbContext())
                {
                    // One query per path; unmatched paths add nothing, so the list can be shorter
                    // than the input, and it keeps the input order.
                    foreach ( var s in relativePathNames)
                    {
                        var context = new FindStarsContext
                        {
                            Path = s
                        };
                        FileStar star=
                            db.Set<FileStar>()
                                .FirstOrDefault(e => e.RelativePathName.ToLower() == context.Path.ToLower());
                        if ( star!=null)
                        {
                            stars.Add(star);
                        }
                        
                    }
                }
                return stars;
            }
            catch ( Exception e)
            {
                Log.Message("QueryFromDataBase"+ e.Message +e.StackTrace);
                return null;
            }


        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SaveStar(string relativePathName, bool isStar, long orientation, DateTime modifyTime)
        {
            // Unlike SetStar and UpdateOrientation, this upsert writes the flag, orientation and
            // time exactly as passed, including a caller-supplied modify time in place of the
            // current time.
            var context = new SaveStarContext { relativePathName = relativePathName };
            {
                try
                {
                    using (DbContext db = new RecycleBinStorage.RecycleBinDbContext())
                    {
                        FileStar star =
                            db.Set<FileStar>().FirstOrDefault(e => e.RelativePathName.ToLower() == context.relativePathName.ToLower());
                        if (star != null)
                        {
                            // An existing row has all three fields replaced; its path is left as
                            // stored, even when only the case of the passed path differs.
                            star.Orientation = orientation;
                            star.IsStar = isStar;
                            star.StarModifyTime = modifyTime;
                        }
                        else
                        {
                            star = new FileStar()
                            {
                                Orientation = orientation,
                                IsStar = isStar,
                                StarModifyTime = modifyTime,
                                RelativePathName = context.relativePathName
                            };
                            db.Set<FileStar>().Add(star);
                        }
                        db.SaveChanges();
                        return true;
                    }
                }
                catch ( Exception e)
                {
                    Log.Message("UpdataFileOrientation:"+e.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Each of these holders carries the value one method's query lambda reads; they keep no
        /// state beyond a single call.
        /// </summary>
        private sealed class SetStarContext
        {
            public string relativePath;
        }

        private sealed class ClearStarContext
        {
            public string relativePath;
        }

        private sealed class IsStarredContext
        {
            public string relativePath;
        }

        private sealed class RemoveStarContext
        {
            public string relativePathName;
        }

        private sealed class RemoveStarsContext
        {
            public string relativePathName;
        }

        private sealed class RenameStarContext
        {
            public string originalRelativePath;
        }

        private sealed class MoveStarContext
        {
            public MoveFileItem Item;
        }

        private sealed class OrientationContext
        {
            public string relativePathName;
        }

        private sealed class FindStarContext
        {
            public string relativePathName;
        }

        private sealed class FindStarsContext
        {
            public string Path;
        }

        private sealed class SaveStarContext
        {
            public string relativePathName;
        }
    }
}
