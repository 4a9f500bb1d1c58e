/*
 * Code-behind whose constructor only loads the view's XAML-defined layout.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace IxdaLia.Modules.Picture.Views
{
    /// <summary>
    /// CameraPhotoView.xaml 的交互逻辑
    /// </summary>
    public partial class CameraPhotoView
    {
        public CameraPhotoView()
        {
            // Named XAML elements stay null until this call runs.
            InitializeComponent();

        }
    }
}
