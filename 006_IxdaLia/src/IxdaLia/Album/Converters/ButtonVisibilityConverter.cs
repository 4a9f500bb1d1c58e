/*
 * Collapses the button when the int count in values[0] is positive or the bool flag in values[1]
 * is set, and shows it otherwise.
 */
using System;
using System.Windows.Data;

namespace IxdaLia.Album.Converters
{
    public class ButtonVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The casts require values[0] to hold an int and values[1] a bool; (0, false) is the
            // only kind of input that leaves the button visible.
            if ((int)values[0] > 0 || (bool)values[1])
            {
                return System.Windows.Visibility.Collapsed;
            }
            else
            {
                return System.Windows.Visibility.Visible;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
