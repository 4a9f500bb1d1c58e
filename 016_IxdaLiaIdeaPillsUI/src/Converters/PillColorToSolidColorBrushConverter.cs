/*
 * Maps a PillColor enum value to a SolidColorBrush looked up by key in the application resources,
 * so WPF bindings can colour pills. Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using IxdaLia.DataContract.IdeaPills;

namespace IxdaLia.IdeaPills.UI.Converters
{
    public class PillColorToSolidColorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a PillColor, including null, skips the switch and yields null.
            if (value != null && value is PillColor)
            {
                switch ((PillColor)value)
                {
                    case PillColor.PillColorBlue:
                       // The as cast gives null if the resource is missing or is not a
                       // SolidColorBrush.
                       return Application.Current.Resources["ColorBlue"] as System.Windows.Media.SolidColorBrush;
                    case PillColor.PillColorYellow:
                        return Application.Current.Resources["ColorYellow"] as System.Windows.Media.SolidColorBrush;
                    // Shared and Purple map to resource keys that do not match their enum names:
                    // ColorOrange and ColorGrey.
                    case PillColor.PillColorShared:
                        return Application.Current.Resources["ColorOrange"] as System.Windows.Media.SolidColorBrush;
                    case PillColor.PillColorPurple:
                        return Application.Current.Resources["ColorGrey"] as System.Windows.Media.SolidColorBrush;
                    default:
                        break;
                }
            }
            return null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
