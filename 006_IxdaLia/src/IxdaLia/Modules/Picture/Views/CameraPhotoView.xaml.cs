using System.Windows.Controls;

namespace IxdaLia.Modules.Picture.Views
{
    /// <summary>
    /// Interaction logic for CameraPhotoView.xaml
    /// </summary>
    public partial class CameraPhotoView : UserControl
    {
        public CameraPhotoView()
        {
            // InitializeComponent loads the markup, which holds only an empty Grid, so the view
            // shows nothing.
            InitializeComponent();
        }
    }
}
