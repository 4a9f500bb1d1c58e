// Stand-in for CSCore's extension methods (see IWaveSource.cs): conversions between byte and
// sample sources, and lengths and positions as time.
using System;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace CSCore
{
    public static class Extensions
    {
        public static ISampleSource ToSampleSource(this IWaveSource waveSource)
        {
            return new WaveToSampleSource(waveSource);
        }

        /// <summary>32-bit float bytes of the samples.</summary>
        public static IWaveSource ToWaveSource(this ISampleSource sampleSource)
        {
            return new SampleToWaveSource(sampleSource);
        }

        public static TimeSpan GetLength(this IAudioSource source)
        {
            return ToTime(source, source.Length);
        }

        public static TimeSpan GetPosition(this IAudioSource source)
        {
            return ToTime(source, source.Position);
        }

        public static void SetPosition(this IAudioSource source, TimeSpan position)
        {
            long bytes = (long)(position.TotalSeconds * source.WaveFormat.BytesPerSecond);
            bytes -= bytes % source.WaveFormat.BlockAlign;
            source.Position = source is ISampleSource ? bytes / (source.WaveFormat.BitsPerSample / 8) : bytes;
        }

        private static TimeSpan ToTime(IAudioSource source, long units)
        {
            long bytes = source is ISampleSource ? units * (source.WaveFormat.BitsPerSample / 8) : units;
            return TimeSpan.FromSeconds((double)bytes / source.WaveFormat.BytesPerSecond);
        }

        private class WaveToSampleSource : ISampleSource, IWaveProvider
        {
            private readonly IWaveSource _source;
            private readonly ISampleProvider _samples;
            private readonly int _bytesPerSample;

            public WaveToSampleSource(IWaveSource source)
            {
                _source = source;
                _bytesPerSample = source.WaveFormat.BitsPerSample / 8;
                _samples = ((IWaveProvider)this).ToSampleProvider();
                WaveFormat = new WaveFormat(source.WaveFormat.SampleRate, 32, source.WaveFormat.Channels, AudioEncoding.IeeeFloat);
            }

            NAudio.Wave.WaveFormat IWaveProvider.WaveFormat =>
                _source.WaveFormat.WaveFormatTag == AudioEncoding.IeeeFloat
                    ? NAudio.Wave.WaveFormat.CreateIeeeFloatWaveFormat(_source.WaveFormat.SampleRate, _source.WaveFormat.Channels)
                    : new NAudio.Wave.WaveFormat(_source.WaveFormat.SampleRate, _source.WaveFormat.BitsPerSample, _source.WaveFormat.Channels);

            public WaveFormat WaveFormat { get; }
            public bool CanSeek => _source.CanSeek;
            public long Length => _source.Length / _bytesPerSample;

            public long Position
            {
                get => _source.Position / _bytesPerSample;
                set => _source.Position = value * _bytesPerSample;
            }

            public int Read(float[] buffer, int offset, int count)
            {
                return _samples.Read(buffer, offset, count);
            }

            int IWaveProvider.Read(byte[] buffer, int offset, int count)
            {
                return _source.Read(buffer, offset, count);
            }

            public void Dispose()
            {
                _source.Dispose();
            }
        }

        private class SampleToWaveSource : IWaveSource
        {
            private readonly ISampleSource _source;
            private float[] _buffer = new float[0];

            public SampleToWaveSource(ISampleSource source)
            {
                _source = source;
            }

            public WaveFormat WaveFormat => _source.WaveFormat;
            public bool CanSeek => _source.CanSeek;
            public long Length => _source.Length * 4;

            public long Position
            {
                get => _source.Position * 4;
                set => _source.Position = value / 4;
            }

            public int Read(byte[] buffer, int offset, int count)
            {
                int samples = count / 4;
                if (_buffer.Length < samples)
                {
                    _buffer = new float[samples];
                }
                int read = _source.Read(_buffer, 0, samples);
                Buffer.BlockCopy(_buffer, 0, buffer, offset, read * 4);
                return read * 4;
            }

            public void Dispose()
            {
                _source.Dispose();
            }
        }
    }
}
