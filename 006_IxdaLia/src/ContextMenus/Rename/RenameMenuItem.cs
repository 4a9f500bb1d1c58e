/*
 * Rename entry tagged with its menu type; clicking it sets IsEditing on the given model viewed as
 * an album.
 */
using System.Windows;
using IxdaLia.Core.Model.Image;
using IxdaLia.Core.Model;
using ContextMenus.Common;

namespace ContextMenus.Rename
{
    class RenameMenuItem : SyncAwareMenuItem
    {
        public RenameMenuItem(BaseModel selectedModel)
        {
            Header = Application.Current.Resources["Rename"] as string;
            Tag = IxdaLia.UICommon.Enums.MenuType.MenuRename;

            Click += (s, e) =>
            {
                (selectedModel as SFImageAlbumInfo).IsEditing = true;
            };
        }
    }
}
