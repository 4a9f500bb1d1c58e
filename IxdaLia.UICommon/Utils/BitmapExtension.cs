using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace IxdaLia.UICommon.Utils
{
    public static class BitmapExtension
    {
        /// <summary>
        /// The drawing as a WPF image, decoded at once and frozen so it can pass between threads.
        /// </summary>
        public static BitmapImage BitmapToBitmapImage(this Bitmap bitmap)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray().GetBitmapImageWithBytes();
            }
        }
    }
}
