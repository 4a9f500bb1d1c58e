/*
 * WPF one-way binding converter that picks one of two image resources for a boolean value. Both
 * bitmaps are loaded once in the static constructor, and every binding receives those same
 * objects.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace IxdaLia.Modules.Intro.Converters
{
    public class WlanStateChangedConverter : IValueConverter
    {
        static readonly BitmapImage HornBitmap;
        static readonly BitmapImage UnhornBitmap;

        static WlanStateChangedConverter()
        {
            HornBitmap = new BitmapImage(new Uri("/IxdaLia;component/Resources/Images/horn.png", UriKind.RelativeOrAbsolute));
            UnhornBitmap = new BitmapImage(new Uri("/IxdaLia;component/Resources/Images/unhorn.png", UriKind.RelativeOrAbsolute));
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boolean true selects the horn image; null, false or any other type gets the
            // unhorn image.
            if (value != null && value is bool && (bool)value)
            {
                return HornBitmap;
            }
            return UnhornBitmap;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
