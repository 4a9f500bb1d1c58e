using IxdaLia.IdeaPills.Core;
using IxdaLia.Infrastructure;
using System;
using System.Globalization;
using System.Windows.Data;

namespace IxdaLia.IdeaPills.UI.Converters
{
    /// <summary>
    /// 附件图标或者视频首桢的转换器
    /// </summary>
    public class AccessoryImageVisibilityConverter : IValueConverter
    {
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
            // Returns the cached thumbnail, else builds and caches one for images and videos, else
            // the file icon; anything that is not an AccessoryInfo gives null.
            if (value != null && value is AccessoryInfo)
            {
                var accessory = (AccessoryInfo)value;
                if (accessory.Thumbnail != null)
                {
                    return accessory.Thumbnail;
                }
                else if (accessory.IsImage || accessory.IsVideo)
                {
                    // The result is stored on the attachment, so the local file is read once per
                    // item; a null result is retried on the next conversion.
                    accessory.Thumbnail=FilePathHelper.GetSmallLocalThumbnail(accessory.FullFileName);
                    return accessory.Thumbnail;
                }
                else
                {
                    return accessory.Icon;
                }
            }
            return null;
        }

        /// <summary>
        /// The convert back.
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
        /// <exception cref="NotImplementedException">
        /// </exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
