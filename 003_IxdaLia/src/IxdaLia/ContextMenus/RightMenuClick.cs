/*
 * Builds the right-click menu for the selected items in a side-bar view, and opens the selected
 * file with an application chosen from the open-directory submenu. AddMenuItem stores the view and
 * the first selected model, then appends open, open-with, open-directory, rename, delete, an
 * export entry in the Photos view only, and properties. Separators between them are collapsed when
 * the entries above are hidden. Entries that do not apply are added collapsed, and entries needing
 * a single selection are disabled for multiple items. The click handler acts on the selection from
 * the latest AddMenuItem call.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.PhoneSuiteResources.ContextMenus.OpenWith;
using IxdaLia.SyncClient;
using IxdaLia.UICommon.Enums;
using IxdaLia.UICommon.Provider.Interface;

namespace IxdaLia.ContextMenus
{
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    public class RightMenuClick : IRightMenuClick
    {
        private List<MenuItem> menuList = new List<MenuItem>();
        /// <summary>
        /// Set by AddMenuItem and read through the SFModelType property when a sub-item click opens
        /// a file.
        /// </summary>
        private SideBarViewType sideBarViewType;
        /// <summary>
        /// First model of the latest non-empty selection. The click handler opens this model with
        /// the application path held in the clicked sub-item's Tag.
        /// </summary>
        private BaseModel baseModel = new BaseModel();

        /// <summary>
        /// Maps the stored view to a model type: Photos, Music, Videos and Downloaded get their own
        /// types, and every other view, Document included, maps to DOCUMENT.
        /// </summary>
        private SFModelType SFModelType
        {
            get
            {
                if (sideBarViewType == SideBarViewType.Photos)
                {
                    return SFModelType.PictureType;
                }
                else if (sideBarViewType == SideBarViewType.Music)
                {
                    return SFModelType.AudioType;
                }
                else if (sideBarViewType == SideBarViewType.Videos)
                {
                    return SFModelType.VideoType;
                }
                else if (sideBarViewType == SideBarViewType.Downloaded)
                {
                    return SFModelType.DownloadType;
                }
                else
                {
                    return SFModelType.DOCUMENT;
                }
            }
        }


        public void AddMenuItem(ContextMenu rightMenu, SideBarViewType sideBarViewType, List<BaseModel> selectedModels)
        {
            // A null or empty selection adds nothing and leaves the stored view and model from the
            // previous call unchanged.
            if (selectedModels == null || selectedModels.Count == 0) return;
            this.sideBarViewType = sideBarViewType;
            baseModel = selectedModels[0];
            //Open
            MenuItem openItem = new MenuItem();
            openItem.Header = Application.Current.Resources["OpenMenuItemHeader"] as string;
            openItem.Visibility = Visibility.Collapsed;
            openItem.Tag = MenuType.MenuOpen;
            rightMenu.Items.Add(openItem);
            menuList.Add(openItem);
            // Open is shown only in the Music view and is disabled when several items are
            // selected.
            if (sideBarViewType == SideBarViewType.Music)
            {
                openItem.Visibility = Visibility.Visible;
                if (selectedModels.Count > 1) openItem.IsEnabled = false;
            }
            //分割线
            Separator fg = new Separator();
            if (openItem.Visibility == Visibility.Collapsed)
            {
                fg.Visibility = Visibility.Collapsed;
            }
            fg.Tag = MenuType.Separator_OpenWith;
            rightMenu.Items.Add(fg);

            //OpenWith
            MenuItem openwithItem = new MenuItem();
            openwithItem.Header = Application.Current.Resources["OpenWithMenuItemHeader"] as string;
            openwithItem.Tag = MenuType.MenuOpenWith;
            rightMenu.Items.Add(openwithItem);
            menuList.Add(openwithItem);

            // Open-with is hidden when the first model has no path. Only the first model's path is
            // checked, even when several items are selected.
            if (string.IsNullOrWhiteSpace(selectedModels[0].Path))
            {
                openwithItem.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (selectedModels.Count > 1) openwithItem.IsEnabled = false;
            }

            //OpenDirectory
            MenuItem opendirItem = new MenuItem();
            opendirItem.Header = Application.Current.Resources["OpenDirectoryMenuItemHeader"] as string;
            opendirItem.Tag = MenuType.OpenDirectory;
            rightMenu.Items.Add(opendirItem);
            menuList.Add(opendirItem);

            // Open-directory is hidden when the first model has no path or every selected model is
            // a directory, for example when two folders are selected.
            if (string.IsNullOrWhiteSpace(selectedModels[0].Path) || selectedModels.FindAll(p => p.IsDirectory == false).Count <= 0) 
            {
                opendirItem.Visibility = Visibility.Collapsed;
            }
            else
            {
                opendirItem.Visibility = Visibility.Visible;
                if (selectedModels.Count > 1)
                {
                    opendirItem.IsEnabled = false;
                    // With several items selected the entry stays visible but disabled. An empty
                    // child is added, which makes WPF draw the entry as a submenu header.
                    opendirItem.Items.Add(new MenuItem());
                }
                else
                {
                    this.AddOpenDirSubMenus(opendirItem, selectedModels[0]);
                    // If no application from the open-with lookup has file links, no sub-items are
                    // created and the entry is hidden.
                    if (opendirItem.Items.Count <= 0) opendirItem.Visibility = Visibility.Collapsed;
                }
            }

            //分割线
            Separator separator1 = new Separator();
            // This separator is hidden only when both the open-with and open-directory entries are
            // hidden.
            if (openwithItem.Visibility == Visibility.Collapsed && opendirItem.Visibility == Visibility.Collapsed)
            {
                separator1.Visibility = Visibility.Collapsed;
            }
            rightMenu.Items.Add(separator1);
            //Rename
            MenuItem getinfoItem = new MenuItem();
            getinfoItem.Header = Application.Current.Resources["RenameMenuItemHeader"] as string;
            getinfoItem.Visibility = Visibility.Collapsed;
            getinfoItem.Tag = MenuType.Separator_OpenWith;
            rightMenu.Items.Add(getinfoItem);
            menuList.Add(getinfoItem);
            // Rename appears only in the Downloaded and Document views. It is disabled for
            // multiple items or when the first model is flagged IsNoRename.
            if (sideBarViewType == SideBarViewType.Downloaded || sideBarViewType == SideBarViewType.Document)
            {
                getinfoItem.Visibility = Visibility.Visible;
                if (selectedModels.Count > 1 || selectedModels[0].IsNoRename) getinfoItem.IsEnabled = false;
            }

            //分割线
            Separator separator2 = new Separator();
            if (getinfoItem.Visibility == Visibility.Collapsed)
            {
                separator2.Visibility = Visibility.Collapsed;
            }
            separator2.Tag = MenuType.Separator_OpenWith;
            rightMenu.Items.Add(separator2);
            //Delete
            MenuItem deleteItem = new MenuItem();
            // For several items, the count and the Files resource are joined with a hyphen (3
            // items give "3-" followed by that text) and formatted into the plural delete header.
            // A single item uses its name instead.
            if (selectedModels.Count > 1)
            {
                string str = Application.Current.Resources["File[s]DeleteHeader"] as string;
                var strcount = selectedModels.Count.ToString() + "-" + Application.Current.Resources["Files"];
                deleteItem.Header = string.Format(str, strcount);
            }
            else
            {
                string str = Application.Current.Resources["DeleteMenuItemHeader"] as string;
                deleteItem.Header = string.Format(str, selectedModels[0].Name);
            }
            deleteItem.Tag = MenuType.Delete;
            rightMenu.Items.Add(deleteItem);
            menuList.Add(deleteItem);

            Separator separator3 = new Separator();
            rightMenu.Items.Add(separator3);
            //Export
            if (sideBarViewType == SideBarViewType.Photos)
            {
                MenuItem exportItem = new MenuItem();
                if (selectedModels.Count > 1)
                {
                    string str = Application.Current.Resources["File[s]ExportToCompHeader"] as string;
                    var strcount = selectedModels.Count.ToString() + "-" + Application.Current.Resources["Files"];
                    exportItem.Header = string.Format(str, strcount);
                }
                else
                {
                    string str = Application.Current.Resources["ExportToCompMenuItemHeader"] as string;
                    exportItem.Header = string.Format(str, selectedModels[0].Name);
                }
                exportItem.Tag = MenuType.ExportMenu;
                exportItem.IsEnabled = !PhotoSyncClient.Instance.IsAutoSync;
                rightMenu.Items.Add(exportItem);
                menuList.Add(exportItem);

                Separator separator4 = new Separator();
                rightMenu.Items.Add(separator4);
            }

            //Properties
            MenuItem propertyItem = new MenuItem();
            propertyItem.Header = Application.Current.Resources["PropertiesMenuItemHeader"] as string;
            propertyItem.Tag = MenuType.MenuProperties;
            rightMenu.Items.Add(propertyItem);
            menuList.Add(propertyItem);
            // Properties is disabled if any selected model is a system file.
            foreach (var model in selectedModels)
            {
                if (model.IsSystemFile)
                {
                    propertyItem.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// 添加OpenWith的子项
        /// </summary>
        /// <param name="openWithItem"></param>
        /// <param name="model"></param>
        private void AddOpenDirSubMenus(MenuItem openWithItem, BaseModel model)
        {
            // Clearing first keeps repeated calls on the same item from duplicating sub-items.
            openWithItem.Items.Clear();

            // Applications are looked up by the model's Mime_type. Only those with file links
            // become sub-items, each storing its link in Tag for subitem_Click and showing its
            // icon.
            OpenWith ow = new OpenWith(model.Mime_type);
            if (ow != null && ow.Applicationlist != null)
            {
                foreach (cApplicationData app in ow.Applicationlist.Values)
                {
                    if (app.Havefilelinks)
                    {
                        MenuItem subitem = new MenuItem();
                        subitem.Header = app.Showname;
                        subitem.Tag = app.Filenamelink;
                        Image img = new Image();
                        img.Source = ConverterToImageSource(app.ApplicationIcon);
                        subitem.Icon = img;
                        subitem.Click += new RoutedEventHandler(subitem_Click);
                        openWithItem.Items.Add(subitem);
                    }
                }
            }
        }

        private void subitem_Click(object sender, RoutedEventArgs e)
        {
            // The clicked sub-item's Tag holds the application link, which is passed as the path
            // to open the file with.
            var path = (sender as FrameworkElement).Tag.ToString();
            // Models from the SD card open as LocalFile whatever the view; all others use the type
            // derived from the stored view.
            if (baseModel.IsFromSDCard)
            {
                FileOperationHelper.OpenFile(baseModel, SFModelType.LocalFile, FileOperationHelper.OpenWay.AppointedWay, path);
            }
            else
            {
                FileOperationHelper.OpenFile(baseModel, SFModelType, FileOperationHelper.OpenWay.AppointedWay, path);
            }


        }

        //此方法是将返回的Icon对象转换成ImageSource对象
        public ImageSource ConverterToImageSource(System.Drawing.Icon icon)
        {
            // Builds a bitmap source from the icon's native handle, scaled to 18 by 18 pixels for
            // menu icons.
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromWidthAndHeight(18, 18));
        }
        /// <summary>
        /// Maps the stored view to a model type like the SFModelType property does, except that
        /// views without a case fall back to PictureType instead of DOCUMENT.
        /// </summary>
        private SFModelType SFGetSFFileType()
        {
            switch (sideBarViewType)
            {
                case SideBarViewType.Downloaded:
                    return SFModelType.DownloadType;
                case SideBarViewType.Document:
                    return SFModelType.DOCUMENT;
                case SideBarViewType.Photos:
                    return SFModelType.PictureType;
                case SideBarViewType.Music:
                    return SFModelType.AudioType;
                case SideBarViewType.Videos:
                    return SFModelType.VideoType;
                default:
                    return SFModelType.PictureType;
            }
        }
    }
}
