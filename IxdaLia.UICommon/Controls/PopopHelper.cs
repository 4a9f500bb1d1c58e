using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace IxdaLia.UICommon.Controls
{
    /// <summary>
    /// Popup that follows PopupPlacementTarget's window: when the window moves or resizes, the
    /// popup is placed again, instead of staying where it was opened.
    /// </summary>
    public partial class PopopHelper : Popup
    {
        private Window _window;

        public static readonly DependencyProperty PopupPlacementTargetProperty = DependencyProperty.Register(
            "PopupPlacementTarget", typeof(DependencyObject), typeof(PopopHelper),
            new PropertyMetadata(null, (s, e) => ((PopopHelper)s).FollowWindowOf(e.NewValue as DependencyObject)));

        public DependencyObject PopupPlacementTarget
        {
            get { return (DependencyObject)GetValue(PopupPlacementTargetProperty); }
            set { SetValue(PopupPlacementTargetProperty, value); }
        }

        private void FollowWindowOf(DependencyObject target)
        {
            if (_window != null)
            {
                _window.LocationChanged -= Window_Changed;
                _window.SizeChanged -= Window_Changed;
            }
            _window = target != null ? Window.GetWindow(target) : null;
            if (_window != null)
            {
                _window.LocationChanged += Window_Changed;
                _window.SizeChanged += Window_Changed;
            }
        }

        private void Window_Changed(object sender, EventArgs e)
        {
            // Changing an offset makes the popup compute its place again.
            var offset = HorizontalOffset;
            HorizontalOffset = offset + 1;
            HorizontalOffset = offset;
        }
    }
}
