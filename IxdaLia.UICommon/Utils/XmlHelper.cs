using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace IxdaLia.UICommon.Utils
{
    /// <summary>
    /// A view's saved list of names (such as the columns it shows), kept as one XML file.
    /// </summary>
    public static class XmlHelper
    {
        private const string RootElement = "Items";
        private const string ItemElement = "Item";

        /// <summary>
        /// The names saved in the file, in order; null when the file can't be read as such a list.
        /// </summary>
        public static List<string> QueryElementByFile(string path)
        {
            try
            {
                return XDocument.Load(path).Root.Elements(ItemElement).Select(e => e.Value).ToList();
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Saves the names, replacing the file; its folder is made when missing.
        /// </summary>
        public static void CreateElementByObjects(string path, List<string> items)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(new XElement(RootElement, items.Select(item => new XElement(ItemElement, item)))).Save(path);
        }
    }
}
