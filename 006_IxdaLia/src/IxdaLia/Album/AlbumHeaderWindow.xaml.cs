/*
 * Opens a single movable details window for one image, positioned relative to the window that owns
 * it. A static field holds the open instance: ShowImageDetails does nothing while it is set, and
 * closing the window clears it so a later call can open a new one. The window shows a
 * PictureDetailsView filled with the given image info, and the user moves it by dragging its
 * header.
 */
using IxdaLia.Album.Dialogs;
using IxdaLia.Core.Model.Image;
using System.Windows;
using System.Windows.Input;

namespace IxdaLia.Album
{
    /// <summary>
    /// AlbumHeaderWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AlbumHeaderWindow : Window
    {
        public AlbumHeaderWindow()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Only one details window exists at a time; this field is cleared when that window
        /// closes.
        /// </summary>
        private static AlbumHeaderWindow headerWindow;

        public static void ShowImageDetails(Window owner, SFImageInfo info)
        {
            if (headerWindow != null) return;

            headerWindow =new AlbumHeaderWindow();
            // Without this handler the field would stay set after the window closes, and every
            // later call would return early.
            headerWindow.Closed += (s, args) => headerWindow = null;
            var detailsView = new PictureDetailsView();
            detailsView.Detais = info;
            detailsView.IsShowCorner = false;
            headerWindow.MainFrame.Content = detailsView;
            headerWindow.Owner = owner;
            // Manual placement is what makes the Top and Left values below take effect; for an
            // owner at Top 50, Left 100 the window opens at Top 140, Left 530.
            headerWindow.WindowStartupLocation = WindowStartupLocation.Manual;
            headerWindow.Top = owner.Top + 90;
            headerWindow.Left = owner.Left + 430;
            headerWindow.Show();

           
        }


        private void closeBtn_Click(object sender, RoutedEventArgs e)
        {
            headerWindow.Close();
            headerWindow = null;
        }

        private void header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove may only be called while the left button is held down.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                headerWindow.DragMove();
            }
        }
    }
}
