namespace IxdaLia.Modules.Download.ViewModels
{
    /// <summary>
    /// Kinds of file entries with the MIME type a new entry of that kind gets.
    /// </summary>
    public static class FileTag
    {
        public class Folder
        {
            /// <summary>
            /// A directory, as the Communicator marks the phone's folders.
            /// </summary>
            public string Mime_Type => "inode/directory";
        }
    }
}
