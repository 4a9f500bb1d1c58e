using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CSCore.Codecs.WAV;
using CSCore.SoundIn;

namespace IxdaLia.VoiceCloudV5
{
    public class ResultArrivedEventArgs : EventArgs
    {
        public ResultArrivedEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public class RecognizeCompletedEventArgs : EventArgs
    {
    }

    /// <summary>Level of one recorded sample, from -1 to 1.</summary>
    public class SampleDataArgs : EventArgs
    {
        public SampleDataArgs(float left)
        {
            Left = left;
        }

        public float Left { get; }
    }

    /// <summary>
    /// Speech recognition of the microphone: records to a WAV file, reports the level of every
    /// sample, and hands the audio to the recognition service, whose text it reports. Recognition
    /// runs from RecognizeAsync until CancelAsync, then the file is closed and RecognizeCompleted
    /// is raised.
    /// </summary>
    public class LocalAudioIsrEngine
    {
        private readonly string _appId;
        private readonly string _mode;
        private WasapiCapture _capture;
        private WaveWriter _writer;
        private SpeechRecognitionService _service;

        /// <param name="appId">The application's id at the recognition service.</param>
        /// <param name="mode">The service's mode or parameters.</param>
        public LocalAudioIsrEngine(string appId, string mode)
        {
            _appId = appId;
            _mode = mode;
        }

        public bool Recognizing { get; private set; }

        public event EventHandler<ResultArrivedEventArgs> ResultArrived;
        public event EventHandler<RecognizeCompletedEventArgs> RecognizeCompleted;
        public event EventHandler<SampleDataArgs> OnSampleDataArrived;

        /// <summary>Starts recording to the file (".wav" is added when missing) and recognizing.</summary>
        public void RecognizeAsync(string audioFilePath)
        {
            if (Recognizing)
            {
                return;
            }
            if (!string.Equals(Path.GetExtension(audioFilePath), ".wav", StringComparison.OrdinalIgnoreCase))
            {
                audioFilePath += ".wav";
            }
            _service = new SpeechRecognitionService(_appId, _mode);
            _capture = new WasapiCapture();
            _capture.Initialize();
            _writer = new WaveWriter(audioFilePath, _capture.WaveFormat);
            _capture.DataAvailable += Capture_DataAvailable;
            Recognizing = true;
            _capture.Start();
        }

        /// <summary>Stops recording; the rest of the text and the file follow on a worker, the completion on the caller's context.</summary>
        public void CancelAsync()
        {
            if (!Recognizing)
            {
                return;
            }
            Recognizing = false;
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            Task.Run(() =>
            {
                _capture.Stop();
                _capture.Dispose();
                _writer.Dispose();
                RaiseText(_service.End());
                context.Post(state => RecognizeCompleted?.Invoke(this, new RecognizeCompletedEventArgs()), null);
            });
        }

        private void Capture_DataAvailable(object sender, DataAvailableEventArgs e)
        {
            _writer.Write(e.Data, e.Offset, e.ByteCount);
            // 16-bit little-endian frames; the first channel's sample is the level.
            int frame = e.Format.BlockAlign;
            for (int i = e.Offset; i + 1 < e.Offset + e.ByteCount; i += frame)
            {
                OnSampleDataArrived?.Invoke(this, new SampleDataArgs((short)(e.Data[i] | (e.Data[i + 1] << 8)) / 32768f));
            }
            RaiseText(_service.Write(e.Data, e.Offset, e.ByteCount));
        }

        private void RaiseText(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                ResultArrived?.Invoke(this, new ResultArrivedEventArgs(text));
            }
        }
    }
}
