/*
 * WPF binding converters for a download file list. They decide when an extension label shows, pick
 * a grid image from bytes or a URI, pick a small row icon, produce a type description, and format
 * an extension for display. Each Convert reads only its bound values. The icon converter also
 * keeps two static images shared by every conversion. None of them converts back: ConvertBack
 * either throws or returns null.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.File;
using IxdaLia.UICommon.Utils;
using System.IO;
using System.Globalization;

namespace IxdaLia.Modules.Download.Converters
{
    public class ExtensionTxtVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects at least two bound values, and shows the label only when the first is null
            // and the second is a string containing a dot. For example, {null, "a.txt"} gives
            // Visible, while {bytes, "a.txt"} or {null, "readme"} gives Collapsed.
            if (values[0] == null && values[1] != null && values[1] is string && (values[1] as string).Contains("."))
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class FileGridImageConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Bytes in the first value win and are decoded directly. Otherwise the second value's
            // text is used as a relative or absolute URI, so it must be non-null here.
            if (values[0] != null && values[0] is byte[])
                return (values[0] as byte[]).GetBitmapImageWithBytes();
            else
                return new BitmapImage(new Uri(values[1].ToString(), UriKind.RelativeOrAbsolute));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    public class FileSmailIconConverter : IValueConverter
    {
        /// <summary>
        /// Both images are built once when the type is first used, and the same instances are
        /// returned for every directory or fallback row.
        /// </summary>
        private static readonly BitmapImage ddForder = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.UICommon;component/Skins/Pictures/FileIcon/folder.png", UriKind.RelativeOrAbsolute));

        private static readonly BitmapImage defalutFile = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.UICommon;component/Skins/Pictures/FileIcon/File_16x16.png", UriKind.RelativeOrAbsolute));

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value is BaseModel)
            {
                BaseModel fileShow = (BaseModel)value;
                // The checks run in a fixed order: a directory gets the folder image, then a
                // model's own icon path, then the shell icon for its MIME type, then the default
                // file image.
                if (fileShow.IsDirectory)
                    return ddForder;
                if (value is SFFileShowModel)
                {
                    string icon = (value as SFFileShowModel).IconPath;
                    // An icon path containing this name is skipped, so such rows fall through to
                    // the shell icon instead.
                    if (icon != null && !icon.Contains("DownloadThmubIcon.png"))
                        return new BitmapImage(new Uri(icon, UriKind.RelativeOrAbsolute));
                }
                // Wraps the native small icon handle from GetFileIcon in a WPF BitmapSource at the
                // icon's own size.
                BitmapSource shellIcon = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(ImageExtension.GetFileIcon(fileShow.Mime_type, IconSize.Small, false).Handle, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                if (shellIcon != null)
                    return shellIcon;
                return defalutFile;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class FileTypeWithFileExtensionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is BaseModel)
            {
                BaseModel fileShow = (BaseModel)value;
                // A directory gets the text from the application resource rather than a shell
                // type.
                if (fileShow.IsDirectory)
                    return Application.Current.Resources["MyComputer"] as string;
                string shellType = FileExtension.GetShellFileType(fileShow.Mime_type);
                // A null or empty shell description falls back to the literal "File".
                if (shellType != null && shellType != string.Empty)
                    return shellType;
                else return "File";
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class OtherExtensionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is string)
            {
                // The text is upper-cased before dots are trimmed from both ends. For example,
                // ".txt" becomes "TXT" and "..a.b." becomes "A.B". Whitespace-only or non-string
                // input returns an empty string.
                var tempName = (value as string).ToUpperInvariant();
                if (!string.IsNullOrWhiteSpace(tempName))
                    return tempName.Trim(new Char[] { '.' });
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
