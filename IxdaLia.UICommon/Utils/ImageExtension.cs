using System.IO;
using System.Windows.Media.Imaging;

namespace IxdaLia.UICommon.Utils
{
    /// <summary>
    /// Builds WPF images from the raw picture data the phone sends.
    /// </summary>
    public static partial class ImageExtension
    {
        /// <summary>
        /// Decodes the bytes at once (OnLoad), so the stream can be closed, and freezes the image so
        /// it can be handed between threads.
        /// </summary>
        public static BitmapImage GetBitmapImageWithBytes(this byte[] bytes)
        {
            BitmapImage image = new BitmapImage();
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            image.Freeze();
            return image;
        }
    }
}
