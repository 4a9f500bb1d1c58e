// Stand-in for CSCore's codec factory (see IWaveSource.cs): picks the decoder by file extension.
using System;
using System.IO;
using CSCore.Codecs.WAV;
using CSCore.MediaFoundation;

namespace CSCore.Codecs
{
    public class CodecFactory
    {
        public static CodecFactory Instance { get; } = new CodecFactory();

        /// <summary>The decodable extensions, as a file dialog filter.</summary>
        public static string SupportedFilesFilterEn => "Supported Files|.wav;.mp3;.mp2;.mp1";

        public IWaveSource GetCodec(string filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("File not found.", filename);
            }
            if (string.Equals(Path.GetExtension(filename), ".wav", StringComparison.OrdinalIgnoreCase))
            {
                return new WaveFileReader(filename);
            }
            return new MediaFoundationDecoder(filename);
        }
    }
}
