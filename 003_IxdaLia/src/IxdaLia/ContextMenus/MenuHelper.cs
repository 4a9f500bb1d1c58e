/*
 * Updates the paste entry of an empty-area context menu before it is shown, based on the files
 * currently available to paste for a model type. The menu is made visible first. The item tagged
 * "Paste" is collapsed when nothing is available, and if that item is the menu's only entry, the
 * whole menu is hidden.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.Core.Enum;

namespace IxdaLia.ContextMenus
{
    public static class MenuHelper
    {
        public static void SetupPasteItemWithModelType(SFModelType modelType, ContextMenu emplyRightMenu)
        {
            emplyRightMenu.Visibility = Visibility.Visible;
            var copyModels = FileOperationHelper.GetAvailableCopyFiles(modelType);
            int count = emplyRightMenu.Items.Count;
            for (var i = 0; i < count; i++)
            {
                MenuItem item = emplyRightMenu.Items[i] as MenuItem;
                if (item.Tag != null && item.Tag.ToString() == "Paste")
                {
                    if (copyModels == null || copyModels.Count <= 0)
                    {
                        item.Visibility = Visibility.Collapsed;
                        if (count == 1)
                        {
                            emplyRightMenu.Visibility = Visibility.Hidden;
                        }
                    }
                    else
                    {
                        item.Visibility = Visibility.Visible;
                        item.Header = Application.Current.Resources["Paste"] as string;
                        // With more than one file available, for example 4, the header shows the
                        // count through the File[s]Selected resource instead of the plain paste
                        // text.
                        if (copyModels.Count > 1)
                        {
                            string str = string.Format(Application.Current.Resources["File[s]Selected"] as string,
                                copyModels.Count);
                            item.Header = string.Format(str, copyModels.Count);
                        }
                    }
                    // Only the first paste-tagged item is updated.
                    break;
                }
            }
        }
    }
}
