// Stand-in for the Windows API Code Pack (Microsoft.WindowsAPICodePack.Shell), which NuGet does not
// serve here. Holds only the members the project calls. Thumbnails are made from the file itself:
// an image is decoded at the thumbnail size; any other file gets its associated icon.
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public partial class ShellFile
    {
        private ShellFile(string path)
        {
            Thumbnail = new ShellThumbnail(path);
        }

        public ShellThumbnail Thumbnail { get; private set; }

        public static ShellFile FromFilePath(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("File not found.", path);
            return new ShellFile(System.IO.Path.GetFullPath(path));
        }
    }

    public partial class ShellThumbnail
    {
        private readonly string _path;

        internal ShellThumbnail(string path)
        {
            _path = path;
        }

        public BitmapSource SmallBitmapSource => GetBitmapSource(32);

        public BitmapSource LargeBitmapSource => GetBitmapSource(256);

        private BitmapSource GetBitmapSource(int size)
        {
            try
            {
                var image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.DecodePixelWidth = size;
                image.UriSource = new Uri(_path);
                image.EndInit();
                image.Freeze();
                return image;
            }
            catch (NotSupportedException)
            {
                using (var icon = Icon.ExtractAssociatedIcon(_path))
                {
                    var source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty,
                        BitmapSizeOptions.FromWidthAndHeight(size, size));
                    source.Freeze();
                    return source;
                }
            }
        }
    }
}
