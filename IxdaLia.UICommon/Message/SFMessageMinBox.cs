using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace IxdaLia.UICommon.Message
{
    /// <summary>
    /// A short tip shown over a view, at the given offset from its top left corner; it closes on
    /// the next click elsewhere.
    /// </summary>
    public static class SFMessageMinBox
    {
        public static void Show(Window owner, UserControl target, string message, double horizontalOffset, double verticalOffset)
        {
            var popup = new Popup
            {
                PlacementTarget = (UIElement)target ?? owner,
                Placement = PlacementMode.Relative,
                HorizontalOffset = horizontalOffset,
                VerticalOffset = verticalOffset,
                StaysOpen = false,
                Child = new Border { Background = SystemColors.InfoBrush, Child = new MessageView { Text = message } },
            };
            popup.IsOpen = true;
        }
    }
}
