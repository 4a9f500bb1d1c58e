/*
 * Picks an icon path for a file from its extension and formats a plan date relative to today for
 * list display, with every literal fetched by index from StringResolver.StringTable. GetIconPath
 * lower-cases the extension, checks for audio first and then tests fixed groups of table entries
 * through IsAnyOf, appending the chosen suffix to a common prefix.
 * GetDateTimeFormatInfoWithCurrentDateTime compares the plan date with DateTime.Today, choosing
 * text by the current culture name. It relies on IsInSameWeek, which aligns both dates to a Monday
 * through GetDayOfWeekOffset.
 */
using IxdaLia.Infrastructure;
using IxdaLia.IdeaPills.DB.Model;
using System;
using System.Globalization;
using System.Text;

namespace IxdaLia.IdeaPill.Core 
{
    public class IdeaPillUtils
    {
        /// <summary>
        /// 获取图标路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetIconPath(string path)
        {
            // Common prefix; the branch below only chooses the suffix appended to it.
            string result = StringResolver.StringTable.GetString(0);
            string temp = string.Empty;

            // Lower-cased so the exact string comparisons in IsAnyOf match regardless of the
            // extension's case in the path.
            string extension = FilePathHelper.GetExtension(path).ToLower();

            // Audio detection runs before any extension group, so an audio file never reaches the
            // groups below.
            if (MediaHelper.IsAudio(path))
            {
                temp = StringResolver.StringTable.GetString(164);
            }
            else if (IsAnyOf(extension, 206, 218, 232, 246, 258, 272, 286, 300))
            {
                temp = StringResolver.StringTable.GetString(536);
            }
            else if (IsAnyOf(extension, 316, 326, 338))
            {
                temp = StringResolver.StringTable.GetString(574);
            }
            else if (IsAnyOf(extension, 350))
            {
                temp = StringResolver.StringTable.GetString(612);
            }
            else if (IsAnyOf(extension, 362))
            {
                temp = StringResolver.StringTable.GetString(650);
            }
            else if (IsAnyOf(extension, 374, 386, 400, 412, 426, 440))
            {
                temp = StringResolver.StringTable.GetString(688);
            }
            else if (IsAnyOf(extension, 452))
            {
                temp = StringResolver.StringTable.GetString(726);
            }
            else if (IsAnyOf(extension, 464, 476, 490, 502, 516))
            {
                temp = StringResolver.StringTable.GetString(764);
            }
            else
            {
                // Fallback suffix for any extension not matched above, including an empty one.
                temp = StringResolver.StringTable.GetString(802);
            }

            result += temp;

            return result;
        }

        /// <summary>
        /// 扩展名是否为列表中的任一项
        /// </summary>
        /// <param name="extension"></param>
        /// <param name="indexes"></param>
        /// <returns></returns>
        private static bool IsAnyOf(string extension, params int[] indexes)
        {
            // Returns on the first match; with no indexes the result is false.
            foreach (int index in indexes)
            {
                // Ordinal, case-sensitive equality, which is why the caller lower-cases first.
                if (extension == StringResolver.StringTable.GetString(index))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获取当前显示列表时间
        /// </summary>
        /// <param name="remindTime"></param>
        /// <returns></returns>
        public static string GetDateTimeFormatInfoWithCurrentDateTime(DateTime planDatetime, DateTime? remindTime)
        {
            string result = null;

            // Whole days from the plan date to today, with time of day dropped; for example, a
            // plan at 23:00 yesterday gives Days = 1, so any past date takes the first branch.
            TimeSpan tpDate = DateTime.Today.Subtract(planDatetime.Date);

            if (tpDate.Days > 0)
            {
                // The culture name test picks between two suffixes for the day count.
                result = System.Globalization.CultureInfo.CurrentCulture.Name == StringResolver.StringTable.GetString(844) ? 
                    tpDate.Days.ToString() + StringResolver.StringTable.GetString(888) : tpDate.Days.ToString() + StringResolver.StringTable.GetString(858);
            }
            else
            {
                // Today is matched by comparing short date strings in the current culture.
                if (planDatetime.ToShortDateString() == DateTime.Today.ToShortDateString())
                {
                    result = System.Globalization.CultureInfo.CurrentCulture.Name == StringResolver.StringTable.GetString(844) ?
                        StringResolver.StringTable.GetString(912) : StringResolver.StringTable.GetString(898);

                    // The clock time appended comes from planDatetime; remindTime is only tested
                    // for null.
                    if (remindTime != null)
                    {
                        result += StringResolver.StringTable.GetString(920) + planDatetime.ToString(StringResolver.StringTable.GetString(926));
                    }
                }
                else if (planDatetime.ToShortDateString() == DateTime.Today.AddDays(1).ToShortDateString())
                {
                    result = System.Globalization.CultureInfo.CurrentCulture.Name == StringResolver.StringTable.GetString(844) ?
                        StringResolver.StringTable.GetString(960) : StringResolver.StringTable.GetString(940);

                    if (remindTime != null)
                    {
                        result += StringResolver.StringTable.GetString(920) + planDatetime.ToString(StringResolver.StringTable.GetString(926));
                    }
                }
                else if (IsInSameWeek(planDatetime.Date, DateTime.Today))
                {
                    // Weekday name in the current culture, used for later days of this
                    // Monday-based week.
                    result = DateTimeFormatInfo.CurrentInfo.GetDayName(planDatetime.DayOfWeek);

                    if (remindTime != null)
                    {
                        result += StringResolver.StringTable.GetString(920) + planDatetime.ToString(StringResolver.StringTable.GetString(926));
                    }
                }
                else if (planDatetime.Year == DateTime.Today.Year)
                {
                    // Later this year but outside this week.
                    result = planDatetime.ToString(StringResolver.StringTable.GetString(968));
                }
                else if (planDatetime.Year == DateTime.Today.AddYears(1).Year)
                {
                    // Dates in next calendar year get their own format.
                    result = planDatetime.ToString(StringResolver.StringTable.GetString(974));
                }
                else
                {
                    // Future dates two or more years ahead, since past dates never reach this
                    // chain.
                    result = planDatetime.ToString(StringResolver.StringTable.GetString(980));
                }
            }

            return result;
        }

        /// <summary>
        /// 是否本周
        /// </summary>
        /// <param name="dt1"></param>
        /// <param name="dt2"></param>
        /// <returns></returns>
        private static bool IsInSameWeek(DateTime dt1, DateTime dt2)
        {
            // Offsets count days since Monday, because start defaults to 1.
            int dt1DayOfWeek = GetDayOfWeekOffset(dt1.DayOfWeek);
            int dt2DayOfWeek = GetDayOfWeekOffset(dt2.DayOfWeek);

            // Stepping each date back by its offset lands on its week's Monday; for example, a
            // Sunday has offset 6 and maps to the Monday six days earlier.
            return dt1.AddDays(0 - dt1DayOfWeek) == dt2.AddDays(0 - dt2DayOfWeek);
        }

        /// <summary>
        /// 偏移量
        /// </summary>
        /// <param name="ofWeek"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        private static int GetDayOfWeekOffset(DayOfWeek ofWeek, int start = 1)
        {
            // Adding 7 keeps the value non-negative before the modulo; Wednesday (3) gives (3 + 7
            // − 1) % 7 = 2.
            return ((int)ofWeek + 7 - start) % 7;
        }
    }
}
