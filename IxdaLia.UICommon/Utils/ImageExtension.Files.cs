using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

namespace IxdaLia.UICommon.Utils
{
    /// <summary>
    /// Shell icon sizes; the values are the SHGetFileInfo size flags.
    /// </summary>
    public enum IconSize : uint
    {
        Small = 0x1
    }

    public static partial class ImageExtension
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        internal const uint FILE_ATTRIBUTE_NORMAL = 0x80;
        private const uint SHGFI_ICON = 0x100;
        private const uint SHGFI_LINKOVERLAY = 0x8000;
        internal const uint SHGFI_USEFILEATTRIBUTES = 0x10;

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr SHGetFileInfo(string path, uint fileAttributes, ref SHFILEINFO info, uint infoSize, uint flags);

        /// <summary>
        /// The shell's icon for files of a MIME type: the type's extension is read from the
        /// registry's MIME database; a type without one gets the plain file icon.
        /// </summary>
        public static Icon GetFileIcon(string mimeType, IconSize size, bool linkOverlay)
        {
            string extension = null;
            if (!string.IsNullOrEmpty(mimeType))
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type\" + mimeType))
                {
                    extension = key?.GetValue("Extension") as string;
                }
            }
            uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (uint)size | (linkOverlay ? SHGFI_LINKOVERLAY : 0);
            SHFILEINFO info = new SHFILEINFO();
            SHGetFileInfo("file" + extension, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags);
            return Icon.FromHandle(info.hIcon);
        }

        /// <summary>
        /// Loads the image at a path or pack URI at once and freezes it.
        /// </summary>
        public static BitmapImage GetBitmapImageWithStringPath(string path)
        {
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.UriSource = new Uri(path, UriKind.RelativeOrAbsolute);
            image.EndInit();
            image.Freeze();
            return image;
        }
    }
}
