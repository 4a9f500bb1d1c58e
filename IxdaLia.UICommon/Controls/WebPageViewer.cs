using System.Windows.Controls;

namespace IxdaLia.UICommon
{
    /// <summary>
    /// Puts a web browser into the given border, where the page is shown.
    /// </summary>
    public class WebPageViewer
    {
        public WebPageViewer(Decorator placementTarget)
        {
            WebBrowser = new WebBrowser { Width = 600, Height = 500 };
            placementTarget.Child = WebBrowser;
        }

        public WebBrowser WebBrowser { get; private set; }
    }
}
