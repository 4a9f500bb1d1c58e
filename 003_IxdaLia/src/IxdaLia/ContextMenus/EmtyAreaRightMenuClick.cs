/*
 * Fills the context menu shown for a right click on empty space rather than on an item. Paste and
 * refresh entries are added only in the Downloaded and Document views, and a properties entry only
 * when at least one model is selected. In any other view with nothing selected, the menu gets no
 * items. Each created item is also kept in a private list.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.Core.Model;
using IxdaLia.UICommon.Enums;
using IxdaLia.UICommon.Provider.Interface;

namespace IxdaLia.ContextMenus
{
    public class EmtyAreaRightMenuClick : IRightMenuClick
    {
        private List<MenuItem> menuList = new List<MenuItem>();

        public void AddMenuItem(ContextMenu rightMenu, SideBarViewType sideBarViewType, List<BaseModel> selectedModels)
        {
            if (sideBarViewType == SideBarViewType.Downloaded || sideBarViewType == SideBarViewType.Document)
            {
                MenuItem pasteItem = new MenuItem();
                pasteItem.Header = Application.Current.Resources["Paste"] as string;
                // The "Paste" tag is what MenuHelper.SetupPasteItemWithModelType looks for when it
                // shows or hides this entry and rewrites its header.
                pasteItem.Tag = "Paste";
                rightMenu.Items.Add(pasteItem);
                menuList.Add(pasteItem);
            }

            if (selectedModels != null && selectedModels.Count > 0)
            {
                MenuItem propertyItem = new MenuItem();
                propertyItem.Header = Application.Current.Resources["PropertiesMenuItemHeader"] as string;
                // With several models selected, the header becomes the count formatted into the
                // File[s]Selected resource; for example, 3 selected models fill its placeholder
                // with 3.
                if (selectedModels.Count > 1)
                {
                    string str = string.Format(Application.Current.Resources["File[s]Selected"] as string,
                        selectedModels.Count);
                    propertyItem.Header = str;
                }
                propertyItem.Tag = "Properties";
                rightMenu.Items.Add(propertyItem);
                menuList.Add(propertyItem);
            }

            if (sideBarViewType == SideBarViewType.Downloaded || sideBarViewType == SideBarViewType.Document)
            {
                MenuItem refreshItem = new MenuItem();
                refreshItem.Header = Application.Current.Resources["RefreshHeader"] as string;
                rightMenu.Items.Add(refreshItem);
                menuList.Add(refreshItem);
            }
        }
    }
}
