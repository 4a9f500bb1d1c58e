using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IxdaLia.UICommon.Controls
{
    public static partial class WPFVisualTreeHelper
    {
        private static Grid rightView;

        /// <summary>
        /// The grid named "rightView" in the main window, where the phone's views are shown; it is
        /// looked up on first use, and again after it is set to null (when the phone's views go).
        /// </summary>
        public static Grid RightView
        {
            get { return rightView ?? (rightView = GetChildObjects<Grid>(Application.Current.MainWindow, "rightView").FirstOrDefault()); }
            set { rightView = value; }
        }

        /// <summary>
        /// The tree item that holds the element (for example the part of a row that was clicked),
        /// or null when the element is in no item of the tree.
        /// </summary>
        public static TreeViewItem GetTreeViewItemClicked(FrameworkElement element, TreeView treeView)
        {
            TreeViewItem item = GetTreeViewItemFromDependencyObject(element);
            return item != null && treeView.IsAncestorOf(item) ? item : null;
        }

        /// <summary>
        /// The nearest tree item above the element in the visual tree, or null.
        /// </summary>
        public static TreeViewItem GetTreeViewItemFromDependencyObject(DependencyObject element)
        {
            while (element != null && !(element is TreeViewItem))
            {
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }
            return element as TreeViewItem;
        }

        /// <summary>
        /// All descendants of type T.
        /// </summary>
        public static IEnumerable<T> GetVisualChildren<T>(DependencyObject obj) where T : FrameworkElement
        {
            return GetChildObjects<T>(obj, null);
        }

        /// <summary>
        /// The items whose containers lie, at least in part, inside the bounds of parent.
        /// </summary>
        public static List<object> GetVisibleItemsFromListbox(ItemsControl itemsControl, FrameworkElement parent)
        {
            var items = new List<object>();
            var bounds = new Rect(0, 0, parent.ActualWidth, parent.ActualHeight);
            foreach (object item in itemsControl.Items)
            {
                var container = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement;
                if (container == null || !container.IsVisible || !parent.IsAncestorOf(container))
                {
                    continue;
                }
                Rect rect = container.TransformToAncestor(parent).TransformBounds(new Rect(0, 0, container.ActualWidth, container.ActualHeight));
                if (bounds.IntersectsWith(rect))
                {
                    items.Add(item);
                }
            }
            return items;
        }
    }
}
