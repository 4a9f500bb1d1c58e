/*
 * Builds a submenu that moves the selected images into another album. The constructor flattens the
 * selection into image models. It then adds one child entry for each non-virtual album in the
 * shared photo model, plus a camera entry when none exists. Every child shares one click handler,
 * which starts a move job with the flattened images and the chosen album's path.
 */
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using ContextMenus.Common;
using AppCore;

using System;
using MoveFileOperations;
namespace ContextMenus.Album
{
    class MoveToAlbumMenuItem : SyncAwareMenuItem
    {
        private List<BaseModel> _selectedModels;

        /// <summary>
        /// Holds the images to move: a selected album adds the images it contains, a selected image
        /// adds itself, and any other model type is dropped.
        /// </summary>
        private List<BaseModel> imageInfos;
        public MoveToAlbumMenuItem(List<BaseModel> selectedModels)
        {
            _selectedModels = selectedModels;
            Header = Application.Current.Resources["MoveToAlbum"] as string;

            string parentPath = string.Empty;
            var paths = _selectedModels.Select(s => s.Path).ToList();
            // A source path is known only for a single selection; with two or more selected,
            // parentPath stays empty and no album entry is disabled.
            if (paths.Count == 1)
            {
                parentPath = paths[0];
            }
            imageInfos = new List<BaseModel>();

            if (_selectedModels != null)
            {
                foreach (var model in _selectedModels)
                {
                    if (model is SFImageAlbumInfo)
                    {
                        imageInfos.AddRange((model as SFImageAlbumInfo).imageInfos);
                        continue;
                    }
                    if (model is SFImageInfo)
                    {
                        imageInfos.Add(model);
                    }
                }
            }
            // With nothing movable, the item is disabled and no album entries are built.
            if (imageInfos.Count == 0)
            {
                IsEnabled = false;
                return;
            }

            var albums = ShutdownGuard.Instance.GetPhotoModel().AllAlbumPhotoInfos;
            if (albums != null)
            {
                foreach (var album in albums)
                {
                    if (album.IsVirtualAlbum) continue;
                    var iAlbum = new MenuItem
                    {
                        Header = album.Name,
                        Tag = album
                    };
                    iAlbum.Click += OnAlbumClick;
                    // Disables the entry whose path equals the single selected model's path; for
                    // example, selecting one album greys out that same album.
                    if (album.Path == parentPath)
                    {
                        iAlbum.IsEnabled = false;
                    }
                    Items.Add(iAlbum);
                }

                var camera = albums.FirstOrDefault(f => f.OrderIndex == IxdaLia.Album.Core.AlbumHelper.CAMERAALBUM);
                // When no album carries the camera order index, an album model for the device
                // camera folder is created here and its entry is placed first.
                if (camera == null)
                {
                    SFImageAlbumInfo cameraAlbum = new SFImageAlbumInfo { IsDirectory = true, Path = DevicePaths.CameraDir, OrderIndex = IxdaLia.Album.Core.AlbumHelper.CAMERAALBUM };
                    MenuItem item = new MenuItem
                    {
                        Header = Application.Current.Resources["PhotoAlbumCamera"] as string,
                        Tag = cameraAlbum
                    };
                    item.Click += OnAlbumClick;
                    Items.Insert(0, item);
                }
            }
            // Also reached when the photo model has no albums, which leaves the submenu empty.
            if (Items.Count == 0)
            {
                IsEnabled = false;
            }
        }

        private void OnAlbumClick(object sender, EventArgs e)
        {
            // Tag holds the album model set when the entry was built, and the move uses the images
            // gathered in the constructor.
            var item = (sender as MenuItem).Tag as SFImageAlbumInfo;
            new MoveFilesJob(imageInfos, item.Path).Start();
        }
    }
}
