/*
 * Open entry identified by its menu type Tag; it is hidden when the first selected model has no
 * path and disabled when more than one model is selected.
 */
using IxdaLia.Core.Model;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ContextMenus.Open
{
    class OpenMenuItem : MenuItem
    {
        public OpenMenuItem(List<BaseModel> selectedModels)
        {
            Header = Application.Current.Resources["MenuOpen"] as string;
            Tag = IxdaLia.UICommon.Enums.MenuType.MenuOpen;
            // Reads element 0, so the selection list must not be empty.
            if (string.IsNullOrWhiteSpace(selectedModels[0].Path))
            {
                this.Visibility = Visibility.Collapsed;
                return;
            }
            if (selectedModels.Count > 1)
            {
                IsEnabled = false;
            }
        }
    }
}
