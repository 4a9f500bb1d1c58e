/*
 * Picks the label for a folder list entry: a file shows its name and a directory shows its path.
 */
using IxdaLia.Core.Model.Audio;
using IxdaLia.Infrastructure;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace IxdaLia.Modules.Audio.Converters
{
    public class FullPathToNameConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is SFFoldInfo)
            {
                var folderObj = (SFFoldInfo)value;

                // If reading the entry throws, the exception is logged with the entry's name and
                // the method falls through to return null instead of failing the binding.
                try
                {
                    if (!folderObj.IsDirectory)
                    {
                        return folderObj.Name;
                    }
                    return folderObj.Path;
                }
                catch (Exception ex)
                {
                    Log.Message("FileInfo Name:"+ folderObj.Name+"Error:"+ex.Message);
                }
            }
            // Null values and values that are not folder entries also yield null.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

}
