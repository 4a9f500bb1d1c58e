// Stand-in for CSCore's Media Foundation decoder (see IWaveSource.cs). Windows Media Foundation is
// not here: MPEG audio (MP1/2/3) hands on to the managed NLayer decoder, as 32-bit float bytes;
// any other format is not supported.
using System;
using System.IO;
using NLayer;

namespace CSCore.MediaFoundation
{
    public class MediaFoundationDecoder : IWaveSource
    {
        private readonly MpegFile _file;
        private float[] _samples = new float[0];

        public MediaFoundationDecoder(string url)
        {
            string ext = Path.GetExtension(url).ToLowerInvariant();
            if (ext != ".mp3" && ext != ".mp2" && ext != ".mp1")
            {
                throw new NotSupportedException("No decoder for " + ext);
            }
            _file = new MpegFile(url);
            WaveFormat = new WaveFormat(_file.SampleRate, 32, _file.Channels, AudioEncoding.IeeeFloat);
        }

        public WaveFormat WaveFormat { get; }
        public bool CanSeek => _file.CanSeek;
        public long Length => _file.Length;

        public long Position
        {
            get => _file.Position;
            set => _file.Position = value;
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            int samples = count / 4;
            if (_samples.Length < samples)
            {
                _samples = new float[samples];
            }
            int read = _file.ReadSamples(_samples, 0, samples);
            Buffer.BlockCopy(_samples, 0, buffer, offset, read * 4);
            return read * 4;
        }

        public void Dispose()
        {
            _file.Dispose();
        }
    }
}
