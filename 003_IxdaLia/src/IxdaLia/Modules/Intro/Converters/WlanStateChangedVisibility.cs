/*
 * WPF one-way binding converter that shows an element only for the boolean true, the inverse of
 * UnAvailableStateVisbility.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace IxdaLia.Modules.Intro.Converters
{
    public class WlanStateChangedVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is bool && (bool)value)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Writing back throws, so bindings using this converter must be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
