/*
 * Moves device files into the recycle bin, restores them, looks up their records and deletes them
 * for good. Each deleted file goes into its own new GUID folder under the bin. It is recorded as a
 * RecyleBinItem whose original and bin paths are relative to the device root and use forward
 * slashes. Its star in StarredFileRepository is renamed to the bin path. Restore, lookup and purge
 * read those relative paths back and join them to DevicePaths.RootDir again. The RecycleBinManager
 * singleton holds the shared record state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.DataContract.FileSync;
using IxdaLia.Infrastructure;
using RecycleBinData;
using StarredFileSync;

namespace RecycleBinHelpers
{
    /// <summary>
    /// Utility class for managing files in the device's recycle bin
    /// </summary>
    internal class RecycleBinHelper
    {
        /// <summary>
        /// Moves a single file to the recycle bin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MoveToRecycleBin(string file)
        {
            try
            {
                if (File.Exists(file))
                {
                    // The GUID folder lets files with the same name sit side by side and be
                    // removed as one folder. For example, with RootDir "C:\root" and file
                    // "C:\root\docs\a.txt", OriginalPathName becomes "/docs/a.txt". Removing
                    // RootDir.Length characters assumes the file lies under the device root.
                    var recPath = Path.Combine(DevicePaths.RecyleBin, Guid.NewGuid().ToString(), Path.GetFileName(file));
                    var binItem = new RecyleBinItem
                    {
                        DeleteTime = DateTime.Now,
                        OriginalPathName = file.Remove(0, DevicePaths.RootDir.Length).Replace('\\', '/'),
                        PathName = recPath.Remove(0, DevicePaths.RootDir.Length).Replace('\\', '/')
                    };
                    // The record and the star rename happen before the move, so if the move
                    // fails, the record is removed and the star renamed back.
                    RecycleBinManager.GetInstance().UpsertItem(binItem);
                    StarredFileRepository.Instance().RenameStar(binItem.OriginalPathName, binItem.PathName);
                    if (!FileHelper.Move(file, recPath))
                    {
                        RecycleBinManager.GetInstance().RemoveItemsByPath(new[] { binItem.PathName });
                        StarredFileRepository.Instance().RenameStar(binItem.PathName, binItem.OriginalPathName);
                        // An empty string means nothing was moved: the file was missing, the move
                        // failed, or an exception was caught.
                        return string.Empty;
                    }
                    // Resetting the modify time makes the scheduler's 30-day age count from the
                    // moment of deletion, not from the file's last edit.
                    FileHelper.SetFileModifyTime(recPath, DateTime.Now);
                    return binItem.PathName;
                }

                return string.Empty;
            }
            catch (Exception e)
            {
                Log.Message("RecycleBinUtil Add() error:" + e.Message + e.StackTrace);
                return string.Empty;
            }
        }

        /// <summary>
        /// Moves multiple files to the recycle bin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] MoveFilesToRecycleBin(string[] paths)
        {
            // The list ends up holding only the items whose files were moved. The returned bin
            // paths come from it.
            var recPaths = new List<RecyleBinItem>();
            Utils.RunWithTimeRecord(
                () =>
                {
                    try
                    {
                        foreach (var file in paths)
                        {
                            if (File.Exists(file))
                            {
                                var recPath = Path.Combine(DevicePaths.RecyleBin, Guid.NewGuid().ToString(), Path.GetFileName(file));
                                var binItem = new RecyleBinItem
                                {
                                    DeleteTime = DateTime.Now,
                                    OriginalPathName = file.Remove(0, DevicePaths.RootDir.Length).Replace('\\', '/'),
                                    PathName = recPath.Remove(0, DevicePaths.RootDir.Length).Replace('\\', '/')
                                };
                                // Paths that do not exist are skipped with no record and no star
                                // rename. Stars of existing files are renamed before any file is
                                // moved.
                                StarredFileRepository.Instance().RenameStar(binItem.OriginalPathName, binItem.PathName);
                                recPaths.Add(binItem);
                            }
                        }

                        // All records are written in one batch before any file moves, so a file
                        // whose move fails has its record removed and its star renamed back, and is
                        // left out of the result.
                        RecycleBinManager.GetInstance().UpsertItems(recPaths.ToArray());
                        // The loop runs over a snapshot array, so removing failed items from
                        // recPaths inside the loop does not break the enumeration.
                        foreach (var recPath in recPaths.ToArray())
                        {
                            // Absolute source and target paths are rebuilt from the stored
                            // root-relative paths, the same way restore does it.
                            var targetPath = FilePathHelper.CombinePath(DevicePaths.RootDir, recPath.PathName, '/');
                            if (!FileHelper.Move(
                                FilePathHelper.CombinePath(DevicePaths.RootDir, recPath.OriginalPathName, '/'), targetPath))
                            {
                                RecycleBinManager.GetInstance().RemoveItemsByPath(new[] { recPath.PathName });
                                StarredFileRepository.Instance().RenameStar(recPath.PathName, recPath.OriginalPathName);
                                recPaths.Remove(recPath);
                                continue;
                            }
                            FileHelper.SetFileModifyTime(targetPath, DateTime.Now);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Message("RecycleBinUtil Add() error:" + e.Message + e.StackTrace);
                    }
                }
                , "End MoveFileToBin");
            return recPaths.Select(s => s.PathName).ToArray();
        }

        /// <summary>
        /// Restores a single file from the recycle bin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RestoreFromRecycleBin(string pathName)
        {
            try
            {
                // If no record matches, info is null and reading its PathName throws. The catch
                // then returns false.
                var info = RecycleBinManager.GetInstance().FindItemByPath(pathName);
                var binPath = FilePathHelper.CombinePath(DevicePaths.RootDir, info.PathName, '/');
                // The Move result is not checked. Directory.Delete without recursion removes the
                // GUID folder only when it is empty and throws otherwise. The record is removed
                // last, so it stays whenever an earlier step throws.
                FileHelper.Move(binPath, FilePathHelper.CombinePath(DevicePaths.RootDir, info.OriginalPathName, '/'));
                Directory.Delete(Path.GetDirectoryName(binPath));
                RecycleBinManager.GetInstance().RemoveItem(info);
                return true;
            }
            catch (Exception e)
            {
                Log.Message("RecycleBinUtil Restore() error:" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Gets the recycle bin items for the given paths
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RecyleBinItem[] GetRecycleBinItems(string[] pathNames)
        {
            try
            {
                var recItems = new List<RecyleBinItem>();
                // A null array gives an empty result, and paths without a record are left out.
                // Null is returned only when an exception is caught.
                if (pathNames != null)
                {
                    foreach (var pathName in pathNames)
                    {
                        var recItem = RecycleBinManager.GetInstance().FindItemByPath(pathName);
                        if (recItem != null)
                            recItems.Add(recItem);
                    }
                }

                return recItems.ToArray();
            }
            catch (Exception e)
            {
                Log.Message("RecycleBinUtil Restore() error:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Gets information about recycle bin items
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RecyleBinItem[] LoadRecycleBinItems(string[] pathNames)
        {
            // Same result as GetRecycleBinItems for the same input.
            return GetRecycleBinItems(pathNames);
        }

        /// <summary>
        /// Clears specific items from the recycle bin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RemoveRecycleBinRecords(string[] pathNames)
        {
            try
            {
                // Only the records are removed here; the files and GUID folders stay on disk.
                RecycleBinManager.GetInstance().RemoveItemsByPath(pathNames);
                return true;
            }
            catch (Exception e)
            {
                Log.Message("RecycleBinUtil.Clear() error:", pathNames, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Permanently deletes files from the recycle bin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PurgeRecycleBinItems(string[] pathNames)
        {
            try
            {
                // Records go first. After that, each path's parent folder, which is the file's
                // GUID folder for bin paths, is deleted from disk.
                RecycleBinManager.GetInstance().RemoveItemsByPath(pathNames);
                if (pathNames != null)
                    foreach (var pathName in pathNames)
                    {
                        var dir = Path.GetDirectoryName(pathName);
                        // A bare file name has no parent folder, so there is nothing to delete for
                        // it.
                        if (string.IsNullOrEmpty(dir))
                            continue;
                        // Stored paths are root-relative, so they are recombined with the device root.
                        var fullDir = Path.GetFullPath(FilePathHelper.CombinePath(DevicePaths.RootDir, dir, '/'));
                        // GetFullPath has already collapsed any ".." segments, so the prefix check
                        // sees the folder's real location.
                        if (!IsInsideRecycleBin(fullDir))
                        {
                            Log.Message("RecycleBinUtil.EmptyRecycleBin() skipped path outside recycle bin:" + pathName);
                            continue;
                        }

                        FileHelper.RemoveDir(fullDir, false);
                    }

                return true;
            }
            catch (Exception e)
            {
                Log.Message("RecycleBinUtil.EmptyRecycleBin() error:" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Tells whether a full path lies strictly below the recycle bin root, comparing
        /// case-insensitively.
        /// </summary>
        private static bool IsInsideRecycleBin(string fullDir)
        {
            // The root gets exactly one trailing separator. With bin "C:\root\bin", the prefix is
            // "C:\root\bin\". "C:\root\bin2\x" fails the check, and so does "C:\root\bin" itself,
            // so the whole bin can never be deleted this way.
            var binRoot = Path.GetFullPath(DevicePaths.RecyleBin)
                              .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                          + Path.DirectorySeparatorChar;
            return fullDir.StartsWith(binRoot, StringComparison.OrdinalIgnoreCase);
        }
    }
}
