// Stand-in for the ProgressRing WPF control (a spinning busy ring), which is not served here.
// A plain stand-in: an indeterminate progress bar that runs while IsActive is true.
using System.Windows;
using System.Windows.Controls;

namespace ProgressRing
{
    public class ProgressRing : ProgressBar
    {
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
            "IsActive", typeof(bool), typeof(ProgressRing), new PropertyMetadata(false, (d, e) => ((ProgressRing)d).IsIndeterminate = (bool)e.NewValue));

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }
    }
}
