/*
 * Gathers and checks the files that the import, export and sync tasks work on. The checks cover
 * media type, size in KB and free disk space. GetAvailableFiles and GetAvailableFilesRecursive
 * turn dropped, pasted or browsed paths into a flat list of file paths. Each kept file must pass
 * IsMediaTypeMatch and IsFileSizeValid. The other helpers give a temp folder for converted files,
 * show the duplicate-name dialog, and check free space before a transfer starts. The class keeps
 * no state of its own, so the methods can be called in any order.
 */
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Infrastructure;
using IxdaLia.PhoneSuiteResources.Controls;
using IxdaLia.UICommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;

namespace FileSync.Helpers
{
    /// <summary>
    /// 文件操作帮助类
    /// </summary>
    internal class FileSyncHelper
    {
        /// <summary>
        /// 创建新的文件夹来存储转出后的文件
        /// </summary>
        /// <param name="item">目标文件</param>
        /// <param name="modelType">Type</param>
        /// <returns>创建文件的路径</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetModelDirectory(BaseModel item, SFModelType modelType)
        {
            // Path.GetTempPath normally ends with a separator, so the folder name is appended
            // directly with no extra backslash.
            string directory = Path.GetTempPath();

            // If the "IxdaLia File Manager" resource is missing, the cast yields null and the
            // concatenation still succeeds, which gives a folder directly under the temp path.
            string folderName = Application.Current.Resources["IxdaLia File Manager"] as string;

            // File, memo and document types share one flat Files folder. Media types get a
            // separate folder for each item under its media kind.
            if (modelType == SFModelType.FileType || modelType == SFModelType.MEMO || modelType == SFModelType.DOCUMENT)
            {
                directory = directory + folderName + "\\Files";
            }
            else
            {
                directory = directory + folderName + "\\Media\\";
                // Any media type other than picture or audio falls through to the Video folder.
                // For example, PictureType with item Id 42 gives
                // <temp><folderName>\Media\Picture\42.
                if (modelType == SFModelType.PictureType)
                {
                    directory += "Picture\\" + item.Id;
                }
                else if (modelType == SFModelType.AudioType)
                {
                    directory += "Audio\\" + item.Id;
                }
                else
                {
                    directory += "Video\\" + item.Id;
                }
            }

            // Directory.CreateDirectory also creates any missing parent folders, so the whole
            // chain exists on return.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            return directory;
        }

        /// <summary>
        /// 重名文件的处理方法
        /// </summary>
        /// <param name="sourceName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UserDecision RepeatFileAction(string sourceName)
        {
            // Blocks until the user picks an option in the duplicate-name dialog. The returned
            // decision drives the skip, keep-both, overwrite or stop branches in the import and
            // export tasks.
            return SFRepeatFileMsg.Show(sourceName);
        }

        /// <summary>
        /// 获取可用文件名（补充了文件大小的验证）
        /// </summary>
        /// <param name="sourceArray">源文件</param>
        /// <param name="modelType">Type</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetAvailableFilesRecursive(FileSystemInfo[] sourceArray, SFModelType modelType)
        {
            Log.Message("GetAvailableFiles1....." + sourceArray.Length);

            // Results from nested folders are merged into this one flat list, so the caller never
            // sees folder structure.
            List<string> lst = new List<string>();
            foreach (var item in sourceArray)
            {
                Log.Message("GetAvailableFiles2....." + item.Name);

                // A directory entry is expanded recursively and skips the match and size check
                // below.
                if ((item.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    // 磁盘文件是文件夹                
                    lst.AddRange(GetAvailableFilesRecursive((item as DirectoryInfo).GetFileSystemInfos(), modelType));
                }
                else if (IsMediaTypeMatch(modelType, item.FullName)
                    && IsFileSizeValid(item.FullName))
                {
                    // 磁盘文件是文件
                    lst.Add(item.FullName);
                }
            }
            return lst;
        }

        /// <summary>
        /// Convenience overload for a path. Building the FileInfo and reading its Length fails if
        /// the file does not exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFileSizeValid(string filePath, int maxSize = 1024 * 100, int minSize = 10)
        {
            return IsFileSizeValid(new FileInfo(filePath), maxSize, minSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFileSizeValid(FileInfo fi, int maxSize = 1024 * 100, int minSize = 10)
        {
            // Length / 1024 is long integer division, so the size is truncated to whole KB before
            // it becomes a double. For example, 10,239 bytes gives 9 KB and is rejected, while
            // 10,240 bytes gives 10 KB and passes.
            double size = fi.Length / (1024);

            // Both bounds are inclusive. With the defaults, a file passes from 10 KB up to 102,400
            // KB (100 MB).
            if (size > maxSize || size < minSize)
            {
                Log.Message("The size of picture {0} is {1} Kb, it's invalid!", fi, size);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取可用文件名（补充了文件大小的验证）
        /// </summary>
        /// <param name="sourceArray">源文件</param>
        /// <param name="modelType">Type</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetAvailableFiles(string[] sourceArray, SFModelType modelType)
        {
            List<string> lst = new List<string>();

            // 相册 不支持搜索包含指定后缀的文件夹
            if (modelType == SFModelType.ALBUM_NAME)
            {
                // Album targets never accept dropped or pasted files, so callers get an empty
                // list.
                return lst;
            }

            List<FileInfo> lstFile = new List<FileInfo>();
            foreach (var item in sourceArray)
            {
                try
                {
                    // 该路径是一个文件
                    if (File.Exists(item))
                    {
                        // Files that are named directly are kept for any model type. Folders are
                        // only expanded further down for media types.
                        lstFile.Add(new FileInfo(item));
                    }
                    // 该路径是一个文件夹
                    else if ((File.GetAttributes(item) & FileAttributes.Directory) == FileAttributes.Directory
                        && modelType != SFModelType.FileType && modelType != SFModelType.MEMO && modelType != SFModelType.DOCUMENT)
                    {
                        // 磁盘文件是文件夹                
                        List<FileInfo> tempLst = FileHelper.GetAllFiles(item);
                        // For file, memo and document types, a folder path matches neither branch
                        // and is silently ignored.
                        lstFile.AddRange(tempLst);
                    }
                }
                catch (Exception ex)
                {
                    // File.GetAttributes throws for a path that does not exist. The catch logs it
                    // and moves on, so one bad entry does not stop the rest.
                    Log.Message("FileOperationHelper - GetAvailableFile error: " + ex.Message);
                }
            }


            foreach (var item in lstFile)
            {
                // This filter runs outside the try block, on FileInfo objects gathered above. It
                // checks the file name against the media type and then the size in KB.
                if (IsMediaTypeMatch(modelType, item.Name) && IsFileSizeValid(item))
                {
                    // 磁盘文件是文件
                    lst.Add(item.FullName);
                }
            }
            return lst;
        }

        /// <summary>
        /// 验证是否是多媒体文件
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsMediaTypeMatch(SFModelType modelType, string filePath)
        {
            if (modelType == SFModelType.PictureType)
            {
                return MediaHelper.IsImage(filePath);
            }
            if (modelType == SFModelType.AudioType)
            {
                return MediaHelper.IsAudio(filePath);
            }
            if (modelType == SFModelType.VideoType)
            {
                return MediaHelper.IsVideo(filePath);
            }
            // Types other than picture, audio and video accept every file, so only the size check
            // filters them.
            return true;
        }

        /// <summary>
        ///  粘贴文件到空间时，获取可用剪贴板文件列表
        /// </summary>
        /// <param name="modelType">Type</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetClipboardFiles(SFModelType modelType)
        {
            // Stays empty when the clipboard holds no file-drop data, for example copied text.
            List<string> lst = new List<string>();

            // 从剪贴板上获取数据
            IDataObject iDataObj = Clipboard.GetDataObject();
            // 获取剪贴板上的文件
            if (iDataObj.GetDataPresent(DataFormats.FileDrop))
            {
                // The file-drop data arrives as a string array of full paths. It goes through the
                // same filtering as drag-and-drop input.
                lst = GetAvailableFiles(iDataObj.GetData(DataFormats.FileDrop) as string[], modelType);
            }
            return lst;
        }


        /// <summary>
        /// 检验磁盘是否还有足够空间用于传输
        /// </summary>
        /// <param name="fileSize">文件大小</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckStorageAvailable(long fileSize)
        {
            // Free space is measured on the drive that holds DevicePaths.RootDir, not on the
            // source drive.
            long freeSpace = LocalStorageInfo.GetLocalFreeSpace(Path.GetPathRoot(DevicePaths.RootDir));
            // A transfer needs 500 MB (524,288,000 bytes) of headroom on top of its size, and
            // equal counts as too little. For example, a 1 GiB transfer with 1.4 GiB free needs
            // 1,598,029,824 bytes but has about 1,503,238,553, so it fails.
            if (freeSpace <= fileSize + (500 * 1024 * 1024))
            {
                // The alert is modal on the main window and names the root folder. The caller only
                // gets false after the user dismisses it.
                SFMessageBox.Show(Application.Current.MainWindow, string.Format(Application.Current.Resources["StorageIsNotEnough"] as string, DevicePaths.RootDir), Application.Current.Resources["Alert"] as string, true);
                return false;
            }
            return true;
        }
    }
}
