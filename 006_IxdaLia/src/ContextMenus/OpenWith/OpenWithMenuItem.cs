/*
 * Offers an Open With submenu of external applications registered for a single file's MIME type.
 * The constructor decides visibility from the selection, then fills child entries whose Tag holds
 * each application's link path. Clicking one runs an open job for the first selected model with
 * that path.
 */
using IxdaLia.Core.Model;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System;
using ExecutionFlow;
using OpenFileOperations;

namespace ContextMenus.OpenWith
{
    class OpenWithMenuItem : MenuItem
    {
        private BaseModel _selectedModel;
        public OpenWithMenuItem(List<BaseModel> selectedModels)
        {
            _selectedModel = selectedModels[0];
            Header = Application.Current.Resources["Open With"] as string;
            Tag = IxdaLia.UICommon.Enums.MenuType.MenuOpenWith;

            // Hidden when the first model has no path or when every selected model is a directory.
            if (string.IsNullOrWhiteSpace(selectedModels[0].Path) || selectedModels.FindAll(p => !p.IsDirectory).Count <= 0)
            {
                this.Visibility = Visibility.Collapsed;
                return;
            }
            Visibility = Visibility.Visible;
            if (selectedModels.Count > 1)
            {
                IsEnabled = false;
                // The empty child keeps the disabled item shown as a submenu header.
                Items.Add(new MenuItem());
                return;
            }

            Refreshoutsourcedmenu(selectedModels[0]);

            // Hidden when no registered application has a file link.
            if (this.Items.Count <= 0)
            {
                this.Visibility = Visibility.Collapsed;
            }
        }

        private void Refreshoutsourcedmenu(BaseModel file)
        {

            this.Items.Clear();
            var openwith = new IxdaLia.PhoneSuiteResources.ContextMenus.OpenWith.OpenWith(file.Mime_type);
            if (openwith != null && openwith.Applicationlist != null)
            {
                foreach (var app in openwith.Applicationlist.Values)
                {
                    // Applications without a file link are skipped, because their link path is
                    // what the click handler opens the file with.
                    if (app.Havefilelinks)
                    {
                        MenuItem appmenu = new MenuItem();
                        appmenu.Header = app.Showname;
                        appmenu.Tag = app.Filenamelink;

                        Image img = new Image();
                        img.Source = ToImageSource(app.ApplicationIcon);
                        appmenu.Icon = img;
                        appmenu.Click += OnOpenFileClick;
                        this.Items.Add(appmenu);
                    }
                }
            }
        }

        public ImageSource ToImageSource(System.Drawing.Icon icon)
        {
            // Int32Rect.Empty takes the whole icon, which is scaled to an 18 by 18 bitmap for the
            // menu icon.
            return System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(icon.Handle, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromWidthAndHeight(18, 18));
        }

        private void OnOpenFileClick(object sender, RoutedEventArgs e)
        {
            // Tag is the application link stored by Refreshoutsourcedmenu, and the opened model is
            // always the first selected one.
            var filepath = ((FrameworkElement)sender).Tag.ToString();
            OpenFileJob job = new OpenFileJob(_selectedModel, IxdaLia.Core.Enum.SFModelType.None, BackgroundJob.OpenMode.Open, filepath);
            job.Execute();
        }
    }
}
