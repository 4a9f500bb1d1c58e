using System;
using System.Runtime.InteropServices;

namespace IxdaLia.UICommon.Utils
{
    public static class FileExtension
    {
        private const uint SHGFI_TYPENAME = 0x400;

        /// <summary>
        /// The type name the Windows shell gives files with this extension (e.g. ".txt" gives
        /// "Text Document"); the extension itself when the shell gives none.
        /// </summary>
        public static string GetShellFileType(string extension)
        {
            var info = new ImageExtension.SHFILEINFO();
            string name = "file" + (extension ?? string.Empty);
            if (ImageExtension.SHGetFileInfo(name, ImageExtension.FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info),
                    SHGFI_TYPENAME | ImageExtension.SHGFI_USEFILEATTRIBUTES) != IntPtr.Zero
                && !string.IsNullOrEmpty(info.szTypeName))
            {
                return info.szTypeName;
            }
            return extension;
        }
    }
}
