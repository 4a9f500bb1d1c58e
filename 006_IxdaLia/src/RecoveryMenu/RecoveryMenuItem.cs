/*
 * Builds the sync-aware recovery entry, with its header from the Recovery resource and the restore
 * menu type as its tag.
 */
#region

using System.Windows;
using System.Windows.Controls;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Enums;
using ContextMenus.Common;



#endregion

namespace RecoveryMenu
{
    class RecoveryMenuItem : SyncAwareMenuItem
    {
        public RecoveryMenuItem()
        {
            this.Header = Application.Current.Resources["Recovery"] as string;
            this.Tag = MenuType.MenuRestore;
        }

    }
}
