// Stand-in for CSCore's sound output (see IWaveSource.cs). There is no sound device here: an
// output pulls its source at playback pace and drops the bytes, so positions, notifications and
// the end of playback happen as they would with a device.
using System;
using System.Threading;

namespace CSCore.SoundOut
{
    public enum PlaybackState
    {
        Stopped,
        Playing,
        Paused
    }

    public class PlaybackStoppedEventArgs : EventArgs
    {
    }

    public interface ISoundOut : IDisposable
    {
        float Volume { get; set; }
        PlaybackState PlaybackState { get; }
        event EventHandler<PlaybackStoppedEventArgs> Stopped;
        void Initialize(IWaveSource source);
        void Play();
        void Pause();
        void Stop();
    }

    /// <summary>The output without a device that WasapiOut and DirectSoundOut stand for.</summary>
    public abstract class StandInSoundOut : ISoundOut
    {
        private readonly object _lock = new object();
        private IWaveSource _source;
        private Thread _thread;

        /// <summary>
        /// Only stored: with no device here, playback volume never changes.
        /// </summary>
        public float Volume { get; set; } = 1f;
        public PlaybackState PlaybackState { get; private set; }
        public event EventHandler<PlaybackStoppedEventArgs> Stopped;

        public void Initialize(IWaveSource source)
        {
            Stop();
            _source = source;
        }

        public void Play()
        {
            lock (_lock)
            {
                if (_source == null || PlaybackState == PlaybackState.Playing)
                {
                    return;
                }
                PlaybackState = PlaybackState.Playing;
                if (_thread == null)
                {
                    _thread = new Thread(Pump) { IsBackground = true };
                    _thread.Start();
                }
                Monitor.PulseAll(_lock);
            }
        }

        public void Pause()
        {
            lock (_lock)
            {
                if (PlaybackState == PlaybackState.Playing)
                {
                    PlaybackState = PlaybackState.Paused;
                }
            }
        }

        public void Stop()
        {
            Thread thread;
            lock (_lock)
            {
                thread = _thread;
                if (thread == null)
                {
                    return;
                }
                PlaybackState = PlaybackState.Stopped;
                Monitor.PulseAll(_lock);
            }
            if (thread != Thread.CurrentThread)
            {
                thread.Join();
            }
        }

        private void Pump()
        {
            var format = _source.WaveFormat;
            int block = Math.Max(format.BlockAlign, format.BytesPerSecond / 10 / format.BlockAlign * format.BlockAlign);
            var buffer = new byte[block];
            while (true)
            {
                lock (_lock)
                {
                    while (PlaybackState == PlaybackState.Paused)
                    {
                        Monitor.Wait(_lock);
                    }
                    if (PlaybackState == PlaybackState.Stopped)
                    {
                        break;
                    }
                }
                int read = _source.Read(buffer, 0, buffer.Length);
                if (read <= 0)
                {
                    break;
                }
                Thread.Sleep(TimeSpan.FromSeconds((double)read / format.BytesPerSecond));
            }
            lock (_lock)
            {
                PlaybackState = PlaybackState.Stopped;
                _thread = null;
            }
            Stopped?.Invoke(this, new PlaybackStoppedEventArgs());
        }

        public void Dispose()
        {
            Stop();
        }
    }

    public class WasapiOut : StandInSoundOut
    {
        /// <summary>WASAPI needs Windows Vista or later.</summary>
        public static bool IsSupportedOnCurrentPlatform =>
            Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6;
    }

    public class DirectSoundOut : StandInSoundOut
    {
    }
}
