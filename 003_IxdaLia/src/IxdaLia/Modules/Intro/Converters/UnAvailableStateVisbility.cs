/*
 * WPF one-way binding converter that collapses an element when the bound value is the boolean true
 * and shows it otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace IxdaLia.Modules.Intro.Converters
{
    public class UnAvailableStateVisbility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, false and non-boolean values all fall through to Visible.
            if (value != null && value is bool && (bool)value)
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
