using System.Collections.Generic;
using System.Windows;

namespace IxdaLia.ContextMenus
{
    /// <summary>
    /// Starts a drag from an element with the given data formats.
    /// </summary>
    public static partial class DragSourceHelper
    {
        /// <summary>
        /// Blocks until the drop or the cancel; startPoint is where the drag image is held.
        /// </summary>
        public static DragDropEffects DoDragDrop(UIElement dragSource, Point startPoint, DragDropEffects allowedEffects, params KeyValuePair<string, object>[] data)
        {
            var dataObject = new DataObject();
            foreach (var pair in data)
            {
                dataObject.SetData(pair.Key, pair.Value);
            }
            return DragDrop.DoDragDrop(dragSource, dataObject, allowedEffects);
        }
    }
}
