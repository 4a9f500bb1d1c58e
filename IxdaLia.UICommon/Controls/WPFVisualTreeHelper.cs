using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IxdaLia.UICommon.Controls
{
    /// <summary>
    /// Finds elements in the visual tree.
    /// </summary>
    public static partial class WPFVisualTreeHelper
    {
        /// <summary>
        /// The grid named "mainPhotoView" in the main window, which full-view pages (preview,
        /// recycle bin) are laid over.
        /// </summary>
        public static Grid MainPhotoView
        {
            get { return GetChildObjects<Grid>(Application.Current.MainWindow, "mainPhotoView").FirstOrDefault(); }
        }

        /// <summary>
        /// All descendants of type T under obj whose Name is name (every T when name is empty).
        /// </summary>
        public static List<T> GetChildObjects<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            var result = new List<T>();
            if (obj == null)
            {
                return result;
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                var element = child as T;
                if (element != null && (string.IsNullOrEmpty(name) || element.Name == name))
                {
                    result.Add(element);
                }
                result.AddRange(GetChildObjects<T>(child, name));
            }
            return result;
        }
    }
}
