using System;

namespace IxdaLia.Infrastructure
{
    public static partial class Utils
    {
        /// <summary>
        /// Separator that marks a folder entry at the end of a PC path.
        /// </summary>
        public const string PATHSEPARATOR_STR = "\\";

        /// <summary>
        /// Longest file or folder name, in characters, that the file systems on both ends take.
        /// </summary>
        private const int MaxNameLength = 255;

        /// <summary>
        /// True when the last part of path, split at separator, is longer than a name may be.
        /// </summary>
        public static bool FileNameTooLong(string path, char separator)
        {
            string[] parts = path.TrimEnd(separator).Split(separator);
            return parts[parts.Length - 1].Length > MaxNameLength;
        }

        /// <summary>
        /// True when any folder name in the phone path is longer than a name may be.
        /// </summary>
        public static bool FolderNameTooLong(string fullPath)
        {
            foreach (string part in fullPath.Split('/'))
            {
                if (part.Length > MaxNameLength)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A disk size in bytes as text, e.g. "1.5 GB".
        /// </summary>
        public static string FormatDiskSize(ulong size)
        {
            return DataTypeExtension.SizeSuffix((long)size);
        }

        /// <summary>
        /// A storage category's size as text, or empty when the phone did not report it.
        /// </summary>
        public static string FomatStoreSize(long size, bool hasSize)
        {
            return hasSize ? DataTypeExtension.SizeSuffix(size) : string.Empty;
        }

        /// <summary>
        /// Phone folder where the phone app keeps its package (isSDCard: on the SD card instead of
        /// internal storage), and the folder a new package is written to before it is moved there.
        /// </summary>
        public static string GetApkFilePath(bool isSDCard)
        {
            return (isSDCard ? "/storage/sdcard1" : "/sdcard") + "/IxdaLia/apk";
        }

        public static string GetApkTempFilePath(bool isSDCard)
        {
            return GetApkFilePath(isSDCard) + "/temp";
        }

        /// <summary>
        /// True when the file can't be opened exclusively for reading (see FileOperation.IsFileInUse).
        /// </summary>
        public static bool IsFileInUse(string fileName)
        {
            return FileOperation.IsFileInUse(fileName);
        }

        /// <summary>
        /// True on Windows Vista and Windows 7 (NT 6.0 and 6.1).
        /// </summary>
        public static bool IsWin7OrVista()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor <= 1;
        }
    }
}
