using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.UICommon.TreeList
{
    /// <summary>
    /// A tree whose item containers are TreeListViewItems, so the views can find an item's row by
    /// that type.
    /// </summary>
    public class TreeListView : TreeView
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeListViewItem;
        }
    }

    /// <summary>
    /// A row of a TreeListView; its children are TreeListViewItems too.
    /// </summary>
    public class TreeListViewItem : TreeViewItem
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeListViewItem;
        }
    }
}
