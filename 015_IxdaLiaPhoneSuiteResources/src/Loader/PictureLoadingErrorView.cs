using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IxdaLia.PhoneSuiteResources.Loader
{
    /// <summary>
    /// Layer laid over a picture preview whose picture could not be loaded.
    /// </summary>
    public class PictureLoadingErrorView : UserControl
    {
        public PictureLoadingErrorView()
        {
            Content = new TextBlock
            {
                Text = "The picture cannot be shown.",
                Foreground = Brushes.White,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
        }
    }
}
