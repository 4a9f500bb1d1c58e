// Stand-in for the CachedImage WPF library (cached image sources), which is not served here.
// It holds only what the program uses: the cache mode setting and the ImageRelativeSource
// attached property, which shows the image at a relative pack URI as a control's content.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace CachedImage
{
    public static class FileCache
    {
        public enum CacheMode
        {
            Dedicated
        }

        public static CacheMode AppCacheMode { get; set; }
    }

    public class CachedImageRelativeURI
    {
        public string RelativeUri { get; set; }

        public BitmapCacheOption CacheMode { get; set; } = BitmapCacheOption.Default;
    }

    public static class CachedImage
    {
        public static readonly DependencyProperty ImageRelativeSourceProperty = DependencyProperty.RegisterAttached(
            "ImageRelativeSource", typeof(CachedImageRelativeURI), typeof(CachedImage), new PropertyMetadata(null, OnImageRelativeSourceChanged));

        public static CachedImageRelativeURI GetImageRelativeSource(DependencyObject obj)
        {
            return (CachedImageRelativeURI)obj.GetValue(ImageRelativeSourceProperty);
        }

        public static void SetImageRelativeSource(DependencyObject obj, CachedImageRelativeURI value)
        {
            obj.SetValue(ImageRelativeSourceProperty, value);
        }

        private static void OnImageRelativeSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CachedImageRelativeURI source = e.NewValue as CachedImageRelativeURI;
            ContentControl control = d as ContentControl;
            if (control == null || source == null || string.IsNullOrEmpty(source.RelativeUri))
            {
                return;
            }
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = source.CacheMode;
            image.UriSource = new Uri(source.RelativeUri, UriKind.Relative);
            image.EndInit();
            control.Content = new Image { Source = image };
        }
    }
}
