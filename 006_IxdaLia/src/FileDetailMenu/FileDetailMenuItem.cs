/*
 * Offers a file-details entry that, when clicked, loads EXIF data for the first selected model and
 * opens the album header window's image details for it, owned by the window holding this item.
 */
using System.Collections.Generic;
using System.Windows;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Enums;
using FileDetailMenu;
using IxdaLia.Core.Model.Image;
using IxdaLia.Album.Core;
using IxdaLia.Album;
using System.Windows.Controls;

namespace FileDetailMenu
{
    class FileDetailMenuItem : MenuItem
    {
        private List<IxdaLia.Core.Model.BaseModel> items;
        public FileDetailMenuItem(List<IxdaLia.Core.Model.BaseModel> selectedModels)
        {
            items = selectedModels;
            this.Header = Application.Current.Resources["FileDetail"] as string;
            this.Tag = MenuType.MenuProperties;
            // More than one selected model disables the entry, since the click shows only the
            // first.
            if(items.Count>1)
            {
                this.IsEnabled = false;
            }
            Click += OnClick;
        }

        private void OnClick(object sender, RoutedEventArgs e)
        {
            AlbumHelper.LoadExifDataForImage(items[0] as SFImageInfo, false);
            AlbumHeaderWindow.ShowImageDetails(Window.GetWindow(this), items[0] as SFImageInfo);
        
        }
    }
}
