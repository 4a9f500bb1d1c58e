/*
 * Cuts a year string down to its first four characters for display, yielding null when there is
 * nothing usable.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace IxdaLia.Modules.Audio.Converters
{
    public class AlbumYearConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is string)
            {
                var text = (string)value;
                // Strings shorter than four characters, empty ones included, give null; for
                // example "19991" gives "1999" and "98" gives null.
                if(text.Length<4)
                {
                    return null;
                }
                return text.Substring(0, 4);
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
