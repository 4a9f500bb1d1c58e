/*
 * Offers a save-as entry that, on click, asks for a destination folder starting at the desktop
 * and, if the user confirms, starts a local export task for the one selected model into that
 * folder.
 */
using FileSync.LocalExport;
using System;
using System.Collections.Generic;

#region

using System.Windows;
using System.Windows.Controls;
using IxdaLia.Core.Enum;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Enums;
using Microsoft.WindowsAPICodePack.Dialogs;
using SaveAsMenu;



#endregion

namespace SaveAsMenu
{
    class SaveAsMenuItem : ContextMenus.Common.SyncAwareMenuItem
    {
        public SaveAsMenuItem(IxdaLia.Core.Model.BaseModel selectedModel)
        {
            this.Header = Application.Current.Resources["Save as"] as string;
            this.Click += delegate(object s, RoutedEventArgs e)
            {
                var folderDialog = new CommonOpenFileDialog();
                folderDialog.IsFolderPicker = true;
                folderDialog.DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (folderDialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    var path = folderDialog.FileName;
                    // The model is wrapped in a one-item list, and the model-type argument is the
                    // enum's default value.
                    new LocalFileExportTask(new List<IxdaLia.Core.Model.BaseModel>() { selectedModel }, path, default(SFModelType)).Start();
                }
             };


        }

    }

}
