using System.Windows.Controls;

namespace IxdaLia.Modules.Intro
{
    /// <summary>
    /// Interaction logic for RadorScanView.xaml
    /// </summary>
    public partial class RadorScanView : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML.
        /// </summary>
        public RadorScanView()
        {
            InitializeComponent();
        }
    }
}
