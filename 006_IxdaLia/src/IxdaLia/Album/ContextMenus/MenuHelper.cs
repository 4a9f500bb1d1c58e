/*
 * Prepares a context menu's paste entry from the clipboard: the entry is shown with a "Paste" or
 * "Paste More" header when the clipboard holds files for the model type, and collapsed otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.Core.Enum;
using FileSync.Helpers;

namespace IxdaLia.Album.ContextMenus
{
    /// <summary>
    /// 右键菜单辅助
    /// </summary>
    public static class MenuHelper
    {
        /// <summary>
        /// 根据剪贴板中的文件设置粘贴菜单项
        /// </summary>
        public static void SetupPasteItemWithModelType(SFModelType modelType, ContextMenu emplyRightMenu)
        {
            // Made visible first so a menu hidden by an earlier call can show again; it is hidden
            // below only when paste is its sole item.
            emplyRightMenu.Visibility = Visibility.Visible;
            List<string> files = FileSyncHelper.GetClipboardFiles(modelType);
            int count = emplyRightMenu.Items.Count;
            for (int i = 0; i < count; i++)
            {
                MenuItem item = emplyRightMenu.Items[i] as MenuItem;
                // Only the first item tagged "Paste" is handled, since both branches return; if no
                // item has that tag, the menu stays visible and unchanged.
                if (item != null && item.Tag != null && item.Tag.ToString() == "Paste")
                {
                    if (files == null || files.Count <= 0)
                    {
                        item.Visibility = Visibility.Collapsed;
                        if (count == 1)
                        {
                            // 只有粘贴一项时，整个菜单不显示
                            emplyRightMenu.Visibility = Visibility.Hidden;
                        }
                        return;
                    }

                    item.Visibility = Visibility.Visible;
                    item.Header = Application.Current.Resources["Paste"] as string;
                    // One file keeps the plain header; with 3 files the "Paste More" text is
                    // formatted with the count 3.
                    if (files.Count > 1)
                    {
                        string header = string.Format(string.Format(Application.Current.Resources["Paste More"] as string, files.Count), files.Count);
                        item.Header = header;
                    }
                    return;
                }
            }
        }
    }
}
