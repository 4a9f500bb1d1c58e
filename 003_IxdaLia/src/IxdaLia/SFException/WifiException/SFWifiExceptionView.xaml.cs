/*
 * Code-behind for the remote-client error view; it only loads its XAML.
 */
namespace IxdaLia.SFException.WifiException
{
    using System.Windows.Controls;

    public partial class SFWifiExceptionView : UserControl
    {
        public SFWifiExceptionView()
        {
            InitializeComponent();
        }
    }
}
