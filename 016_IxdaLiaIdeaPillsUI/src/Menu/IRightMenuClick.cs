/*
 * Declares a contract for adding items to WPF context menus, each call receiving the menu to fill
 * plus the current selection or navigation entry.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.ViewModels;

namespace IxdaLia.IdeaPills.UI.Menu
{
    public interface IRightMenuClick
    {
        void AddMenuItem(ContextMenu rightMenu, List<IdeaPillShowModel> selectedIdeaPills, SFIdeaPillsViewModel vm);
        /// <summary>
        /// Unlike the other two methods, this one receives no view model, only the menu and the
        /// selected accessories.
        /// </summary>
        void AddAccessoryMenuItem(ContextMenu accessoryContextMenu, List<AccessoryInfo> selectedAccessory);
        void AddNavRecycledRightMenuItem(ContextMenu leftMenu, IdeaPillNavMenuShowModel navMenuModel, SFIdeaPillsViewModel vm);
    }
}
