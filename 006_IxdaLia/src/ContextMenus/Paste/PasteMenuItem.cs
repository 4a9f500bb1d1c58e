/*
 * Paste entry with a fixed literal header rather than a resource lookup.
 */
using System.Windows;
using ContextMenus.Common;

namespace ContextMenus.Paste
{
    class PasteMenuItem : SyncAwareMenuItem
    {
        public PasteMenuItem()
        {
            Header = "粘贴";
        }
    }
}
