// Stand-in for the Windows shell's drop-target drag image helper (IDropTargetHelper), which draws
// the dragged files' image and description over the window under the cursor. Here nothing is
// drawn: the drop itself is handled by the callers' WPF drag events.
using System.Windows;

namespace IxdaLia.ContextMenus
{
    public static partial class DropTargetHelper
    {
        public static void DragEnter(Window window, IDataObject data, Point cursorOffset, DragDropEffects effect, string descriptionMessage = null, string descriptionInsert = null)
        {
        }

        public static void DragOver(Point cursorOffset, DragDropEffects effect)
        {
        }

        public static void DragLeave(IDataObject data)
        {
        }

        public static void Drop(IDataObject data, Point cursorOffset, DragDropEffects effect)
        {
        }
    }
}
