// Stand-in for CSCore's notification stream (see IWaveSource.cs): passes samples on and raises
// BlockRead each time Interval milliseconds of them have been read.
using System;

namespace CSCore.Streams
{
    /// <summary>
    /// Carries no samples here; CSCore's BlockReadEventArgs hold the block's data and length.
    /// </summary>
    public class BlockReadEventArgs<T> : EventArgs
    {
    }

    public class NotificationSource : ISampleSource
    {
        private readonly ISampleSource _source;
        private int _blockSize;
        private int _blockCount;

        public NotificationSource(ISampleSource source)
        {
            _source = source;
        }

        /// <summary>Milliseconds of samples per BlockRead.</summary>
        public int Interval { get; set; }

        public event EventHandler<BlockReadEventArgs<float>> BlockRead;

        public WaveFormat WaveFormat => _source.WaveFormat;
        public bool CanSeek => _source.CanSeek;
        public long Length => _source.Length;

        public long Position
        {
            get => _source.Position;
            set => _source.Position = value;
        }

        public int Read(float[] buffer, int offset, int count)
        {
            int read = _source.Read(buffer, offset, count);
            int blockSize = Math.Max(WaveFormat.Channels, WaveFormat.SampleRate * WaveFormat.Channels / 1000 * Interval);
            if (_blockSize != blockSize)
            {
                _blockSize = blockSize;
                _blockCount = 0;
            }
            for (int i = 0; i < read; i++)
            {
                if (++_blockCount == blockSize)
                {
                    BlockRead?.Invoke(this, new BlockReadEventArgs<float>());
                    _blockCount = 0;
                }
            }
            return read;
        }

        public void Dispose()
        {
            _source.Dispose();
        }
    }
}
