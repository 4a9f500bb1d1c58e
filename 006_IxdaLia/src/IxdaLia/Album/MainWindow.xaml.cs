/*
 * Main album window, which only loads its layout from XAML.
 */
using System.Windows;

namespace IxdaLia.Album
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
           
        }
    }
}
