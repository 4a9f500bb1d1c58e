// Stand-in for the Windows API Code Pack (Microsoft.WindowsAPICodePack.Shell): the GDI+ side of the
// thumbnail, which the album reads inside a using block. An image is scaled to fit 256 pixels; any
// other file gets its associated icon.
using System;
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public partial class ShellFile : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public partial class ShellThumbnail
    {
        public Bitmap LargeBitmap
        {
            get
            {
                try
                {
                    using (var image = Image.FromFile(_path))
                    {
                        double scale = Math.Min(1.0, 256.0 / Math.Max(image.Width, image.Height));
                        return new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
                    }
                }
                catch (OutOfMemoryException)
                {
                    using (var icon = Icon.ExtractAssociatedIcon(_path))
                    {
                        return icon.ToBitmap();
                    }
                }
            }
        }
    }
}
