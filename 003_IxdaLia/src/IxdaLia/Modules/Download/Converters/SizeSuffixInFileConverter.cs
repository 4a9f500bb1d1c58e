/*
 * Multi-binding converter that turns a file size into a suffixed size string for display. It shows
 * an ellipsis placeholder while the flag in the second value is set or the size is an empty
 * string.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using IxdaLia.UICommon.Utils;

namespace IxdaLia.Modules.Download.Converters
{
  public class SizeSuffixInFileConverter : IMultiValueConverter
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      try
      {
        // A true flag wins over everything else, so the placeholder shows even when a size is
        // present.
        if (values[1] is bool && (bool) values[1])
          return "...";
        if (values[0] != null)
        {
          if (values[0] is string && string.IsNullOrEmpty((string) values[0]))
            return "...";
          // Numbers and numeric strings are converted to long here; a null size skips this branch
          // and the method returns null.
          return System.Convert.ToInt64(values[0]).SizeSuffix();
        }
      }
      catch (Exception)
      {
        throw;
      }
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
