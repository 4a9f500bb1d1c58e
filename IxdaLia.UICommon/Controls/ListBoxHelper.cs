using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.UICommon.Controls
{
    /// <summary>
    /// Helpers for the items of a list box.
    /// </summary>
    public static partial class ListBoxHelper
    {
        /// <summary>
        /// The items whose containers lie, at least in part, inside the bounds of parent.
        /// </summary>
        public static List<object> GetVisibleItemsFromListbox(ListBox listBox, FrameworkElement parent)
        {
            var items = new List<object>();
            var bounds = new Rect(0, 0, parent.ActualWidth, parent.ActualHeight);
            foreach (object item in listBox.Items)
            {
                var container = listBox.ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement;
                if (container == null || !container.IsVisible)
                {
                    continue;
                }
                Rect rect = container.TransformToAncestor(parent)
                    .TransformBounds(new Rect(0, 0, container.ActualWidth, container.ActualHeight));
                if (bounds.IntersectsWith(rect))
                {
                    items.Add(item);
                }
            }
            return items;
        }
    }
}
