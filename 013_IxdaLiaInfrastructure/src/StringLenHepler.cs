/*
 * Shortens a string until its rendered width in Consolas fits a maximum, adding "..." when cut. A
 * single shared instance measures each candidate prefix with WPF FormattedText.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace IxdaLia.Infrastructure {
    public class StringLenHepler {
        private static StringLenHepler instance = new StringLenHepler();
        private StringLenHepler() { }

        public static StringLenHepler Ins => instance;
        public string GetCurrentTextDisplay(string text, int naxWidth, double fontSize) {
            double currentWidth = 0;
            int removeIndex = 0;
            string strNewDisplayText = string.Empty;
            // Each pass removes one more trailing character and measures the rest. A removeIndex
            // of 1 at exit means nothing was cut.
            do {
                // Only reached when even the empty prefix is too wide, which needs a negative
                // limit.
                if (removeIndex > text.Length) {
                    return text;
                }

                strNewDisplayText = text.Substring(0, text.Length - removeIndex);
                currentWidth = ParsetWidth(strNewDisplayText, fontSize, "Consolas");
                removeIndex++;
            }
            while (currentWidth > naxWidth);
            if (removeIndex > 1) {
                return strNewDisplayText + "...";
            }
            else
                return strNewDisplayText;

        }
        private double ParsetWidth(string text, double fontSize, string fontFamily) {
            FormattedText o = new FormattedText(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fontSize, Brushes.Black);
            // Trailing spaces count toward the width.
            return o.WidthIncludingTrailingWhitespace;

        }
    }
}
