/*
 * Reads all metadata directories of an image file with MetadataExtractor and flattens their tags
 * into one dictionary, keyed by ExifText of each tag name and holding the tag's description.
 */
using System.Collections.Generic;
using System.IO;
namespace ImageMetadata
{
    partial class MetadataTagReader
    {
        public static Dictionary<string, string> ReadMetadataDictionary(string strFileName)
        {
            IReadOnlyList<MetadataExtractor.Directory>
                directories = MetadataExtractor.ImageMetadataReader.ReadMetadata(strFileName);

            Dictionary<string, string> exif = new Dictionary<string, string>();

            foreach (MetadataExtractor.Directory directory in directories)
                foreach (MetadataExtractor.Tag tag in directory.Tags)
                {
                    string key = ExifText(tag.Name);
                    // An empty key means the tag is skipped.
                    if (key != "")
                    {
                        // When tags from several directories give the same key, the first one read
                        // keeps its description and later ones are ignored.
                        if (!exif.ContainsKey(key))
                        {
                            exif.Add(key, tag.Description);
                        }
                    }
                }

            return exif;
        }
    }
}
