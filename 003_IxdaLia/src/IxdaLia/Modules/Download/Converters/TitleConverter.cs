/*
 * Multi-binding converter that picks a title. It shows the file's Name when the first value is a
 * file model; otherwise it uses a string from application resources, chosen by the model type and
 * a visibility value.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model.File;

namespace IxdaLia.Modules.Download.Converters
{
  public class TitleConverter : IMultiValueConverter
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      if (values[0] == null || !(values[0] is SFFileShowModel))
      {
        // A null model type counts as the download case, and it is checked before the visibility
        // value.
        if (values[1] == null || values[1] is SFModelType && (SFModelType) values[1] == SFModelType.DownloadType)
          return Application.Current.Resources["VideoHubId"] as string;
        if (values[2] is Visibility && (Visibility) values[2] == Visibility.Hidden)
          return Application.Current.Resources["VideoStreamingId"] as string;
        // Any other mix of model type and visibility gives an empty title.
        return string.Empty;
      }
      return ((SFFileShowModel) values[0]).Name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
