using System.Globalization;

namespace IxdaLia.UICommon.Utils
{
    public static class TypeConverter
    {
        /// <summary>
        /// The number in the text (as the phone sends it, e.g. "12.5"), or 0 when there is none.
        /// </summary>
        public static double StringToDouble(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
