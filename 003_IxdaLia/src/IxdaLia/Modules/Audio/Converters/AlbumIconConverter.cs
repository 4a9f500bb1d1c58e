/*
 * Turns album art bytes into an image for display, falling back to one shared default picture when
 * there are no bytes.
 */
using IxdaLia.UICommon.Utils;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace IxdaLia.Modules.Audio.Converters
{
    public class AlbumIconConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null values, values that are not byte arrays, and empty arrays all get the default
            // icon; only a non-empty array is decoded.
            if (value != null && value is byte[] && ((byte[])value ).Length>0)
            {
                return (value as byte[]).GetBitmapImageWithBytes();
            }
            return AlbumDefalutIcon;
        }

        /// <summary>
        /// Built once per process and returned for every fallback conversion.
        /// </summary>
        private static readonly BitmapImage AlbumDefalutIcon = new BitmapImage(new Uri("pack://application:,,,/IxdaLia;component/Assets/artistArtNull.png", UriKind.RelativeOrAbsolute));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
