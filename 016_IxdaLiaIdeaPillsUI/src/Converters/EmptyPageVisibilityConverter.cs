using IxdaLia.IdeaPills.Core;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace IxdaLia.IdeaPills.UI.Converters
{
    /// <summary>
    /// 空页面转换器：根据选中的Nav菜单条目和视频列表数量决定效果
    /// </summary>
    public class EmptyPageVisibilityConverter : IMultiValueConverter
    {
        /// <summary>
        /// The convert.
        /// </summary>
        /// <param name="values">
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
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The empty-page placeholder shows only when exactly two values arrive: a nav entry
            // that is not search results and an int count of zero or less. Search results never
            // show it, so they can supply their own empty view.
            if (values != null && values.Count() == 2 && values[0] != null && values[0] is IdeaPillNavMenuShowModel &&
                ((IdeaPillNavMenuShowModel)values[0]).ContainerType != PillContainer.PillContainerSearchByText && values[1] != null
                && values[1] is int
                && (int)values[1] <= 0)
            {
                return Visibility.Visible;
            }

            // Hidden, not Collapsed, so the placeholder keeps its layout space when not shown.
            return Visibility.Hidden;
        }

        /// <summary>
        /// The convert back.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="targetTypes">
        /// The target types.
        /// </param>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        /// <param name="culture">
        /// The culture.
        /// </param>
        /// <returns>
        /// The System.Object[].
        /// </returns>
        /// <exception cref="NotImplementedException">
        /// </exception>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
