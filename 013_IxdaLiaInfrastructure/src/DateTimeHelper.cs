/*
 * Converts between DateTime values and seconds or milliseconds counted from the Unix epoch,
 * formats dates and Monday-to-Sunday week ranges as month-day text, and reads the current time
 * from the Date header of a web response. Most conversions to a count go through UTC, and
 * conversions from a count return local time. Several of them catch range errors and fall back to
 * an empty string or to the epoch itself.
 */
using System;
using System.Globalization;
using System.Net;
using System.Runtime.CompilerServices;

namespace IxdaLia.Infrastructure
{
    public class DateTimeHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetDateTimeSeconds(DateTime dt)
        {
            // ToUniversalTime treats an Unspecified Kind as local, and the subtraction ignores
            // Kind, so at UTC+8 local midnight on the epoch day gives -28800; the cast drops
            // fractional seconds.
            return (long) (dt.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime GetDateTimeBySeconds(long seconds)
        {
            var time = new DateTime(1970, 1, 1);
            // Nothing is caught here, so a count outside DateTime's range throws from AddSeconds;
            // ToLocalTime treats the Unspecified epoch sum as UTC.
            time = time.AddSeconds(seconds);

            return time.ToLocalTime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDateTimeFromSeconds(double seconds)
        {
            var strTime = string.Empty;
            try
            {
                var time = new DateTime(1970, 1, 1);
                time = time.AddSeconds(seconds).ToLocalTime();
                // In a custom format '/' and ':' are the current culture's date and time
                // separators, so the text can differ by culture.
                strTime = time.ToString("yyyy/MM/dd HH:mm:ss");
            }
            catch (Exception)
            {
            }

            // Stays empty when AddSeconds or ToLocalTime throws, e.g. for a count beyond
            // DateTime's range.
            return strTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime GetLocalDateTimeFromSeconds(double seconds)
        {
            var time = new DateTime(1970, 1, 1);
            try
            {
                time = time.AddSeconds(seconds).ToLocalTime();
            }
            catch (Exception ex)
            {
                Log.Message("DateTime:" + seconds + " " + ex.Message);
            }
            // If AddSeconds threw, time is still the unconverted epoch, and that is what the
            // caller receives after the message is logged.
            return time;
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ulong GetAbsoluteSeconds(DateTime d)
        {
            // As in GetDateTimeSeconds, the input is converted to UTC first; dates before 1970
            // give 0.
            var ts = d.ToUniversalTime().Subtract(new DateTime(1970, 1, 1));
            // The cast truncates, so 1.9 seconds past the epoch gives 1.
            return ts.TotalSeconds < 0 ? 0UL : (ulong) ts.TotalSeconds;
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetAbsoluteMilliseconds(DateTime d)
        {
            // d is used as given, with no UTC conversion, so its Kind does not change the count,
            // which follows d's own clock reading.
            var ts = d.Subtract(new DateTime(1970, 1, 1));
            return (long) ts.TotalMilliseconds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime GetDateTimeFromMilliSeconds(double milliseconds)
        {
            var time = new DateTime(1970, 1, 1);
            try
            {
                time = time.AddMilliseconds(milliseconds).ToLocalTime();
            }
            catch (Exception)
            {
            }
            // Out-of-range milliseconds leave the unconverted epoch as the result.
            return time;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetWeekDate(DateTime dt)
        {
            var weekday = dt.DayOfWeek;
            // Days back to Monday: Sunday maps to 6 and other days to DayOfWeek minus 1, so a
            // Wednesday (3) steps back 2 days; the range ends on the Sunday six days after that
            // Monday.
            int days = weekday == DayOfWeek.Sunday ? 6 : (int) weekday - 1;
            dt = dt.AddDays(-days);
            string formatStr = dt.Year == DateTime.Today.Year ? "MM-dd" : "MM-dd";
            CultureInfo ci = CultureInfo.CurrentCulture;
            string startStr = dt.ToString(formatStr, ci.DateTimeFormat);
            string endStr = dt.AddDays(6).ToString(formatStr, ci.DateTimeFormat);

            return startStr + "~" + endStr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMonthDate(DateTime dt)
        {
            var formatStr = dt.Year == DateTime.Today.Year ? "MM-dd" : "MM-dd";
            var ci = CultureInfo.CurrentCulture;
            return dt.ToString(formatStr, ci.DateTimeFormat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDayDate(DateTime dt)
        {
            var ci = CultureInfo.CurrentCulture;
            return dt.ToString("MM-dd", ci.DateTimeFormat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNetDateTime()
        {
            WebRequest request = null;
            WebResponse response = null;
            WebHeaderCollection collection = null;
            string strDateTime = string.Empty;

            try
            {
                // Requests a fixed public HTTPS site and waits at most 3000 ms for the response.
                request = WebRequest.Create("https://www.baidu.com");
                request.Timeout = 3000;
                request.Credentials = CredentialCache.DefaultCredentials;
                response = request.GetResponse();
                collection = response.Headers;
                foreach (var header in collection.AllKeys)
                {
                    if (header == "Date")
                    {
                        // The header text is returned as received, unparsed; with no Date header
                        // the empty string comes back.
                        strDateTime = collection[header];
                    }
                }
                return strDateTime;
            }
            catch (Exception)
            {
                // Any failure, such as a timeout or no network, yields the empty string.
                return strDateTime;
            }
            finally
            {
                // Runs on every path, including both returns, releasing the request and the
                // response.
                if (request != null)
                    request.Abort();
                if (response != null)
                    response.Close();
                if (collection != null)
                    collection.Clear();
            }
        }
    }
}
