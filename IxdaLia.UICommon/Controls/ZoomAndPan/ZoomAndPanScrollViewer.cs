using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace IxdaLia.UICommon.Controls.ZoomAndPan
{
    /// <summary>
    /// Scroll viewer that scales its content by ContentScale; FitCommand scales the content so
    /// that it fits the visible area.
    /// </summary>
    public partial class ZoomAndPanScrollViewer : ScrollViewer
    {
        public static readonly DependencyProperty ContentScaleProperty =
            DependencyProperty.Register("ContentScale", typeof(double), typeof(ZoomAndPanScrollViewer),
                new FrameworkPropertyMetadata(1.0, (d, e) => ((ZoomAndPanScrollViewer)d).ApplyScale()));

        public ZoomAndPanScrollViewer()
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            FitCommand = new FitToViewCommand(this);
        }

        public double ContentScale
        {
            get { return (double)GetValue(ContentScaleProperty); }
            set { SetValue(ContentScaleProperty, value); }
        }

        public ICommand FitCommand { get; private set; }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            ApplyScale();
        }

        private void ApplyScale()
        {
            var element = Content as FrameworkElement;
            if (element != null)
            {
                element.LayoutTransform = new ScaleTransform(ContentScale, ContentScale);
            }
        }

        private void Fit()
        {
            var element = Content as FrameworkElement;
            if (element == null)
            {
                return;
            }
            element.LayoutTransform = Transform.Identity;
            element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            Size size = element.DesiredSize;
            double scale = 1.0;
            if (size.Width > 0 && size.Height > 0 && ActualWidth > 0 && ActualHeight > 0)
            {
                scale = Math.Min(ActualWidth / size.Width, ActualHeight / size.Height);
            }
            ContentScale = scale;
            ApplyScale();
        }

        private class FitToViewCommand : ICommand
        {
            private readonly ZoomAndPanScrollViewer _owner;

            public FitToViewCommand(ZoomAndPanScrollViewer owner)
            {
                _owner = owner;
            }

            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter) => true;

            public void Execute(object parameter) => _owner.Fit();
        }
    }
}
