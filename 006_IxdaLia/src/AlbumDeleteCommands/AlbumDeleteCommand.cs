/*
 * Removes a list of items from the local photo source from the last index down, reporting progress
 * after each one, then asks the sync client to purge the same paths from the recycle bin. Titles
 * come from application resources, and small batches run without a progress window. Finally, the
 * recycle-bin album is dropped from the photo model if it has no images left.
 */
namespace AlbumDeleteCommands
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    using FileSync.Service;
    using FileSync.Tasks;

    using IxdaLia.Album.Core;
    using IxdaLia.Core.Enum;
    using IxdaLia.Core.Model;
    using IxdaLia.DataContract;
    using IxdaLia.Infrastructure;
    using IxdaLia.UICommon.Message;

    /// <summary>
    /// Class AlbumDeleteCommand.
    /// </summary>
    /// <seealso cref="FileSync.Tasks.ProgressTaskBase" />
    internal class AlbumDeleteCommand: ProgressTaskBase
    {
        private List<BaseModel> Items = null;
        /// <summary>
        /// Initializes a new instance of the <see cref="AlbumDeleteCommand"/> class.
        /// </summary>
        /// <param name="items">The items.</param>
        public AlbumDeleteCommand(List<BaseModel> items)
        {
            Title = Application.Current.Resources["Delete file"] as string;
            SetSubtitle(Application.Current.Resources["Deleting..."] as string);
            SetSpeedViewVisible(false);
            // Fewer than five items run without a progress window.
            if (items != null && items.Count < 5)
            {
                showProgressWindow = false;
            }
            this.Items = items;
        }

        protected override void DoWork()
        {
            // The album is found by its OrderIndex before any deletion but is checked for
            // emptiness only after the purge.
            var recycleBinAlbum = AppCore.ShutdownGuard.Instance.GetPhotoModel().AllAlbumPhotoInfos.Where(w => w.OrderIndex == AlbumHelper.RECYCLEBIN)
            .FirstOrDefault();

            if (Items != null)
            {
                int count = Items.Count;
                // The first report uses the last item's name because the loop starts from the end,
                // so this step needs a non-empty list.
                RaiseProgressChanged(new IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs
                {
                    CurrentSize = 0,
                    TotalSize = count,
                    Text = Items[count - 1].Name
                });
                // Holds the lowest index removed so far, so Skip(removedFrom) yields just the
                // removed items. With 4 items cancelled after indices 3 and 2, it is 2 and the
                // purge gets items 2 and 3. With none removed, it stays 4 and the purge gets
                // nothing.
                int removedFrom = count;
                for (int i = Items.Count - 1; i >= 0; i--)
                {
                    // Cancelling stops local removal, and the recycle-bin purge below only
                    // receives the items already removed.
                    if (cancellationSource.IsCancellationRequested)
                    {
                        break;
                    }
                    string path = Items[i].Path;
                    string fileNamePath = FilePathHelper
                        .Combine(path, Items[i].Name);

                    PhotoLocalSource.Instance.RemovePhoto(fileNamePath);
                    removedFrom = i;

                    // CurrentSize counts the items removed so far: with a count of 4, i = 3
                    // reports 1 and i = 0 reports 4.
                    RaiseProgressChanged(new IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs
                    {
                        CurrentSize = count - i,
                        TotalSize = count,
                        Text = Items[i].Name
                    });
                }

                SyncClient.Instance.DeleteItemsFromRecycleBin(Items.Skip(removedFrom).Select(c => FilePathHelper.Combine(c.Path, c.Name)).ToArray());
            }
            if (recycleBinAlbum != null && recycleBinAlbum.imageInfos.Count == 0)
            {
                AppCore.ShutdownGuard.Instance.GetPhotoModel().AllAlbumPhotoInfos.Remove(recycleBinAlbum);
            }
        }
    }
}
