/*
 * Converts a combined playback-and-selection status into a volume icon for a bound image.
 * Unrecognised input yields null rather than a fallback icon, so the image stays empty.
 */
using IxdaLia.Core.Model.Audio;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace IxdaLia.PhoneSuiteResources.Converter
{
    /// <summary>
    /// Maps an SFAudioStatus to its volume icon: paused shows volume-none, playing volume-high; the
    /// white variants go with the selected states, the plain ones with the unselected.
    /// </summary>
    public class AudioStatusConverter : IValueConverter
    {
        #region imp of IValueConverter ...
        /// <summary>
        /// The four bitmaps are created once and shared by every binding that uses this converter.
        /// </summary>
        private static readonly BitmapImage volumeNoneWhite = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/player/volumeNoneTemplate_white.png", UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage volumeHigh = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/player/volumeHighTemplate.png", UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage volumeNone = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/player/volumeNoneTemplate.png", UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage volumeHigWhite = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/player/volumeHighTemplate_white.png", UriKind.RelativeOrAbsolute));
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not an SFAudioStatus, including null, returns null and leaves the
            // bound image empty.
            if (value != null && value is SFAudioStatus)
            {
                switch ((SFAudioStatus)value)
                {
                    case SFAudioStatus.PausedAndSelected: return volumeNoneWhite;
                    case SFAudioStatus.PausedAndUnSelected: return volumeNone;
                    case SFAudioStatus.PlayingAndSelected: return volumeHigWhite;
                    case SFAudioStatus.PlayingAndUnSelected: return volumeHigh;
                    // Any status other than the four paused and playing combinations also returns
                    // null, so such a value shows no icon.
                    default: return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Only the forward direction is supported; a two-way binding that writes back hits this
        /// exception.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion

    }
}
