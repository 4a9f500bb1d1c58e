/*
 * Shows a header only when the bound item is an artist record, and hides it for anything else,
 * null included.
 */
using IxdaLia.Core.Model.Audio;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace IxdaLia.Modules.Audio.Converters
{
    public class ArtistAlbumHeaderVisibility : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is SFArtistInfo)
            {
                return System.Windows.Visibility.Visible;
            }
            // Hidden rather than Collapsed, so the header keeps its layout space while not shown.
            return System.Windows.Visibility.Hidden;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
