using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.Core;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace IxdaLia.IdeaPills.UI.Converters
{
    /// <summary>
    /// The detail page tite converter.
    /// </summary>
    public class DetailPageTiteConverter : IValueConverter
    {
        /// <summary>
        /// Shared lazily created instance for use from code and markup; the getter has no locking,
        /// so two threads racing on first access could each create one, which is harmless as the
        /// converter holds no state.
        /// </summary>
        private static DetailPageTiteConverter instance;

        static DetailPageTiteConverter()
        {
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="DetailPageTiteConverter"/> class from being created.
        /// </summary>
        private DetailPageTiteConverter()
        {
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        public static DetailPageTiteConverter Instance
        {
            get
            {
                return instance ?? (instance = new DetailPageTiteConverter());
            }
        }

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
            if (value != null && value is IdeaPillNavMenuShowModel)
            {
                // The nav entry's name is trimmed for display; a null name yields null, while any
                // other value type yields an empty string.
                return ((IdeaPillNavMenuShowModel)value)?.Name?.Trim();
            }

            return string.Empty;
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
