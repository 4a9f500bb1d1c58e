using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IxdaLia.Modules.Audio.Views
{
    /// <summary>
    /// The album view's panel of album tiles, laid out in rows that wrap at the panel's width.
    /// </summary>
    public class GapPanel : WrapPanel
    {
    }

    public static class GapPanelHelper
    {
        /// <summary>
        /// The data of the panel's visible children that show, at least in part, within the host
        /// (the panel's scroll viewport).
        /// </summary>
        public static List<object> GetVisibleItemsFromGapPanel(Panel panel, FrameworkElement host)
        {
            List<object> items = new List<object>();
            if (host == null)
            {
                return items;
            }
            Rect viewport = new Rect(0, 0, host.ActualWidth, host.ActualHeight);
            foreach (UIElement child in panel.Children)
            {
                FrameworkElement element = child as FrameworkElement;
                if (element == null || !element.IsVisible || !host.IsAncestorOf(element))
                {
                    continue;
                }
                Rect bounds = element.TransformToAncestor(host).TransformBounds(new Rect(0, 0, element.ActualWidth, element.ActualHeight));
                if (viewport.IntersectsWith(bounds))
                {
                    items.Add(element.DataContext);
                }
            }
            return items;
        }
    }
}
