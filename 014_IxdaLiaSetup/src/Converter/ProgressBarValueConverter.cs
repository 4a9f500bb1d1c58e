/*
 * Sizes a progress fill in a multi-binding by multiplying a grid's rendered width by a 0–100
 * percentage; converting back throws.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace IxdaLiaSetup.Converter
{
    public class ProgressBarValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var grid = (Grid)values[0];
            // Turns the percentage into a fraction: 40 becomes 0.4, so a grid 250 wide gives a
            // width of 100.
            var progressValue = ((double)values[1]) * 0.01;

            return grid.ActualWidth * progressValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
