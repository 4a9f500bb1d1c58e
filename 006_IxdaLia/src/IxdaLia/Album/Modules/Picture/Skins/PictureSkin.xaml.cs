/*
 * Handles in-place renaming of photo albums. When the name box loses focus, the trimmed name is
 * checked for being unchanged, empty, dot-prefixed, holding forbidden characters or duplicated,
 * and any failure restores the old name. A valid name renames the directory, rewrites each
 * contained image's paths, reports the moves to the sync client and, with auto sync on, swaps old
 * file entries for new ones.
 */
using IxdaLia.Album.Core;
using IxdaLia.Album.Message;
using IxdaLia.Communicator;
using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract;
using IxdaLia.Infrastructure;
using IxdaLia.UICommon.Message;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

using IxdaLia.Core.Enum;
using IxdaLia.DataContract.FileSync;
using FileSync.Service;

namespace IxdaLia.Album.Modules.Picture.Skins
{
    /// <summary>
    /// Interaction logic for PictureSkin.xaml
    /// </summary>
    public partial class PictureSkin : ResourceDictionary
    {
        /// <summary>
        /// Matches any of \ / : * ? " &lt; &gt; | % in a name.
        /// </summary>
        private Regex _regex;
        public PictureSkin()
        {
            _regex = new Regex(@"[\\/:*?""<>|%]");
        }

        //文字不合格...
        private bool CheckNamePrefix(string name)
        {
            // Returns true, after an alert, for a dot-prefixed name; the name is non-empty here
            // because the caller's IsNullOrWhiteSpace test short-circuits first.
            if (name.Substring(0, 1) == ".")
            {
                MsgBox.ShowMsg(Application.Current.Resources["FileNameCannotHasDotPrefix"] as string,
                    Application.Current.Resources["Alert"] as string);
                return true;
            }
            return false;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var dir = ((FrameworkElement)sender).DataContext as SFImageAlbumInfo;
            if (dir == null)
                return;
            // Falls back to the last segment of the album path when AlbumHelper returns no name.
            var oldName = AlbumHelper.RenameAlbumNameWithAlbum(dir.Path);
            if (oldName == null)
                oldName = System.IO.Path.GetFileName(dir.Path);
            var newName = dir.Name.Trim();
            // Renaming to the current name, as PathCompare judges it, changes nothing.
            if (FilePathHelper.PathCompare(oldName, newName))
            {
                dir.Name = oldName;
            }
            else if (string.IsNullOrWhiteSpace(dir.Name.Trim()) || CheckNamePrefix(dir.Name.Trim()) || CheckName(dir.Name.Trim()))
            {
                dir.Name = oldName;
            }
            else if (AppCore.ShutdownGuard.Instance.GetPhotoModel().AllAlbumPhotoInfos.Where(w => w.Name == dir.Name.Trim()).Count() > 1)
            {
                dir.Name = oldName;
            }
            else
            {
                var result = PhotoLocalSource.Instance.RenameDir(dir.Path, newName);
                // On failure editing ends here, because the return skips the final IsEditing
                // reset.
                if (!result)
                {
                    dir.Name = oldName;
                    dir.IsEditing = false;
                    return;
                }
                dir.Path = FilePathHelper.GetDirectoryName(dir.Path) + "/" + newName;
                var pathsInDevice = new List<string>();
                var onDevice = new List<FileItem>();
                if (dir.imageInfos != null)
                {
                    var moveItems = new List<MoveFileItem>();
                    foreach (var item in dir.imageInfos)
                    {
                        var oldpath = item.PhotoFileFullName;
                        // The old relative path is captured before item.Path is overwritten below;
                        // auto sync deletes these entries.
                        onDevice.Add(
                           new FileItem
                           {
                               RelativePathName = FilePathHelper.Combine(item.Path, item.Name),
                               Size = (ulong)item.Size
                           });
                        item.Path = dir.Path;
                        item.PhotoFileFullName = FilePathHelper.Combine(DevicePaths.RootDir, item.Path, item.Name);
                        pathsInDevice.Add(item.PhotoFileFullName);

                        // Paths are made relative to RootDir with forward slashes: root "D:\Root"
                        // and "D:\Root\Trip\a.jpg" give "/Trip/a.jpg".
                        moveItems.Add(new MoveFileItem
                        {
                            OriginPath = oldpath.Substring(DevicePaths.RootDir.Length).Replace('\\', '/'),
                            TargetPath = item.PhotoFileFullName.Substring(DevicePaths.RootDir.Length).Replace('\\', '/')
                        });
                    }
                    SyncClient.Instance.MoveStarItems(moveItems);
                }

                // Deletions and additions are each sent only when their list is non-empty.
                if (SyncClient.Instance.GetAutoSync())
                {
                    if (onDevice.Count > 0)
                    {
                        SyncClient.Instance.DeleteFiles(onDevice.ToArray());
                    }
                    if (pathsInDevice.Count > 0)
                    {
                        SyncClient.Instance.AddFiles(pathsInDevice.ToArray());
                    }
                }
            }
            dir.IsEditing = false;
        }

        /// <summary>
        /// Returns true, after an alert naming the input, when it holds a forbidden character or
        /// ends with a dot.
        /// </summary>
        private bool CheckName(string name)
        {
            if (_regex.IsMatch(name) || name.EndsWith("."))
            {
                MsgBox.ShowMsg(string.Format(Application.Current.Resources["FileNameIsInvalid"] as string, name),
                    Application.Current.Resources["Alert"] as string);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Wraps RenameDir with the untrimmed name, logging any exception and returning false.
        /// </summary>
        private bool DirRename_PC(SFImageAlbumInfo dir)
        {
            bool result = false;
            try
            {
                result = PhotoLocalSource.Instance.RenameDir(dir.Path, dir.Name);
            }
            catch (Exception ex)
            {
                result = false;
                Log.Message(string.Format("RenameAlbum---{0}", ex.Message));
            }

            return result;
        }

        /// <summary>
        /// Runs on every visibility change, shown or hidden, focusing the box and selecting all its
        /// text.
        /// </summary>
        private void nameTxtBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                tb.Focus();
                tb.SelectAll();
            }
        }
    }
}
