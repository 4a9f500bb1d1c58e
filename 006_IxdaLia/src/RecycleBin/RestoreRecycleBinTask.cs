/*
 * Restores selected items from the device recycle bin to their original locations as a progress
 * task. DoWork asks the sync client for each item's bin and original paths, moves the files one by
 * one while reporting progress and asking the user how to handle name clashes, and batches the
 * moves through CommitMoveFiles, which carries star state over and drops the bin records. Items
 * left over are removed from the local source afterwards. OnFinished then hands the restored files
 * to the sync client when auto-sync is on.
 */
using IxdaLia.Album.Core;
using IxdaLia.Core;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.DataContract.FileSync;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.Dispatcher;
using IxdaLia.Infrastructure.FileSync;
using IxdaLia.InterfaceContract.FileSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using System.Windows.Controls;


using IxdaLia.UICommon.Enums;
using System.IO;

namespace RecycleBin
{
    class RestoreRecycleBinTask : FileSync.Tasks.ProgressTaskBase
    {
        /// <summary>
        /// Shrinks as items are handled; what remains after the loop is cleaned up.
        /// </summary>
        List<BaseModel> items;
        /// <summary>
        /// Kept as a field so an apply-all answer carries over to later clashes without asking
        /// again.
        /// </summary>
        UserDecision userDecision;
        /// <summary>
        /// Absolute target paths of the files that moved, including renamed keep-both copies, for
        /// OnFinished.
        /// </summary>
        List<string> restoredFiles;

        public RestoreRecycleBinTask(List<BaseModel> selectedItems)
        {
            restoredFiles = new List<string>();
            Title = Application.Current.Resources["RestoreFile"] as string;
            SetSubtitle(Application.Current.Resources["Restoring"] as string); 
			
			// Fewer than five items run without the progress window; a null list keeps the
			// default.
			if (selectedItems != null && selectedItems.Count < 5)
            {
                showProgressWindow = false;
            }
            SetSpeedViewVisible(false);
            items = selectedItems;
        }

        protected override void DoWork()
        {
            if (items != null)
            {
                // Each query path is an item's Path joined with its Name; each result pairs the
                // file's current bin path with its original path, both relative to the device
                // root.
                var originalRelativePathInRecycleBin = FileSync.Service.SyncClient.Instance.GetOriginalPathsFromRecycleBin(items.Select(s => FilePathHelper.Combine(s.Path, s.Name)).ToArray());
                // The first report shows zero of N done; sizes here count files, not bytes.
                RaiseProgressChanged(new ProgressArgs()
                {
                    CurrentSize = 0,
                    Text = System.IO.Path.GetFileName(originalRelativePathInRecycleBin[0].PathName),
                    TotalSize = originalRelativePathInRecycleBin.Length,
                    TotalFilesCount = originalRelativePathInRecycleBin.Length
                });
                var moveFiles = new List<MoveFileItem>();
                for (var i = 0; i < originalRelativePathInRecycleBin.Length; i++)
                {
                    if (cancellationSource.IsCancellationRequested)
                    {
                        break;
                    }
                    RaiseProgressChanged(new ProgressArgs()
                    {
                        CurrentSize = i,
                        Text = System.IO.Path.GetFileName(originalRelativePathInRecycleBin[i].OriginalPathName),
                        TotalSize = originalRelativePathInRecycleBin.Length,
                        TotalFilesCount = originalRelativePathInRecycleBin.Length
                    });
                    // The file sits at the bin path now and goes back to its original path, both
                    // made absolute under the device root.
                    var sourcePath = FilePathHelper.Combine(DevicePaths.RootDir, originalRelativePathInRecycleBin[i].PathName);
                    var targetPath = FilePathHelper.Combine(DevicePaths.RootDir, originalRelativePathInRecycleBin[i].OriginalPathName);

                    // record runs synchronously inside this iteration, so it sees the current i
                    // and any targetPath the keep-both branch assigned before calling it.
                    var record = new Action(delegate()
                    {
                        try
                        {
                            if (FileHelper.Move(sourcePath, targetPath))
                            {
                                // Both paths are stored relative to the root with forward slashes,
                                // the form CommitMoveFiles sends to the sync client.
                                moveFiles.Add(new MoveFileItem() { OriginPath = sourcePath.Substring(DevicePaths.RootDir.Length).Replace("\\", "/"), TargetPath = targetPath.Substring(DevicePaths.RootDir.Length).Replace('\\', '/') });
                                // Only a moved file leaves the recycle bin in the local photo source;
                                // a failed move keeps the file, its entry and its record in the bin.
                                PhotoLocalSource.Instance.RemovePhoto(originalRelativePathInRecycleBin[i].PathName);
                                PhotoLocalSource.Instance.AddPhoto(targetPath.Substring(DevicePaths.RootDir.Length).Replace('\\', '/'), isRelativePath: true);
                                restoredFiles.Add(targetPath);
                                // Non-recursive Directory.Delete throws when the bin folder still
                                // holds files; the catch then logs it and skips the commit check
                                // and list removal, so the item stays for the cleanup.
                                Directory.Delete(Path.GetDirectoryName(sourcePath));
                            }

                            // The eleventh pending move triggers a commit, which empties the list.
                            if (moveFiles.Count > 10)
                            {
                                CommitMoveFiles(moveFiles);
                            }

                            // Handled items drop out of the list, restored or not, so the cleanup
                            // after the loop only touches items the recycle bin holds no record of,
                            // or whose restore threw.
                            var item = this.items.Where(w => FilePathHelper.Combine(w.Path, w.Name) == originalRelativePathInRecycleBin[i].PathName).FirstOrDefault();
                            if (item != null)
                            {
                                this.items.Remove(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Message("Restore from recycle bin error: " + ex.Message);
                        }

                    });
                    // A clash exists only when a file is already at the original path; otherwise
                    // the move goes ahead without asking.
                    if (System.IO.File.Exists(targetPath))
                    {
                        // A stored apply-all answer skips the prompt; any other earlier answer is
                        // asked again for this file.
                        if (userDecision != UserDecision.UDKeepBothApplyAll && userDecision != UserDecision.UDOverriteApplyAll && userDecision != UserDecision.UDSkipApplyAll)
                        {
                            userDecision = FileSync.Helpers.FileSyncHelper.RepeatFileAction(targetPath);
                        }

                        if (userDecision == UserDecision.UDSkip || userDecision == UserDecision.UDSkipApplyAll)
                        {
                            // A skipped item stays in the recycle bin, so it leaves the list the
                            // cleanup below deletes.
                            this.items.RemoveAll(w => FilePathHelper.Combine(w.Path, w.Name) == originalRelativePathInRecycleBin[i].PathName);
                            // Skipped items report progress here and continue, bypassing the
                            // report at the end of the loop.
                            RaiseProgressChanged(new ProgressArgs()
                            {
                                CurrentSize = i + 1,
                                TotalSize = originalRelativePathInRecycleBin.Length,
                                Text = System.IO.Path.GetFileName(sourcePath)
                            });
                            continue;
                        }

                        if (userDecision == UserDecision.UDKeepBoth || userDecision == UserDecision.UDKeepBothApplyAll)
                        {
                            // Keep-both moves the file to the name GetNewFileNameOnPC returns
                            // instead of the existing path.
                            targetPath = FilePathHelper.GetNewFileNameOnPC(targetPath);
                            record();
                        }
                        else
                        {
                            // A decision other than these or Stop neither moves nor stops, so the
                            // item stays in items for the cleanup.
                            if (userDecision == UserDecision.UDOverrite || userDecision == UserDecision.UDOverriteApplyAll)
                            {
                                record();
                            }
                            else if (userDecision == UserDecision.UDStop)
                            {
                                // Cancel leaves the loop; the moves already done are committed
                                // below, and the cleanup after them is skipped.
                                Cancel();
                                break;
                            }
                        }
                    }
                    else
                    {
                        record();
                    }

                    RaiseProgressChanged(new ProgressArgs()
                    {
                        CurrentSize = i + 1,
                        Text = System.IO.Path.GetFileName(originalRelativePathInRecycleBin[i].PathName),
                        TotalSize = originalRelativePathInRecycleBin.Length,
                        TotalFilesCount = originalRelativePathInRecycleBin.Length
                    });
                }

                // Moves that did not fill a batch, or that came before a stop, are committed here.
                if (moveFiles.Count > 0)
                {
                    CommitMoveFiles(moveFiles);
                }

                //remove file from logic model
                if (items.Count > 0&&!cancellationSource.IsCancellationRequested)
                {

                    // Whatever is left, items with no recycle-bin record or whose restore threw,
                    // is removed from the local source and its folder deleted, unless the run was
                    // cancelled.
                    foreach (var w in items)
                    {
                        PhotoLocalSource.Instance.RemovePhoto(FilePathHelper.Combine(w.Path,w.Name));
                        FileHelper.RemoveDir(w.Path, true);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the pending moves to the sync client: star items it returns are re-announced with
        /// their star flag and orientation, then the bin records for the moved origin paths are
        /// deleted and the list is cleared for the caller to reuse.
        /// </summary>
        private void CommitMoveFiles(List<MoveFileItem> moveFiles)
        {
            var starItems = FileSync.Service.SyncClient.Instance.MoveStarItems(moveFiles);
            if (starItems != null)
            {
                foreach (var s in starItems)
                {
                    FileSync.Service.SyncClient.Instance.StarChanged(s.RelativePathName, s.IsStar, (uint)s.Orientation);
                }
            }

           FileSync.Service.SyncClient.Instance.DeleteItemsFromRecycleBin(moveFiles.Select(s => s.OriginPath).ToArray());
            moveFiles.Clear();
        }

        protected override void OnFinished()
        {
            base.OnFinished();
            // base.OnFinished runs each time, but the guard lets the auto-sync hand-off below
            // happen once.
            if (this.isFinished) return;
            isFinished = true;
            // Restored files reach the sync client only when auto-sync is on and at least one file
            // moved.
            if (FileSync.Service.SyncClient.Instance.GetAutoSync() && restoredFiles != null && restoredFiles.Count > 0)
            {
                FileSync.Service.SyncClient.Instance.AddFiles(restoredFiles.ToArray());
            }
        }


    }

}
