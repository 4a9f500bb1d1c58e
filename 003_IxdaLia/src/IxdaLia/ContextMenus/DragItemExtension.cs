using System.IO;

namespace IxdaLia.ContextMenus
{
    public static class DragItemExtension
    {
        /// <summary>
        /// Creates the empty placeholder file that a drag out of the program drops, so the drive
        /// watchers learn the target folder from where it appears.
        /// </summary>
        public static void CreateDragItemTempFile(this string path)
        {
            File.Create(path).Dispose();
        }
    }
}
