/*
 * Turns a WPF binding value into a Visibility, so a boolean flag can show or hide an element;
 * converting back throws NotSupportedException.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace IxdaLiaSetup.Converter
{
    public class InstallPathVisibilityConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, false or any non-bool value collapses the element, freeing its layout space.
            if (value is bool && (bool)value)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
