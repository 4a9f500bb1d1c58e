/*
 * Builds a watermark caption from a collection of AccessoryInfo items, for use as a single-value
 * or multi-value WPF converter. Both Convert paths apply the same rule: the item count plus one of
 * two resource strings, chosen by whether any item is not an image.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Collections.ObjectModel;
using IxdaLia.IdeaPills.Core;
using System.Globalization;
namespace IxdaLia.IdeaPills.UI.Converters
{
   public class WaterMarkConverter : IValueConverter,IMultiValueConverter
   {
      public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
      {
         string tips = string.Empty;
         // The multi-value path needs exactly two values and reads only the second. Any other
         // count, or a second value that is not the collection, returns an empty string.
         if (values != null && values.Count() == 2)
         {
            var result = values[1] as ObservableCollection<AccessoryInfo>;
            if (result != null)
            {
               tips = result.Count.ToString() + " Files, " + System.Windows.Application.Current.Resources["StringWaterMarkTabInfo"];
               // Example: three items that are all images give "3 Files, " plus
               // StringWaterMarkTabInfo; if any one is not an image, the text switches to
               // StringWaterMarkTip.
               if (result.Any(p => p.IsImage == false))
               {
                  tips = result.Count.ToString() + " Files, " + System.Windows.Application.Current.Resources["StringWaterMarkTip"];
               }
            }
         }
         return tips;
      }
      public object Convert(object value , Type targetType, object parameter, CultureInfo culture)
      {
         string tips = string.Empty;
         if (value != null && value is ObservableCollection<AccessoryInfo>)
         {
            var result = value as ObservableCollection<AccessoryInfo>;
            tips = result.Count.ToString() + " Files, " + System.Windows.Application.Current.Resources["StringWaterMarkTabInfo"];
            if (result.Any(p => p.IsImage == false))
            {
               tips = result.Count.ToString() + " Files, "+ System.Windows.Application.Current.Resources["StringWaterMarkTip"];
            }
         }
         return tips;
      }

      public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Unlike the multi-value ConvertBack, which throws, this one returns null.
      /// </summary>
      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         return null;
      }
   }
}
