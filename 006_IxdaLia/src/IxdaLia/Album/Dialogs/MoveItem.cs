/*
 * Plain settable data: a path, a display name and an enabled flag.
 */
namespace IxdaLia.Album.Dialogs
{
    public class MoveItem
    {
        public string Path { get; set; }

        public string Name { get; set; }

        public bool IsEnabled { get; set; }
    }
}
