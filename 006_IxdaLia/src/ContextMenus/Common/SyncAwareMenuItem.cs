/*
 * Disables a context-menu entry and shows the sync tooltip while the sync client reports a sync in
 * progress; otherwise enables it and collapses any tooltip it holds. The check runs once, in the
 * constructor, so the state is fixed when the item is built.
 */
#region

using System.Windows;
using System.Windows.Controls;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Enums;



#endregion

namespace ContextMenus.Common
{
    internal class SyncAwareMenuItem : MenuItem
    {
        public SyncAwareMenuItem()
        {
            if (FileSync.Service.SyncClient.Instance.IsInSyncing)
            {
                IsEnabled = false;
                // WPF shows no tooltip on a disabled element unless ShowOnDisabled is set.
                ToolTipService.SetShowOnDisabled(this, true);
                ToolTip = Application.Current.Resources["SyncTooltip"];
                var tooltip = ToolTip as ToolTip;
                if (tooltip != null)
                {
                    tooltip.Visibility = Visibility.Visible;
                }
            }
            else
            {
                IsEnabled = true;
                var tooltip = ToolTip as ToolTip;
                if (tooltip != null)
                {
                    tooltip.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
