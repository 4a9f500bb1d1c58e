using System;
using System.IO;
using System.Threading;
using CSCore;
using CSCore.Codecs;
using CSCore.Codecs.WAV;
using IxdaLia.IdeaPills.UI.View.VoiceView;
using IxdaLia.VoiceCloudV5;
using Xunit;

namespace IxdaLia.Tests.IdeaPillsUI
{
    public class VoiceNoteTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "IxdaLiaTests-" + Guid.NewGuid().ToString("N"));

        public VoiceNoteTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private string WriteVoice(params short[] samples)
        {
            string path = Path.Combine(_dir, Guid.NewGuid().ToString("N") + ".wav");
            using (var writer = new WaveWriter(path, new WaveFormat(16000, 16, 1)))
            {
                var bytes = new byte[samples.Length * 2];
                Buffer.BlockCopy(samples, 0, bytes, 0, bytes.Length);
                writer.Write(bytes, 0, bytes.Length);
            }
            return path;
        }

        [Fact]
        public void WaveformOfAVoiceNoteIsItsNormalizedSpanAverages()
        {
            using (var voice = CodecFactory.Instance.GetCodec(WriteVoice(16384, -16384, 8192, -8192)))
            {
                float[][] peaks = voice.ChannelSampleData(2).Result;

                // Two samples per point: positive averages (0.5, 0.25) then negative ones, and the
                // flush adds an empty point to each; all are scaled by 1 / (2 * mean |x|) = 2.
                Assert.Single(peaks);
                Assert.Equal(new[] { 1f, 0.5f, 0f, -1f, -0.5f, 0f }, peaks[0]);
                Assert.Equal(4, AudioExtensions.RATE);
            }
        }

        [Fact]
        public void WaveformPeaksAreClampedAndZeroSamplesIgnored()
        {
            using (var voice = CodecFactory.Instance.GetCodec(WriteVoice(16384, 0, 328, 328)))
            {
                float[] peaks = voice.ChannelSampleData(4).Result[0];

                // The lone loud sample is scaled far past the limit; the zero sample leaves its
                // point at 0 rather than pulling an average down.
                Assert.Equal(1.5f, peaks[0]);
                Assert.Equal(0f, peaks[1]);
                Assert.InRange(peaks[2], 0.05f, 0.15f);
            }
        }

        [Fact]
        public void WaveformOfASilentVoiceNoteIsFlat()
        {
            using (var voice = CodecFactory.Instance.GetCodec(WriteVoice(0, 0, 0, 0)))
            {
                // No sample to scale by: every point stays 0, none becomes NaN.
                Assert.All(voice.ChannelSampleData(2).Result[0], p => Assert.Equal(0f, p));
            }
        }

        [Fact]
        public void RecognitionRecordsTheVoiceToAWaveFile()
        {
            string path = Path.Combine(_dir, "new_idea_pill_voice");
            var engine = new LocalAudioIsrEngine("app", "Local");
            int samples = 0;
            var completed = new ManualResetEventSlim();
            engine.OnSampleDataArrived += (s, e) => Interlocked.Increment(ref samples);
            engine.RecognizeCompleted += (s, e) => completed.Set();

            engine.RecognizeAsync(path);
            Assert.True(engine.Recognizing);
            Thread.Sleep(350);
            engine.CancelAsync();

            Assert.False(engine.Recognizing);
            Assert.True(completed.Wait(5000));
            Assert.True(samples > 0);
            // ".wav" is added to a path without it, and the file holds what was reported.
            using (var voice = CodecFactory.Instance.GetCodec(path + ".wav"))
            {
                Assert.Equal(samples * 2, voice.Length);
            }
        }
    }
}
