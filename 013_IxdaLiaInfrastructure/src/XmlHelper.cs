/*
 * Caches the application's apps.xml document and offers XmlSerializer helpers that turn objects
 * into indented XML and back, including whole-file saving and loading in UTF-8.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace IxdaLia.Infrastructure
{
	public class XmlHelper
	{
        /// <summary>
        /// Once assigned, the document is kept for all later calls.
        /// </summary>
        static XmlDocument doc;
        public static XmlDocument GetAppsXmlDoc() {
            if (doc == null) {
                doc = new XmlDocument();
                // A failed load is swallowed, so callers get an empty document. Because doc is no
                // longer null, the load is never tried again.
                try {
                    doc.Load(Utils.GetAppDir() + @"storage\apps.xml");
                } catch (Exception) {
                }
            }
            return doc;
        }
    }

	public static class XmlSerializeHelper {
		public static void Serialize<T>(this T dto, TextWriter textWriter)
		{

			var serializer = new XmlSerializer(typeof(T));

			var ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the empty namespace stops the serializer from adding xsi
			// and xsd declarations to the root element.
			ns.Add(string.Empty, string.Empty);

			var xmlWriterSettings = new XmlWriterSettings();
			var xmlWriter = new XmlTextWriter(textWriter)
			{
				Formatting = Formatting.Indented
			};


			using (var writer = xmlWriter)
			{
				serializer.Serialize(writer, dto, ns);
			}

		}

        public static T Deserialize<T>(TextReader textReader) {
            var serializer = new XmlSerializer(typeof(T));
            var ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);

            using (var reader = new XmlTextReader(textReader)) {
                return (T)serializer.Deserialize(reader);
            }
        }

        public static T GetObjectFromXmlFile<T>(string filePath) {

            T obj = default(T);
            StreamReader reader = null;
            try {
                // Reading as UTF-8 matches the encoding that SaveObjectToXmlFile writes.
                reader = new StreamReader(filePath, Encoding.UTF8);
                obj = Deserialize<T>(reader);
            } catch (InvalidOperationException) {
                throw;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return obj;
        }

        public static void SaveObjectToXmlFile<T>(string filePath, T obj) {
            // The old file is deleted first because FileMode.CreateNew throws when the file
            // exists.
            if (File.Exists(filePath)) {
                File.Delete(filePath);
            }

            using (FileStream fs = new FileStream(filePath, FileMode.CreateNew)) {
                // A StreamWriter given Encoding.UTF8 writes a byte order mark at the start of the
                // file.
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8)) {
                    XmlSerializeHelper.Serialize<T>(obj,sw);
                }
            }
        }
    }
}
