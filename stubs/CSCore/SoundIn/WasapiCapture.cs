// Stand-in for CSCore's sound capture (see IWaveSource.cs). There is no microphone here: the
// capture delivers silence, block by block at recording pace, from Start until Stop.
using System;
using System.Threading;

namespace CSCore.SoundIn
{
    public class DataAvailableEventArgs : EventArgs
    {
        public DataAvailableEventArgs(byte[] data, int offset, int byteCount, WaveFormat format)
        {
            Data = data;
            Offset = offset;
            ByteCount = byteCount;
            Format = format;
        }

        public byte[] Data { get; }
        public int Offset { get; }
        public int ByteCount { get; }
        public WaveFormat Format { get; }
    }

    public class WasapiCapture : IDisposable
    {
        private volatile bool _recording;
        private Thread _thread;

        /// <summary>16 kHz, 16-bit mono, the format speech recognition takes.</summary>
        public WaveFormat WaveFormat { get; } = new WaveFormat(16000, 16, 1);

        public event EventHandler<DataAvailableEventArgs> DataAvailable;

        /// <summary>
        /// Does nothing here; CSCore's Initialize opens the capture device.
        /// </summary>
        public void Initialize()
        {
        }

        public void Start()
        {
            if (_recording)
            {
                return;
            }
            _recording = true;
            _thread = new Thread(() =>
            {
                var block = new byte[WaveFormat.BytesPerSecond / 10];
                while (_recording)
                {
                    Thread.Sleep(100);
                    DataAvailable?.Invoke(this, new DataAvailableEventArgs(block, 0, block.Length, WaveFormat));
                }
            }) { IsBackground = true };
            _thread.Start();
        }

        public void Stop()
        {
            _recording = false;
            if (_thread != null && _thread != Thread.CurrentThread)
            {
                _thread.Join();
            }
            _thread = null;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
