/*
 * Wraps System.IO.Compression to zip a folder into an archive file and to gzip-compress or
 * decompress byte arrays in memory, with UTF-8 string versions built on top. ZipString output is
 * what UnzipString expects.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace IxdaLia.Infrastructure
{
    public class ZipHelper
    {
        const int BUFFER_SIZE = 65536;


        public static void Zip(string sourceFolder, string outputFile) {
            // Passing true puts the source folder itself at the archive root, so its contents sit
            // under the folder's name.
            ZipFile.CreateFromDirectory(sourceFolder, outputFile, CompressionLevel.Fastest, true);
        }

        public static byte[] Compress(byte[] inputData) {

            if (inputData == null)
                throw new ArgumentNullException("inputData must be non-null");

            using (var compressIntoMs = new MemoryStream()) {
                // The gzip stream must be disposed before ToArray so that its final block and
                // footer reach the memory stream. That is why ToArray comes after the inner using
                // block.
                using (var gzs = new BufferedStream(new GZipStream(compressIntoMs,
                 CompressionMode.Compress), BUFFER_SIZE)) {
                    gzs.Write(inputData, 0, inputData.Length);
                }
                return compressIntoMs.ToArray();
            }
        }

        public static byte[] Decompress(byte[] inputData) {

            if (inputData == null)
                throw new ArgumentNullException("inputData must be non-null");

            using (var compressedMs = new MemoryStream(inputData)) {
                using (var decompressedMs = new MemoryStream()) {
                    using (var gzs = new BufferedStream(new GZipStream(compressedMs,
                        CompressionMode.Decompress), BUFFER_SIZE)) {
                        // Copies until the gzip stream reports the end of the compressed data.
                        gzs.CopyTo(decompressedMs);
                    }

                    return decompressedMs.ToArray();
                }
            }
        }

        public static byte[] ZipString(string content) {
            // Null content is not checked here and is left to Encoding.GetBytes.
            var data = Encoding.UTF8.GetBytes(content);
            return Compress(data);
        }

        public static string UnzipString(byte[] bContent) {

            // Input that is not gzip data fails inside Decompress before any text is decoded.
            var unzipData = Decompress(bContent);
            return Encoding.UTF8.GetString(unzipData);
        }
    }
}
