/*
 * Builds the import entry, whose header names the selection and the phone reported by the sync
 * client, and which is enabled only while auto-sync is off.
 */
using System.Windows;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Enums;
using System.Collections.Generic;
using ContextMenus.Common;

namespace ImportMenu
{
    class ImportMenuItem : SyncAwareMenuItem
    {
        private List<IxdaLia.Core.Model.BaseModel> items;
        public ImportMenuItem(List<IxdaLia.Core.Model.BaseModel> selectedModels)
        {
            items = selectedModels;
            // Two or more models use a count such as 3 followed by the items resource; a single
            // model uses its own name with the MenuImport_Items format.
            if (items.Count > 1)
            {
                var format = Application.Current.Resources["MenuImport"] as string;
                var itemText = items.Count.ToString() + " " + Application.Current.Resources["items"];
                // The format string takes the item text as {0} and the phone name as {1}.
                Header = string.Format(format, itemText, FileSync.Service.SyncClient.Instance.GetPhoneName());
            }
            else
            {
                var format = Application.Current.Resources["MenuImport_Items"] as string;
                Header = string.Format(format, items[0].Name, FileSync.Service.SyncClient.Instance.GetPhoneName());
            }
            Tag = MenuType.MenuImport;

            // This assignment replaces the state the base constructor set from the sync check, so
            // with auto-sync off the item is enabled even during a sync.
            if (FileSync.Service.SyncClient.Instance.GetAutoSync())
            {
                IsEnabled = false;
            }
            else
            {
                IsEnabled = true;
            }
        }
    }
}
