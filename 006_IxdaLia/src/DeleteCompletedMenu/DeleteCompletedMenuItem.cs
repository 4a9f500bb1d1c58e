/*
 * Builds a sync-aware menu entry whose header comes from the DeleteCompletedButtonText resource
 * and whose tag is the delete menu type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


using IxdaLia.UICommon.Enums;

namespace DeleteCompletedMenu
{
    class DeleteCompletedMenuItem : ContextMenus.Common.SyncAwareMenuItem
    {
        public DeleteCompletedMenuItem(List<IxdaLia.Core.Model.BaseModel> selectedItems)
        {
            this.Header = Application.Current.Resources["DeleteCompletedButtonText"] as string;
            this.Tag = MenuType.MenuDelete;
        }

    }

}
