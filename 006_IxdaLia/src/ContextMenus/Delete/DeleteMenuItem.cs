/*
 * Delete entry that only carries the selection, a header and a menu type Tag; it wires no click
 * handler itself.
 */
using IxdaLia.Core.Model;
using System.Collections.Generic;
using System.Windows;
using ContextMenus.Common;

namespace ContextMenus.Delete
{
    class DeleteMenuItem : SyncAwareMenuItem
    {
        public List<BaseModel> SelectedModels;
        public DeleteMenuItem(List<BaseModel> selectedModels)
        {
            SelectedModels = selectedModels;
            Header = Application.Current.Resources["MenuDelete"] as string;
            Tag = IxdaLia.UICommon.Enums.MenuType.MenuDelete;
        }
    }
}
