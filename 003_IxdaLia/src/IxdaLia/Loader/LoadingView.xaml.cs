using System.Windows.Controls;

namespace IxdaLia.Loader
{
    /// <summary>
    /// LoadingView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LoadingView : UserControl
    {
        public LoadingView()
        {
            InitializeComponent();

            // A z-index of 100 draws the spinner above Grid siblings with lower z-index.
            Grid.SetZIndex(this, 100);

            this.Tag = "use_mouseup_event";
        }
    }
}
