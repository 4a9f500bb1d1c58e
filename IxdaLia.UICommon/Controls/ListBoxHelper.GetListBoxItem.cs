using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IxdaLia.UICommon.Controls
{
    public static partial class ListBoxHelper
    {
        /// <summary>
        /// The list view row at the point (relative to the list), or null when the point is on no
        /// row.
        /// </summary>
        public static ListViewItem GetListBoxItem(ListBox listBox, Point position)
        {
            HitTestResult hit = VisualTreeHelper.HitTest(listBox, position);
            DependencyObject element = hit != null ? hit.VisualHit : null;
            while (element != null && element != listBox && !(element is ListViewItem))
            {
                element = VisualTreeHelper.GetParent(element);
            }
            return element as ListViewItem;
        }
    }
}
