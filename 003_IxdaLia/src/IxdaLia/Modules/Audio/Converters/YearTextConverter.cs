/*
 * Shows a year number only when it is a positive int, and leaves the cell blank otherwise.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace IxdaLia.Modules.Audio.Converters
{ 
    public class YearTextConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Zero, negatives, null and non-int values such as a year string all give an empty
            // string. A valid year is returned unchanged as the boxed int.
            if(value is int && (int)value>0)
            {
                return value;
            }
            return string.Empty;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
