/*
 * Picks an album frame image from the number of items in an album's image or video collection:
 * albumFrame1 for zero or one item, albumFrame2 for exactly two, albumFrame3 for three or more.
 * The three bitmaps are static, so they are created once and shared by every binding that uses the
 * converter.
 */
using IxdaLia.Core.Model.Audio;
using IxdaLia.Core.Model.Image;
using IxdaLia.Core.Model.Video;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
namespace IxdaLia.PhoneSuiteResources.Converter
{
    public class AlbumBackgroundImageConverter : IValueConverter
    {
        private static readonly BitmapImage albumFrame1 = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/albumFrame1.png", UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage albumFrame2 = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/albumFrame2.png", UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage albumFrame3 = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/albumFrame3.png", UriKind.RelativeOrAbsolute));

        #region imp of IValueConverter ...
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                int count = 0;
                // Only an ObservableCollection of SFImageInfo or SFVideoInfo is counted; any other
                // value leaves count at 0 and so yields albumFrame1.
                if (value is ObservableCollection<SFImageInfo>)
                {
                    count = (value as ObservableCollection<SFImageInfo>).Count();
                }
                if (value is ObservableCollection<SFVideoInfo>)
                {
                    count = (value as ObservableCollection<SFVideoInfo>).Count();
                }
                // For example, 5 items give albumFrame3, 2 give albumFrame2, and 1 or 0 give
                // albumFrame1.
                if (count > 2)
                {
                    return albumFrame3;
                }
                else if (count == 2)
                {
                    return albumFrame2;
                }
                else
                {
                    return albumFrame1;
                }
            }
            return albumFrame1;

        }

        /// <summary>
        /// The converter is one-way; a binding that writes back reaches this exception.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion


    }
}
