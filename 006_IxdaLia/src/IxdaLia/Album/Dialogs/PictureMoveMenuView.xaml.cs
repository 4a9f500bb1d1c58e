/*
 * Fills a list of move destinations for one image and starts a move when the user picks one.
 * SetCanMoveAlbum builds the list from the view model's non-virtual albums. A left-button release
 * on the list reads the selection, sends a messenger notice and runs a MoveFilesJob for Source.
 */
using IxdaLia.Album.Core;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model.Image;
using IxdaLia.Infrastructure;
using IxdaLia.Modules.Picture.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

namespace IxdaLia.Album.Dialogs
{
    /// <summary>
    /// PictureMoveMenuView.xaml 的交互逻辑
    /// </summary>
    public partial class PictureMoveMenuView : UserControl
    {
        public SFImageInfo Source { get; set; }

        public PictureMoveMenuView()
        {
            InitializeComponent();
            movelistView.PreviewMouseLeftButtonUp += MovelistView_PreviewMouseLeftButtonUp;
        }

        public void SetCanMoveAlbum(PhotoViewModel vm)
        {
            // Needs both Source and the view model's album list; if either is null, the list keeps
            // its previous items.
            if (Source != null)
            {
                var path = Source.Path;
                if (vm.AllAlbumPhotoInfos != null)
                {
                    var albumInfos = vm.AllAlbumPhotoInfos.Where(w => !w.IsVirtualAlbum).ToList();
                    List<MoveItem> itmes = new List<MoveItem>();
                    // Index 0 is a disabled header entry with an empty path; the click handler
                    // recognises it by its display name and ignores it.
                    MoveItem item = new MoveItem()
                                          {
                                              Name = Application.Current.Resources["AllPhotoAlbums"] as string,
                                              Path = string.Empty,
                                              IsEnabled = false
                                          };

                    itmes.Add(item);

                    albumInfos.ForEach(e =>
                        {
                            var _item = new MoveItem()
                                            {
                                                Name = e.Name,
                                                Path = e.Path,
                                                IsEnabled = true
                                            };
                            // An album whose path PathCompare matches Source.Path is listed but
                            // disabled.
                            if (FilePathHelper.PathCompare(e.Path, path))
                            {
                                _item.IsEnabled = false;
                            }
                            itmes.Add(_item);
                        });

                    // When no real album carries the camera order index, a camera entry is
                    // inserted at index 1, right after the header. Example: albums B and C only
                    // give header, Camera, B, C.
                    if (albumInfos.FirstOrDefault(f => f.OrderIndex == AlbumHelper.CAMERAALBUM) == null)
                    {
                        MoveItem _item = new MoveItem()
                                             {
                                                 Name = Application.Current.Resources["PhotoAlbumCamera"] as string,
                                                 Path = DevicePaths.CameraDir,
                                                 IsEnabled = true
                                             };

                        itmes.Insert(1, _item);
                    }
                    movelistView.ItemsSource = itmes;
                }
            }
        }

        private void MovelistView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (movelistView.SelectedIndex == -1)
                return;
            var item = movelistView.SelectedItem as MoveItem;
            if (item == null)
                return;
            if (item.Name == Application.Current.Resources["AllPhotoAlbums"] as string)
                return;
            // The message goes out before the job starts; the job moves only Source, into
            // item.Path.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<object>("RemoveImageEnventer");
            new MoveFileOperations.MoveFilesJob(new List<IxdaLia.Core.Model.BaseModel> { Source }, item.Path).Start();
        }
    }
}
