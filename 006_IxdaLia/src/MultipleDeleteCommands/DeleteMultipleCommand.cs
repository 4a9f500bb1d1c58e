/*
 * Deletes a batch of items by first removing each one from the local photo source. Items already
 * in the recycle bin are then purged from it, and the rest are moved into it and re-added locally
 * under the paths the move returns. The loop raises progress before and after each item and stops
 * on cancellation. When the task finishes, OnFinished starts one background task that, if
 * auto-sync is on, sends the moved items to the sync client for deletion.
 */
#region using

using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract;
using IxdaLia.FileSync;

using System.Collections.Generic;
using System.Linq;
using System.Windows;

using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Infrastructure;
using IxdaLia.UICommon.Message;
using IxdaLia.Album.Core;
using System.Threading.Tasks;
using System;

using FileSync.Service;
using FileSync.Tasks;

#endregion

namespace MultipleDeleteCommands
{
    /// <summary>
    /// Class DeleteMultipleCommand.
    /// </summary>
    /// <seealso cref="FileSync.Tasks.ProgressTaskBase" />
    internal class DeleteMultipleCommand : ProgressTaskBase
    {
        #region members
        private List<BaseModel> _items;
        /// <summary>
        /// Items moved to the recycle bin by DeleteItems; AddToDeleteSyncQueue reads them after the
        /// work ends.
        /// </summary>
        private List<BaseModel> _deletedItems;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteMultipleCommand"/> class.
        /// </summary>
        /// <param name="items">The items.</param>
        public DeleteMultipleCommand(List<BaseModel> items)
        {
            _items = new List<BaseModel>();
            // This list must exist before DeleteItems adds to it, while _items is replaced by the
            // argument below.
            _deletedItems = new List<BaseModel>();
            Title = Application.Current.Resources["Delete file"] as string;
            SetSubtitle(Application.Current.Resources["Deleting..."] as string);
            SetSpeedViewVisible(false);

            // Batches under 1000 items run without a progress window.
            if (items != null && items.Count < 1000)
            {
                showProgressWindow = false;
            }

            _items = items;
        }

        #endregion

        #region overrides
        protected override bool CanRun()
        {
            return true;
        }

        protected override void DoWork()
        {
            Utils.RunWithTimeRecord(DeleteItems, "DeleteMultipleCommand");
        }

        /// <summary>
        /// The isFinished flag makes the sync queue task start at most once, even if OnFinished
        /// runs again.
        /// </summary>
        protected override void OnFinished()
        {
            base.OnFinished();
            if (isFinished == true)
                return;
            isFinished = true;
            Task.Factory.StartNew(AddToDeleteSyncQueue);
        }
        #endregion

        #region methods
        /// <summary>
        /// Picks the plural prompt text when deleteCount exceeds 1 and returns true only for a Yes
        /// answer.
        /// </summary>
        private bool AskToDelete(SFModelType type, int deleteCount)
        {
            string str = Application.Current.Resources["Delete selected {0} file?"] as string;
            var resource = Application.Current.Resources["Deleted file cannot be restored!"] as string;
            if (deleteCount > 1)
            {
                str = Application.Current.Resources["Delete selected {0} files?"] as string;
                resource = Application.Current.Resources["Deleted files cannot be restored!"] as string;
            }

            var result = SFDeleteFileMsg.Show(string.Format(str, deleteCount), resource);
            if (result != MessageBoxResult.Yes) return false;
            return true;
        }

        /// <summary>
        /// Deletes the selected items.
        /// </summary>
        private void DeleteItems()
        {
            List<string> rubbishPhoto = new List<string>();
            List<string> recyclePhoto = new List<string>();

            // A null list would throw here, because _items is taken from the constructor
            // argument unchanged.
            for (var i = 0; i < _items.Count; i++)
            {
                Log.Message("DeleteMultipleCommand-ExecuteAction");

                if (cancellationSource.IsCancellationRequested)
                {
                    break;
                }

                // Reports i done before the item and i + 1 after it, so three items report 0, 1,
                // 1, 2, 2, 3.
                RaiseProgressChanged(new IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs()
                {
                    CurrentSize = i,
                    Text = _items[i].Name,
                    TotalSize = _items.Count,
                    TotalFilesCount = _items.Count
                });

                BaseModel baseModel = _items[i];
                string fileNamePath = FilePathHelper.Combine(baseModel.Path, baseModel.Name);
                // A path that comes out empty skips the removal and both lists, but progress is
                // still raised for that item.
                if (!string.IsNullOrEmpty(fileNamePath))
                {
                    PhotoLocalSource.Instance.RemovePhoto(fileNamePath);

                    // Images already in the recycle bin are only purged; all others are moved
                    // there and recorded for sync deletion.
                    if (AlbumHelper.IsRecyleIamge(baseModel as SFImageInfo))
                    {
                        recyclePhoto.Add(fileNamePath);
                    }
                    else
                    {
                        rubbishPhoto.Add(fileNamePath);
                        _deletedItems.Add(baseModel);
                    }
                }

                RaiseProgressChanged(new IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs()
                {
                    CurrentSize = i + 1,
                    Text = _items[i].Name,
                    TotalSize = _items.Count,
                    TotalFilesCount = _items.Count
                });
            }

            SyncClient.Instance.DeleteItemsFromRecycleBin(recyclePhoto.ToArray());

            // Moves take paths under DevicePaths.RootDir while local removal used the relative
            // path; each path the move returns is added back to the local source.
            foreach (var path in SyncClient.Instance.MoveItemsToRecycleBin(rubbishPhoto.Select(r => FilePathHelper.Combine(DevicePaths.RootDir, r)).ToArray()))
            {
                PhotoLocalSource.Instance.AddPhoto(path, true);
            }
        }

        private void AddToDeleteSyncQueue()
        {
            // Each entry uses a '/'-separated relative path and the item's size cast to ulong.
            var deleteFiles = _deletedItems.Select(m => new FileItem
            {
                RelativePathName = FilePathHelper.CombinePath(m.Path, m.Name, '/'),
                Size = (ulong)m.Size
            }).ToArray();

            var setting = SyncClient.Instance.GetSyncSetting();
            // Nothing is sent unless a sync setting exists with IsAutoSync set.
            if (setting != null && setting.IsAutoSync)
            {
                SyncClient.Instance.DeleteFiles(deleteFiles);
            }
        }
        #endregion
    }
}
