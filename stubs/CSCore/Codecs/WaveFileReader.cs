// Stand-in for CSCore's WAV codec (see IWaveSource.cs): reading hands on to NAudio's WAV reader,
// writing to NAudio's WAV writer.
using System;
using System.IO;

namespace CSCore.Codecs.WAV
{
    public class WaveFileReader : IWaveSource
    {
        private readonly NAudio.Wave.WaveFileReader _reader;

        public WaveFileReader(string fileName)
        {
            _reader = new NAudio.Wave.WaveFileReader(fileName);
            var f = _reader.WaveFormat;
            WaveFormat = new WaveFormat(f.SampleRate, f.BitsPerSample, f.Channels,
                f.Encoding == NAudio.Wave.WaveFormatEncoding.IeeeFloat ? AudioEncoding.IeeeFloat : AudioEncoding.Pcm);
        }

        public WaveFormat WaveFormat { get; }
        public bool CanSeek => true;
        public long Length => _reader.Length;

        public long Position
        {
            get => _reader.Position;
            set => _reader.Position = value;
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return _reader.Read(buffer, offset, count);
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }

    public class WaveWriter : IDisposable
    {
        private readonly NAudio.Wave.WaveFileWriter _writer;

        public WaveWriter(string fileName, WaveFormat waveFormat)
        {
            // The encoding is dropped, so float data gets a PCM header, unlike CSCore's
            // WaveWriter.
            _writer = new NAudio.Wave.WaveFileWriter(fileName,
                new NAudio.Wave.WaveFormat(waveFormat.SampleRate, waveFormat.BitsPerSample, waveFormat.Channels));
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            _writer.Write(buffer, offset, count);
        }

        public void Dispose()
        {
            _writer.Dispose();
        }
    }
}
