/*
 * Deletes one item by moving it into the recycle bin through the sync client, then adding the
 * returned path to the local photo source and removing the original. A non-empty returned path
 * marks the move as done. Only then does OnFinished start a background task that, with auto-sync
 * on, sends the item's relative path to the sync client for deletion.
 */
#region using

using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract;
using IxdaLia.FileSync;

using System.Windows;

using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Infrastructure;
using IxdaLia.UICommon.Message;
using IxdaLia.Album.Core;
using System.Threading.Tasks;
using System;

using ExecutionFlow;
using FileSync.Service;

#endregion

namespace SingleDeleteCommands
{
    /// <summary>
    /// class DeleteSingleCommand.
    /// </summary>
    /// <seealso cref="ExecutionFlow.BackgroundJob" />
    internal class DeleteSingleCommand : BackgroundJob
    {
        private BaseModel _item;
        /// <summary>
        /// Set from the result of the move and read by OnFinished.
        /// </summary>
        private bool _moved;
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteSingleCommand"/> class.
        /// </summary>
        /// <param name="item">The item to delete.</param>
        public DeleteSingleCommand(BaseModel item)
        {
            // The item is kept as given; a null item fails inside DeleteSingle, where the error is
            // only logged.
            _item = item;
        }

        protected override void DoWork()
        {
            // Runs the delete to completion before OnFinished runs.
            DeleteSingle();
        }

        protected override void OnFinished()
        {
            // The sync entry leaves Size unset and is queued only when the move succeeded.
            if (!_moved) return;
            Task.Factory.StartNew(AddToDeleteFromPhonSyncQueue);
        }

        /// <summary>
        /// Chooses the plural text when deleteCount exceeds 1 and returns true only for a Yes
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

        private void DeleteSingle()
        {
            try
            {
                // The move gets the full path under DevicePaths.RootDir, while the local removal
                // below uses the relative path.
                var recycledPath = SyncClient.Instance.MoveToRecycleBin(FilePathHelper.Combine(DevicePaths.RootDir, _item.Path, _item.Name));
                _moved = !string.IsNullOrEmpty(recycledPath);
                PhotoLocalSource.Instance.AddPhoto(recycledPath, true);
                PhotoLocalSource.Instance.RemovePhoto(FilePathHelper.Combine(_item.Path, _item.Name));
            }
            catch (Exception err)
            {
                // Errors are logged and not rethrown; if the move itself throws, _moved stays
                // false and nothing is queued for sync.
                Log.Message("DeleteSingleCommand error:" + err.Message);
            }
        }

        private void AddToDeleteFromPhonSyncQueue()
        {
            var deleteFiles = new FileItem[] 
            {
                new FileItem 
                {
                    RelativePathName = FilePathHelper.CombinePath(_item.Path, _item.Name, '/')
                }
            };

            var setting = SyncClient.Instance.GetSyncSetting();
            // Sent only when a sync setting exists with IsAutoSync set.
            if (setting != null && setting.IsAutoSync)
            {
                SyncClient.Instance.DeleteFiles(deleteFiles);
            }
        }
    }
}
