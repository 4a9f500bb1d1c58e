/*
 * Turns a boolean into a strikethrough text decoration, so bound text is struck out when the value
 * is true.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace IxdaLia.IdeaPills.UI.Converters
{
    public class TODOTypeToTextDecorationsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true gives Strikethrough; false, null or any non-boolean returns null,
            // which leaves no decoration.
            if (value != null && value is Boolean && (Boolean)value == true)
            {
                return TextDecorations.Strikethrough;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
