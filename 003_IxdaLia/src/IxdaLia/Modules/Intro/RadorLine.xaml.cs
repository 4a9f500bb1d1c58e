using System.Windows.Controls;

namespace IxdaLia.Modules.Intro
{
    /// <summary>
    /// Interaction logic for RadorLine.xaml
    /// </summary>
    public partial class RadorLine : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML.
        /// </summary>
        public RadorLine()
        {
            InitializeComponent();
        }


    }
}
