/*
 * Wraps one sound output device and one decoded wave source so callers can load a track by
 * assigning Source, then control it with Play, Pause, Stop, Volume and Position. Setting Source
 * stops output and picks a decoder by file extension: ApeFileReader for the Monkey's Audio
 * extension, CSCore's CodecFactory otherwise. It then records the duration, hands the new source
 * to the output, disposes the old one and raises MediaOpenedEvent. Every playback call goes
 * through the single SoundOut created in the constructor, whose Stopped event drives
 * PlayCompletedEvent.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using CSCore;
using CSCore.Codecs;
using CSCore.SoundOut;
using IxdaLia.Infrastructure;
using IxdaLia.Modules.Audio.AudioPlayer.Ape;

namespace IxdaLia.Modules.Audio.AudioPlayer
{
    internal class AudioPlayer : IDisposable
    {
        #region Fields

        private bool _repeat;
        private TimeSpan _duration;
        private ISoundOut _soundOut;
        private IWaveSource _waveSource;
        private Uri _source;
        private float _volume;

        #endregion

        #region Events

        public event EventHandler MediaOpenedEvent;
        public event EventHandler<PlaybackStoppedEventArgs> PlayCompletedEvent;

        #endregion

        #region Properties

        public bool Repeat
        {
            get { return _repeat; }
            set { _repeat = value; }
        }

        /// <summary>
        /// Mp3节目时间长度
        /// </summary>
        public TimeSpan Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        private ISoundOut SoundOut
        {
            get { return _soundOut; }
            set { _soundOut = value; }
        }

        private IWaveSource WaveSource
        {
            get { return _waveSource; }
            set { _waveSource = value; }
        }

        public Uri Source
        {
            get { return _source; }
            set
            {
                // Stops output before the swap so the device no longer pulls data from the source
                // that is about to be replaced and disposed.
                SoundOut.Stop();
                _source = value;
                if (_source != null)
                {
                    // Keeps the old source so it can be disposed only after SoundOut has been
                    // reinitialized with the new one.
                    var previous = WaveSource;

                    if (FilePathHelper.GetExtension(value.LocalPath) ==
                        AudioFileExternsionCollection.MonkeyAudioFileExtension)
                    {
                        WaveSource = new ApeFileReader(value.LocalPath);
                        Duration = ((ApeFileReader) WaveSource).Duration;
                    }
                    else
                    {
                        // The previous source is disposed below, once the new one has opened.
                        WaveSource = CodecFactory.Instance.GetCodec(value.LocalPath);

                        // GetLength turns the source's byte length into a TimeSpan using its wave
                        // format.
                        Duration = WaveSource.GetLength();
                    }

                    //load the track
                    SoundOut.Initialize(WaveSource);
                    // Disposed only after Initialize, once the output has been given the new
                    // source.
                    if (previous != null)
                        previous.Dispose();

                    // Raised with null event args, so handlers must not read them.
                    MediaOpenedEvent?.Invoke(this, null);
                }
            }
        }

        /// <summary>
        /// 获取或设置播放器的音量
        /// </summary>
        public float Volume
        {
            get { return _volume; }
            set
            {
                // Clamps to the range 0 to 1, so 1.5 becomes 1 and -0.2 becomes 0; the stored
                // value is kept even before any device exists.
                _volume = Math.Min(1f, Math.Max(value, 0f));
                if (SoundOut != null)
                    SoundOut.Volume = _volume;
            }
        }

        /// <summary>
        /// 节目播放的进度
        /// </summary>
        public TimeSpan Position
        {
            // Reports zero while no track is loaded.
            get { return (WaveSource != null ? WaveSource.GetPosition() : TimeSpan.Zero); }
            set
            {
                // Stays zero and nothing is seeked when no source is loaded.
                var result = TimeSpan.Zero;
                if (WaveSource != null)
                {
                    if (value < TimeSpan.Zero)
                    {
                        result = TimeSpan.Zero;
                    }
                    else if (value > WaveSource.GetLength())
                    {
                        result = WaveSource.GetLength();
                    }
                    else
                    {
                        result = value;
                    }

                    try
                    {
                        var len = WaveSource.GetLength();
                        // A target at or past the end is pulled back 10 ms: with a 3:00 track, a
                        // request for 3:05 is clamped to 3:00, then set to 2:59.990.
                        if (result >= len)
                        {
                            result = len.Add(new TimeSpan(0, 0, 0, 0, -10));
                        }

                        // Any exception from GetLength or SetPosition is swallowed, leaving the
                        // position where it was.
                        WaveSource.SetPosition(result);
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch
                    {
                    }
                }

            }
        }

        #endregion

        public AudioPlayer()
        {
            // With Repeat true by default, PlayCompletedEvent stays silent until a caller sets
            // Repeat to false.
            Repeat = true;
            // Uses WASAPI where the platform supports it and falls back to DirectSound otherwise.
            if (WasapiOut.IsSupportedOnCurrentPlatform)
                SoundOut = new WasapiOut();
            else
                SoundOut = new DirectSoundOut();

            //register Stop event
            SoundOut.Stopped += SoundOut_Stopped;
        }

        #region Methods

        public void Play()
        {
            if (SoundOut != null)
                SoundOut.Play();
        }

        public void Pause()
        {
            if (SoundOut != null)
                SoundOut.Pause();
        }

        public void Stop()
        {
            if (SoundOut != null && WaveSource != null)
            {
                // Pauses and rewinds instead of stopping, so the output stays initialized with the
                // same source and Play restarts from the beginning.
                SoundOut.Pause();
                WaveSource.SetPosition(TimeSpan.Zero);
            }
        }


        public void Dispose()
        {
            // Disposes the output first, then the source it reads from.
            SoundOut.Dispose();
            if (WaveSource != null)
                WaveSource.Dispose();
        }

        private void SoundOut_Stopped(object sender, PlaybackStoppedEventArgs e)
        {
            // Fires only when the device has really reached Stopped and Repeat is off.
            if (SoundOut.PlaybackState == PlaybackState.Stopped && !Repeat)
            {
                PlayCompletedEvent?.Invoke(this, null);
            }
        }

        #endregion
    }
}
