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
            return WPFVisualTreeHelper.GetVisibleItemsFromListbox(listBox, parent);
        }
    }
}
