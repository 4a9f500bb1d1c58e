using IxdaLia.DataContract.IdeaPills;
using System;
using System.Globalization;
using System.Windows.Data;

namespace IxdaLia.IdeaPills.UI.Converters
{
    /// <summary>
    /// IdeaPill背景颜色转框内颜色转换器
    /// </summary>
    public class PillColorToInputMarkConverter : IValueConverter
    {
        /// <summary>
        /// The convert.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="targetType">
        /// The target type.
        /// </param>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        /// <param name="culture">
        /// The culture.
        /// </param>
        /// <returns>
        /// The System.Object.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string returnValue = null;
            if (value != null && value is PillColor)
            {
                // Red's colour is preset so any PillColor not matched below also falls back to it;
                // a non-PillColor value gives null.
                returnValue = "#FB9B4A";

                switch ((PillColor)value)
                {
                    case PillColor.PillColorBlue:
                        returnValue = "#A0D0DB";
                        break;
                    case PillColor.PillColorGreen:
                        returnValue = "#CAD07F";
                        break;
                    case PillColor.PillColorRed:
                        returnValue = "#FB9B4A";
                        break;
                    case PillColor.PillColorYellow:
                        returnValue = "#FFE38B";
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// The convert back.
        /// </summary>
        /// <param name="value">
        /// The e.
        /// </param>
        /// <param name="targetType">
        /// </param>
        /// <param name="culture">
        /// The culture.
        /// </param>
        /// <returns>
        /// The System.Object.
        /// </returns>
        /// <param name="parameter">The parameter.</param>
        /// <exception cref="NotImplementedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
