using System;
using System.Runtime.InteropServices;

namespace IxdaLia.UICommon.Utils
{
    public static class FileExtension
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;
        private const uint SHGFI_TYPENAME = 0x400;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x10;

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(string path, uint fileAttributes, ref SHFILEINFO info, uint infoSize, uint flags);

        /// <summary>
        /// The type name the Windows shell gives files with this extension (e.g. ".txt" gives
        /// "Text Document"); the extension itself when the shell gives none.
        /// </summary>
        public static string GetShellFileType(string extension)
        {
            SHFILEINFO info = new SHFILEINFO();
            string name = "file" + (extension ?? string.Empty);
            if (SHGetFileInfo(name, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), SHGFI_TYPENAME | SHGFI_USEFILEATTRIBUTES) != IntPtr.Zero
                && !string.IsNullOrEmpty(info.szTypeName))
            {
                return info.szTypeName;
            }
            return extension;
        }
    }
}
