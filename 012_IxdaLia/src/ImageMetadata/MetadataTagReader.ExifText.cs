using System.Collections.Generic;

namespace ImageMetadata
{
    partial class MetadataTagReader
    {
        /// <summary>
        /// Property names under which the album reads a photo's metadata, by the tag name the
        /// metadata reader gives; other tags get "" and are left out.
        /// </summary>
        private static readonly Dictionary<string, string> PropertyNames = new Dictionary<string, string>
        {
            { "Date/Time Digitized", "System.Media.DateEncoded" },
            { "Date/Time", "System.Media.DateTime" },
        };

        private static string ExifText(string tagName)
        {
            string name;
            return PropertyNames.TryGetValue(tagName, out name) ? name : "";
        }
    }
}
