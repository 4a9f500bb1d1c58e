/*
 * Builds the sync-aware delete entry for the selected models, keeping the list and tagging the
 * entry with the delete menu type.
 */
using System.Collections.Generic;
using System.Windows;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.UICommon.Enums;
using ContextMenus.Common;
using System.Windows.Controls;
using IxdaLia.Album.Core;
using IxdaLia.UICommon;

namespace DeleteMenu
{
    class DeleteMenuItem : SyncAwareMenuItem
    {
       private List<BaseModel> items;
       public DeleteMenuItem(List<BaseModel> selectedModels)
        {
            this.items = selectedModels;
            this.Header = Application.Current.Resources["MenuDelete"] as string;
            this.Tag = MenuType.MenuDelete;
            // One system file in the selection disables the entry; this runs after the base sync
            // check, so it can only turn the item off.
            foreach (var s in items)
            {
                if (s.IsSystemFile)
                {
                    this.IsEnabled = false;
                }
            }
        }
    }
}
