// Stand-in for the CSCore audio library, which NuGet does not serve here. Holds only the members
// the project calls: sources of bytes (IWaveSource) and of float samples (ISampleSource), the
// conversions between them, and their lengths and positions as time. Decoding hands on to NAudio
// (WAV) and NLayer (MP3); the sound devices (SoundOut, SoundIn, CoreAudioAPI) are plain stand-ins.
using System;

namespace CSCore
{
    /// <summary>A seekable audio source; Length and Position count its own units (bytes or samples).</summary>
    public interface IAudioSource : IDisposable
    {
        bool CanSeek { get; }
        WaveFormat WaveFormat { get; }
        long Position { get; set; }
        long Length { get; }
    }

    /// <summary>A source of raw bytes in its WaveFormat.</summary>
    public interface IWaveSource : IAudioSource
    {
        int Read(byte[] buffer, int offset, int count);
    }

    /// <summary>A source of interleaved 32-bit float samples; Length and Position count samples.</summary>
    public interface ISampleSource : IAudioSource
    {
        int Read(float[] buffer, int offset, int count);
    }

    /// <summary>A wave source that passes on another one.</summary>
    public interface IWaveAggregator : IWaveSource
    {
        IWaveSource BaseSource { get; }
    }

    public enum AudioEncoding
    {
        Pcm = 1,
        IeeeFloat = 3
    }

    public class WaveFormat
    {
        public WaveFormat(int sampleRate, int bits, int channels, AudioEncoding encoding = AudioEncoding.Pcm)
        {
            SampleRate = sampleRate;
            BitsPerSample = bits;
            Channels = channels;
            WaveFormatTag = encoding;
        }

        public int SampleRate { get; }
        public int BitsPerSample { get; }
        public int Channels { get; }
        public AudioEncoding WaveFormatTag { get; }
        public int BlockAlign => Channels * BitsPerSample / 8;
        public int BytesPerSecond => SampleRate * BlockAlign;
    }
}
