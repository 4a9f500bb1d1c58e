/*
 * Code-behind for a WPF user control that only loads its XAML layout and adds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.Modules.Picture.Views
{
    /// <summary>
    /// Interaction logic for tabTimeSelector.xaml
    /// </summary>
    public partial class tabTimeSelector : UserControl
    {
        public tabTimeSelector()
        {
            // Loads the XAML-declared elements, so named controls are unset before this call.
            InitializeComponent();
        }
    }
}
