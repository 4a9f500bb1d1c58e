/*
 * Splits and builds path strings by hand, treating both '\' and '/' as separators, and uses these
 * pieces to choose non-clashing copy names of the form name(n).ext, either against files on disk
 * or against a list of names. It also loads Windows Shell thumbnails, keeping the last ShellFile
 * in a static field that each thumbnail call replaces, compares paths case-insensitively and
 * empties a directory. GetNewFileNameOnPC and GetNewFileNameFromList take the input apart with
 * GetDirectoryName, GetExtension and GetFileNameWithoutExtension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace IxdaLia.Infrastructure
{
    public class FilePathHelper
    {
        /// <summary>
        /// Shared by both thumbnail methods and overwritten on each call.
        /// </summary>
        private static Microsoft.WindowsAPICodePack.Shell.ShellFile shellFile;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CombinePath(string path1, string path2, char separator = '/')
        {
            if (path1 == null || path2 == null) return string.Empty;
            // Only the given separator is trimmed at the join, so a/ and /b give a/b; either
            // argument null gives the empty string.
            return path1.TrimEnd(separator) + separator + path2.TrimStart(separator);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Combine(string path1, params string[] path2)
        {
            // path1 loses trailing slashes of both kinds and each further part is trimmed at both
            // ends before a '/' join, so C:\x\, \y\, z give C:\x/y/z; a null path2 array returns
            // path1 trimmed.
            var path = path1.TrimEnd('\\', '/');
            var separator = '/';

            if (path2 != null)
            {
                for (var index = 0; index < path2.Length; index++)
                {
                    path += separator + path2[index].Trim('\\', '/');
                }
            }

            return path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFileName(string path)
        {
            var strFileName = string.Empty;

            if (path != null)
            {
                var backslashIndex = path.LastIndexOf('\\');
                var slashIndex = path.LastIndexOf('/');

                // Whichever separator comes last wins, so a/b\c.txt gives c.txt; a path ending in
                // a separator gives the empty string, and one with no separator is returned whole.
                var pos = Math.Max(backslashIndex, slashIndex);

                if (pos >= 0)
                {
                    strFileName = path.Substring(pos + 1);
                }
                else
                {
                    strFileName = path;
                }
            }

            return strFileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Windows.Media.Imaging.BitmapSource GetLocalThumbnail(string path)
        {
            if (File.Exists(path))
            {
                shellFile = Microsoft.WindowsAPICodePack.Shell.ShellFile.FromFilePath(path);
                if (shellFile != null)
                {
                    // A missing file returns null; the small variant below differs only in reading
                    // SmallBitmapSource.
                    return shellFile.Thumbnail.LargeBitmapSource;
                }
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Windows.Media.Imaging.BitmapSource GetSmallLocalThumbnail(string path)
        {
            if (File.Exists(path))
            {
                shellFile = Microsoft.WindowsAPICodePack.Shell.ShellFile.FromFilePath(path);
                if (shellFile != null)
                {
                    return shellFile.Thumbnail.SmallBitmapSource;
                }
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDirectoryName(string path)
        {
            var directory = string.Empty;

            if (path != null)
            {
                var backslashIndex = path.LastIndexOf('\\');
                var slashIndex = path.LastIndexOf('/');

                var pos = Math.Max(backslashIndex, slashIndex);

                if (pos >= 0)
                {
                    // Unlike Path.GetDirectoryName, a path with no separator comes back whole
                    // rather than empty: dir/file gives dir, file gives file.
                    directory = path.Substring(0, pos);
                }
                else
                {
                    directory = path;
                }
            }

            return directory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetExtension(string filename)
        {
            var extension = string.Empty;
            if (filename != null)
            {
                var index = filename.LastIndexOf('.');
                // index > 0 keeps a leading dot from counting, so .config has no extension; the
                // dot is kept, giving .txt for a.txt.
                if (index > 0)
                {
                    extension = filename.Substring(index);
                }
            }

            return extension;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFileNameWithoutExtension(string path)
        {
            var name = string.Empty;
            if (path != null)
            {
                name = GetFileName(path);

                // The dot is sought only within the file name, so dir.v2/readme gives readme.
                var index = name.LastIndexOf('.');
                if (index > 0)
                {
                    name = name.Substring(0, index);
                }
            }

            return name;
        }

        /// <summary>
        /// 获取PC上新的文件名称
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNewFileNameOnPC(string strFilePath)
        {
            var fileName = GetFileNameWithoutExtension(strFilePath);
            var extension = GetExtension(strFilePath);
            var directory = GetDirectoryName(strFilePath);

            // A missing directory yields the empty string rather than a candidate.
            if (Directory.Exists(directory))
            {
                // Counts existing "name(n)" files and starts from n = count + 1, moving past any
                // number whose file already exists.
                var regstr = @"^" + Regex.Escape(fileName) + @"\(\d+\)$";
                var regex = new Regex(regstr);
                var lst = Directory.GetFiles(directory, "*" + extension).Where(path =>
                            regex.IsMatch(Path.GetFileNameWithoutExtension(path))).ToArray();

                // For C:\d\a.txt with a(1).txt and a(2).txt present the count is 2, so a(3).txt is
                // tried first.
                var copyNumber = lst.Length + 1;
                while (File.Exists(directory + @"\" + fileName + @"(" + copyNumber + ")" + extension))
                {
                    copyNumber++;
                }
                // The result is joined with '\' whatever separator the input used.
                return directory + @"\" + fileName + @"(" + copyNumber + ")" + extension;
            }

            return string.Empty;
        }

        /// <summary>
        /// 在list中获取新文件
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="fromFiles"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNewFileNameFromList(string strFilePath, List<string> fromFiles)
        {
            var directory = GetDirectoryName(strFilePath);
            var extension = GetExtension(strFilePath);
            var fileName = GetFileNameWithoutExtension(strFilePath);
            // fromFiles holds bare file names, compared with the name and extension of
            // strFilePath; an empty list returns strFilePath unchanged.
            var fromName = fromFiles;
            if (fromName.Count > 0)
            {
                List<int> indexs = new List<int>();
                foreach (var path in fromName)
                {
                    if (path == fileName + extension)
                    {
                        // The plain name counts as copy 1.
                        indexs.Add(1);
                        continue;
                    }
                    var fileBeginNum = path.IndexOf(fileName + "(");
                    if (fileBeginNum == 0)
                    {
                        fileBeginNum = fileName.Length + 1;
                        var fileEndNum = path.IndexOf(")", fileBeginNum);
                        int index = 0;
                        // Accepts only exactly name(n)ext: a non-empty number between the
                        // parentheses, nothing between ')' and the extension, and a successful
                        // TryParse, so a(2)x.txt and a().txt are skipped.
                        if (fileEndNum > fileBeginNum && path == path.Substring(0, fileEndNum + 1) + extension &&
                            Int32.TryParse(path.Substring(fileBeginNum, fileEndNum - fileBeginNum), out index))
                        {
                            indexs.Add(index);
                        }
                    }
                }
                if (indexs.Count > 0)
                {
                    var tempIndex = 0;
                    indexs.Sort();
                    // Takes the first gap in the sorted numbers: a.txt, a(2).txt and a(4).txt give
                    // [1,2,4], position 2 holds 4, so 3 is used; with no gap, Count + 1. A lone
                    // a(2).txt gives [2] and so a(1).txt.
                    for (int index = 0; index < indexs.Count; index++)
                    {
                        if (index + 1 != indexs[index])
                        {
                            tempIndex = index + 1;
                            break;
                        }
                    }

                    if (tempIndex == 0)
                    {
                        tempIndex = indexs.Count + 1;
                    }
                    return directory + @"\" + fileName + @"(" + tempIndex + ")" + extension;
                }
            }

            // When no entry matches the name, the original path comes back as is.
            return strFilePath;
        }

        /// <summary>
        /// 比较路径是否一致
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PathCompare(string path1, string path2)
        {
            // Null or empty on either side never matches, even when both are empty; separators
            // compare as plain characters, so a/b and a\b differ.
            if (string.IsNullOrEmpty(path1))
            {
                return false;
            }
            if (string.IsNullOrEmpty(path2))
            {
                return false;
            }
            if (path1.ToLower() == path2.ToLower())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 路径1是否包含路径2
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PathContains(string path1, string path2)
        {
            if (string.IsNullOrEmpty(path1))
            {
                return false;
            }
            if (string.IsNullOrEmpty(path2))
            {
                return false;
            }
            // A plain substring test, so C:\data2\x also contains C:\data.
            if (path1.ToLower().Contains(path2.ToLower()))
            {
                return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DelectDir(string srcPath)
        {
            try
            {
                var dir = new DirectoryInfo(srcPath);
                var fileinfo = dir.GetFileSystemInfos(); //返回目录中所有文件和子目录
                // Deletes the entries inside srcPath, each subdirectory recursively, but keeps
                // srcPath itself; the catch rethrows, so the first failure ends the loop and
                // entries already removed stay deleted.
                foreach (var i in fileinfo)
                {
                    if (i is DirectoryInfo) //判断是否文件夹
                    {
                        var subdir = new DirectoryInfo(i.FullName);
                        subdir.Delete(true); //删除子目录和文件
                    }
                    else
                    {
                        File.Delete(i.FullName); //删除指定文件
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
