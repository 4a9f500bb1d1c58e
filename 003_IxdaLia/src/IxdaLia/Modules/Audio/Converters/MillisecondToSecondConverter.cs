/*
 * Formats a duration in milliseconds, given as a string, long or int, as minutes and seconds,
 * adding hours when there are any. It shows "--:--" when no duration is available.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace IxdaLia.Modules.Audio.Converters
{
    public class MillisecondToSecondConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            String duration = "--:--";
            if(value!=null)
            {
                // -1 marks "no duration". Any other value type, such as a double, keeps -1 and
                // gives "--:--". A string that fails to parse is set to 0 by TryParse and shows
                // "00:00".
                double milliseconds = -1;
                if (value is string)
                {
                    double.TryParse((string)value, out milliseconds);
                }

                if (value is long)
                {
                    milliseconds = (long)value;
                }

                if (value is int)
                {
                    milliseconds = (int)value;
                }

                if (milliseconds != -1)
                {
                    var timespan = TimeSpan.FromMilliseconds(milliseconds);
                    // Under an hour, 65000 gives "01:05".
                    if (timespan.Hours == 0 || timespan.Hours == 0)
                    {
                        // A sub-second value shows its milliseconds padded to four digits, for
                        // example 500 gives "00:00:0500".
                        if (timespan.Seconds == 0 && timespan.Minutes == 0 && timespan.Milliseconds != 0)
                            duration = string.Format("{0:D2}:{1:D2}:{2:D4}",
                                            timespan.Minutes,
                                            timespan.Seconds,
                                            timespan.Milliseconds);
                        else
                            duration = string.Format("{0:D2}:{1:D2}",
                                            timespan.Minutes,
                                            timespan.Seconds);
                    }
                    else
                    {
                        // Example: 3723000 gives "01:02:03". Hours is only the hour component, so
                        // whole days are not shown.
                        duration = string.Format("{0:D2}:{1:D2}:{2:D2}",
                                       timespan.Hours,
                                        timespan.Minutes,
                                       timespan.Seconds);
                    }
                }
            }

            return duration;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
