using System.Drawing;

namespace IxdaLia.PhoneSuiteResources.ContextMenus.OpenWith
{
    /// <summary>
    /// One program offered in an "open with" menu: its name, its program file and its icon.
    /// </summary>
    public class cApplicationData
    {
        public string Showname { get; set; }

        /// <summary>
        /// Full path of the program file that opens the file.
        /// </summary>
        public string Filenamelink { get; set; }

        public Icon ApplicationIcon { get; set; }

        public bool Havefilelinks
        {
            get { return !string.IsNullOrEmpty(Filenamelink) && System.IO.File.Exists(Filenamelink); }
        }
    }
}
