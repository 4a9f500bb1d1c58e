/*
 * Code-behind for a user control with no logic of its own; construction only loads its XAML
 * layout.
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
            InitializeComponent();

        }
    }
}
