/*
 * Sizes a column's text block from three bound values: the column's actual width, a previous
 * maximum width and the text block itself. It both sets the block's Width and returns that width.
 * When the column is at most 32 units wider than the old maximum, the text is shrunk to the column
 * less a 32-unit margin. When the column is wider than that, the text gets the width it needs when
 * measured in its own font.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace IxdaLia.Modules.Audio.Converters
{
    public class ColumnWordEllipsisConverter : IMultiValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the two widths are null-checked; values[2] must be a TextBlock and both widths
            // must be boxed doubles, or the casts throw.
            if (values[0] != null && values[1] != null)
            {
                var colActualWidht = (double)values[0];
                var oldMaxWidth = (double)values[1];
                var textBlock = (TextBlock)values[2];
                // A width not yet measured (zero) yields 0 and leaves the text block untouched.
                if (colActualWidht <= 0 || oldMaxWidth <= 0)
                {
                    return 0;
                }
                // Example: a column of 200 and a maximum of 180 give 200 <= 212, so the text block
                // is set to 168.
                if (colActualWidht <= oldMaxWidth + 32)
                {
                    textBlock.Width = colActualWidht - 32;
                    return colActualWidht - 32;
                }

                // The column is now wider than the old maximum plus 32, so the block takes its
                // text's natural width.
                var max = GetText(textBlock);
                textBlock.Width = max.Width;
                return max.Width;
            }
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Size GetText(TextBlock ctl)
        {
            // Lays the text out left to right in the control's font family, style, weight, stretch
            // and size; the brush does not affect the measured size.
            var formattedText = new FormattedText(
                            ctl.Text,
                            System.Globalization.CultureInfo.CurrentUICulture,
                            FlowDirection.LeftToRight,
                            new Typeface(
                                ctl.FontFamily,
                                ctl.FontStyle,
                                ctl.FontWeight,
                                ctl.FontStretch),
                            ctl.FontSize,
                            Brushes.Black);

            Size size = new Size(formattedText.Width, formattedText.Height);
            return size;
        }
    }
}
