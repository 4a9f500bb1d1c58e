/*
 * Builds an image from a bound byte array and, when the second bound value is a uint, rotates it
 * by that many degrees through a TransformedBitmap.
 */
using IxdaLia.UICommon.Utils;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace IxdaLia.PhoneSuiteResources.Converter
{
    public class BinaryImageConverter : IMultiValueConverter
    {
        #region imp of IMultiValueConverter ...
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, a non-byte-array value or an empty array yields null, so nothing is shown.
            if (values[0] != null && values[0] is byte[] && (values[0] as byte[]).Length > 0)
            {
                BitmapImage bitmapImage = (values[0] as byte[]).GetBitmapImageWithBytes();
                // Only a boxed uint counts; an int or any other type leaves the image unrotated.
                if (values[1] != null && values[1] is uint)
                {
                    TransformedBitmap transBitmap = new TransformedBitmap();
                    // Source and Transform must be set between BeginInit and EndInit. A value of
                    // 90 turns the image a quarter turn clockwise, and TransformedBitmap accepts
                    // only multiples of 90.
                    transBitmap.BeginInit();
                    transBitmap.Source = bitmapImage;
                    RotateTransform rt = new RotateTransform((uint)values[1]);
                    transBitmap.Transform = rt;
                    transBitmap.EndInit();
                    return transBitmap;
                }
                else
                {
                    return bitmapImage;
                }


            }
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
          CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion

    }
}
