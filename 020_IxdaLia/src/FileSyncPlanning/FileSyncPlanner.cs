/*
 * Plans a sync between a phone (remote) and a PC (local). Each side's current files are compared
 * with that side's last snapshot, and then the two sides are paired by relative path.
 * ConvertToStatusList tags every path as None, Modified, Deleted or Added. SetAction turns each
 * matched local/remote pair into zero, one or two FileSyncAction entries, and unmatched paths
 * become plain downloads or uploads. The optional context is used only to record snapshot entries.
 */
using IxdaLia.DataContract;
using IxdaLia.FileSync.Sync;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FileSyncPlanning
{
    class FileSyncPlanner
    {
        /// <summary>
        /// May be null; its only use is the snapshot update in SetAction, which is skipped when it
        /// is null.
        /// </summary>
        private FileSyncContext context;
        public FileSyncPlanner(FileSyncContext context)
        {

            this.context = context;
        }
        /// <summary>
        /// The four lists are consumed: entries are removed from phoneFiles and pcFiles
        /// as they are matched, so callers must not reuse them afterwards.
        /// </summary>
        public List<FileSyncAction> BuildSyncActions(List<FileItem> phoneSnapshot, List<FileItem> phoneFiles, List<FileItem> pcSnapshot, List<FileItem> pcFiles)
        {
            var list = new List<FileSyncAction>();
            // Phone lists become the remote status list and PC lists the local one; after these
            // two calls phoneFiles and pcFiles are empty, while the snapshot lists keep their
            // entries.
            var remoteFileStatus = ConvertToStatusList(phoneFiles, phoneSnapshot);
            var localFileStatus = ConvertToStatusList(pcFiles, pcSnapshot);
            // Each remote entry takes at most one local entry with the same path, which is then
            // removed, so whatever is left in localFileStatus after the loop exists only on the
            // PC. Remote actions are appended from the last remote entry back to the first.
            for (int i = remoteFileStatus.Count - 1; i >= 0; i--)
            {
                var f = localFileStatus.Where(w => FilePathHelper.PathCompare(w.file.RelativePathName, remoteFileStatus[i].file.RelativePathName)).FirstOrDefault();
                if (f != null)
                {
                    SetAction(f, remoteFileStatus[i], ref list);
                    localFileStatus.Remove(f);
                }
                else
                {
                    SetActionForRemoteOnly(remoteFileStatus[i], ref list);
                }
            }
            localFileStatus.ForEach((l) => SetActionForLocalOnly(l, ref list));

            return list;
        }
        /// <summary>
        /// Example: snapshot {a:c1, b:c2, e:c4} and files {a:c1, b:c3, d} give a None, b Modified,
        /// e Deleted (built from the snapshot entry) and d Added. Matched files are removed from
        /// fileList and the trailing loop removes the rest, so fileList is always empty on return;
        /// of two current files with the same path only the first is matched and the other ends up
        /// Added.
        /// </summary>
        private static List<FileChangeStatusItem> ConvertToStatusList(List<FileItem> fileList, List<FileItem> snapshotList)
        {
            var list = new List<FileChangeStatusItem>();

            snapshotList.ForEach((snapshot) =>
            {
                var f = fileList.Where(w => FilePathHelper.PathCompare(w.RelativePathName, snapshot.RelativePathName)).FirstOrDefault();
                var fileStatus = new FileChangeStatusItem();
                if (f != null)
                {
                    fileStatus.file = f.Clone();
                    // Only the checksum decides; a different time or size with the same checksum
                    // still counts as None.
                    fileStatus.status = f.Checksum == snapshot.Checksum ? FileChangeStatus.None : FileChangeStatus.Modified;

                    fileList.Remove(f);
                }
                else
                {
                    fileStatus.file = snapshot.Clone();
                    fileStatus.status = FileChangeStatus.Deleted;
                }
                list.Add(fileStatus);
            });
            for (int i = fileList.Count - 1; i >= 0; i--)
            {
                var f = fileList[i];
                var fileStatus = new FileChangeStatusItem()
                {
                    @file = f.Clone(),
                    status = FileChangeStatus.Added
                };
                list.Add(fileStatus);
                fileList.Remove(f);
            }
            return list;
        }
        /// <summary>
        /// left is the local status and right the remote one. Any Deleted side gives Skip,
        /// one-sided Modified gives Upload or Download, and both Modified or both Added with
        /// different checksums go to the conflict handler. Equal content on both sides yields only
        /// InfoModified, when both ExtDataObj are present and their updateTime differs. Other
        /// pairings, such as Added against None, add nothing.
        /// </summary>
        private void SetAction(FileChangeStatusItem left, FileChangeStatusItem right, ref List<FileSyncAction> list)
        {
            FileSyncAction action = null;
            if (left.status == FileChangeStatus.Added && right.status == FileChangeStatus.Added)
            {
                if (left.file.Checksum != right.file.Checksum)
                {
                    ModifyThePathNameOfTheConflictedItemAndDeleteIt(left, right, ref list);

                }
                else
                {
                    // Equal new content on both sides is recorded in the snapshot under the phone
                    // id with the local file's checksum, time and size.
                    context?.SnapShot.AddOrUpdate(left.file.RelativePathName, context.PhoneId, left.file.Checksum, left.file.ModifiedTime, left.file.Size);
                    if (left.file.ExtDataObj != null && right.file.ExtDataObj != null && left.file.ExtDataObj.updateTime != right.file.ExtDataObj.updateTime)
                    {
                        action = new FileSyncAction()
                        {
                            FileType = left.file.Type,
                            LocalFile = left,
                            RemoteFile = right,
                            Type = FileSyncActionType.InfoModified,
                        };
                    }

                }
            }
            else if (left.status == FileChangeStatus.Deleted || right.status == FileChangeStatus.Deleted)
            {
                action = new FileSyncAction()
                {
                    FileType = left.file.Type,
                    LocalFile = left,
                    RemoteFile = right,
                    Type = FileSyncActionType.Skip,
                };
            }
            else if (left.status == FileChangeStatus.Modified && right.status == FileChangeStatus.Modified)
            {
                ModifyThePathNameOfTheConflictedItemAndDeleteIt(left, right, ref list);
            }
            else if (left.status == FileChangeStatus.Modified && right.status == FileChangeStatus.None)
            {
                action = new FileSyncAction()
                {
                    FileType = left.file.Type,
                    LocalFile = left,
                    RemoteFile = right,
                    Type = FileSyncActionType.Upload,
                };

            }
            else if (left.status == FileChangeStatus.None && right.status == FileChangeStatus.Modified)
            {
                action = new FileSyncAction()
                {
                    FileType = left.file.Type,
                    LocalFile = left,
                    RemoteFile = right,
                    Type = FileSyncActionType.Download,
                };

            }
            else if (left.status == FileChangeStatus.None && right.status == FileChangeStatus.None)
            {
                if (left.file.ExtDataObj != null && right.file.ExtDataObj != null && left.file.ExtDataObj.updateTime != right.file.ExtDataObj.updateTime)
                {
                    action = new FileSyncAction()
                    {
                        FileType = left.file.Type,
                        LocalFile = left,
                        RemoteFile = right,
                        Type = FileSyncActionType.InfoModified,
                    };

                }
            }
            // Conflict branches append their own actions and leave action null.
            if (action != null)
            {
                list.Add(action);
            }
        }
        /// <summary>
        /// The remote side is the Clone() of the local file with ExtDataObj cleared and status left
        /// at its default.
        /// </summary>
        private void SetActionForLocalOnly(FileChangeStatusItem left, ref List<FileSyncAction> list)
        {
            var action = new FileSyncAction()
            {
                FileType = left.file.Type,
                LocalFile = left,
                Type = FileSyncActionType.Upload,
            };
            action.RemoteFile = new FileChangeStatusItem() { file = left.file.Clone() };
            action.RemoteFile.file.ExtDataObj = null;
            list.Add(action);
        }


        /// <summary>
        /// Mirror of SetActionForLocalOnly: the local side is the Clone() of the remote file with
        /// ExtDataObj cleared.
        /// </summary>
        private void SetActionForRemoteOnly(FileChangeStatusItem right, ref List<FileSyncAction> list)
        {
            var action = new FileSyncAction()
            {
                FileType = right.file.Type,
                RemoteFile = right,
                Type = FileSyncActionType.Download,

            };
            action.LocalFile = new FileChangeStatusItem() { file = right.file.Clone() };
            action.LocalFile.file.ExtDataObj = null;
            list.Add(action);
        }
        /// <summary>
        /// rename the conflicting local file, download the remote version and upload the renamed file
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <param name="list"></param>
        private void ModifyThePathNameOfTheConflictedItemAndDeleteIt(FileChangeStatusItem left, FileChangeStatusItem right, ref List<FileSyncAction> list)
        {
            // left.file is changed in place, so later use of this item sees the renamed path and a
            // checksum recomputed from it. The download (remote item on both sides) is appended
            // before the upload (renamed item on both sides).
            var oldpath = left.file.RelativePathName;
            left.file.RelativePathName = IxdaLia.Core.Common.FileHelper.Rename(oldpath);
            left.file.Checksum = IxdaLia.Core.Common.FileHelper.Checksum(left.file.RelativePathName, true);
            Log.Message($"ModifyThePathNameOfTheConflictedItemAndDeleteIt: {oldpath} is set to {left.file.RelativePathName}");
            list.Add(new FileSyncAction()
            {
                FileType = left.file.Type,
                LocalFile = right,
                RemoteFile = right,
                Type = FileSyncActionType.Download,
            });
            list.Add(new FileSyncAction()
            {
                FileType = left.file.Type,
                LocalFile = left,
                RemoteFile = left,
                Type = FileSyncActionType.Upload,
            });
        }
    }
}
