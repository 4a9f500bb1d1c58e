/*
 * Maps a binding value to WPF visibility so the menu item button appears only when its bound value
 * is non-null; conversion back is not supported.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;

namespace IxdaLia.Plugin
{
    public class MenuItemButtonVisibilityConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
            {
                // Collapsed, unlike Hidden, also gives up the button's layout space.
                return Visibility.Collapsed;
            }
            else
            {
                return Visibility.Visible;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
