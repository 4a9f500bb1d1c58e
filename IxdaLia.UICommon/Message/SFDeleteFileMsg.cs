using System.Collections.Generic;
using System.Windows;

namespace IxdaLia.UICommon.Message
{
    /// <summary>
    /// Asks to confirm a deletion; the confirm button carries the given text.
    /// </summary>
    public static class SFDeleteFileMsg
    {
        /// <returns>Yes when confirmed; No or None otherwise.</returns>
        public static MessageBoxResult Show(string message, string submitText)
        {
            return SFMessageBoxEx.Show(Application.Current != null ? Application.Current.MainWindow : null, message, null,
                MessageBoxButton.YesNo, Visibility.Collapsed, new List<string> { submitText }, MessageBoxImage.None, WindowStartupLocation.CenterOwner);
        }
    }
}
