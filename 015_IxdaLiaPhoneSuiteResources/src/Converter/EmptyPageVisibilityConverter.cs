/*
 * Decides whether an empty-page view is visible, acting as both a single-value and a multi-value
 * converter shared through one lazily created instance. The single-value form shows the page for a
 * positive int or a false bool, and any string parameter overrides that. The multi-value form uses
 * a Visibility parameter to pick which of two counts to test.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace IxdaLia.PhoneSuiteResources.Converter
{
    public class EmptyPageVisibilityConverter : IValueConverter, IMultiValueConverter
    {
        #region singelton...
        private static EmptyPageVisibilityConverter _instance;

        private EmptyPageVisibilityConverter() { }
        static EmptyPageVisibilityConverter() { }
        public static EmptyPageVisibilityConverter Instance
        {
            get { return _instance ?? (_instance = new EmptyPageVisibilityConverter()); }
        }
        #endregion

        #region imp of IValueConverter ...
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Any string parameter skips both checks below: with "False" and an int value, or with
            // any other string, the result is Collapsed.
            if (parameter != null && parameter is string)
            {
                if ((string)parameter == "False" && value != null && value is int)
                {
                    return Visibility.Collapsed;
                }
            }
            else if (value != null && value is int && (int)value > 0)
            {
                // For example, 3 gives Visible, while 0 or a negative count falls through to
                // Collapsed.
                return Visibility.Visible;
            }
            else if (value != null && value is bool && !(bool)value)
            {
                // A false bool shows the page; true, null and other types end as Collapsed.
                return Visibility.Visible;
            }
            return Visibility.Collapsed;

        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region imp of IMultiValueConverter ...
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            object countValue = values.Length > 0 ? values[0] : null;
            object totalCountValue = values.Length > 1 ? values[1] : null;

            // Visible as the parameter tests the first value, and any other Visibility tests the
            // second; both are read as ints, so (0, 7) with Collapsed gives Visible.
            if (parameter is Visibility)
            {
                if ((Visibility)parameter == Visibility.Visible)
                {
                    if ((int)countValue > 0)
                    {
                        return Visibility.Visible;
                    }
                }
                else
                {
                    if ((int)totalCountValue > 0)
                    {
                        return Visibility.Visible;
                    }
                }
            }
            return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
