/*
 * Reads a whole CSCore wave source as interleaved float samples on a background task and reduces
 * each channel to a normalised envelope. ComputePeaks wraps the source, converts it to a sample
 * source and sizes blocks from its length. It then routes each sample to its channel's
 * ChannelPeakCollector, which averages positive and negative samples per block through
 * SampleStatistics. Flush must run before GetNormalizedPeaks so the last partial block is
 * included. The result is indexed by channel, and each array holds the positive averages followed
 * by the negative averages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CSCore;

namespace WaveformAnalysis
{
    internal class PeakAnalyzer
    {
        /// <summary>
        /// Overwritten at the end of every ComputePeaks run with the number of per-channel samples
        /// read (frames times channels); concurrent runs replace each other's value.
        /// </summary>
        public static long sampleCount;

        #region Summary

        /// <summary>
        ///     Asynchronously computes the peaks of the given <see cref="IWaveSource" />.
        /// </summary>
        /// <param name="waveSource">The <see cref="IWaveSource" /> to use.</param>
        /// <param name="numberOfPoints">The number of points in the waveform.</param>
        /// <returns>The normalized peak values of each channel.</returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static async Task<float[][]> ComputePeaksAsync(IWaveSource waveSource, int numberOfPoints)
        {
            // Because the method is async, this exception reaches the caller through the returned
            // task, not at the call site.
            if (waveSource == null)
            {
                throw new ArgumentNullException("waveSource");
            }

            return await Task.Run(() => ComputePeaks(waveSource, numberOfPoints));
        }

        #endregion

        /// <summary>
        /// Forwards reads, format, position and length to the caller's source. Its Dispose is
        /// empty, so disposing the sample-source chain built on it leaves that source open.
        /// </summary>
        private class WaveSourceWrapper : IWaveAggregator
        {
            private readonly IWaveSource _source;

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            public WaveSourceWrapper(IWaveSource source)
            {
                _source = source;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            public int Read(byte[] buffer, int offset, int count)
            {
                return _source.Read(buffer, offset, count);
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose()
            {
            }

            public bool CanSeek
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                get => _source.CanSeek;
            }

            public WaveFormat WaveFormat
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                get => _source.WaveFormat;
            }

            public long Position
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                get => _source.Position;
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                set => _source.Position = value;
            }

            public long Length
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                get => _source.Length;
            }

            public IWaveSource BaseSource
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                get => _source;
            }
        }

        /// <summary>
        /// Collects one channel's samples in blocks of _numberOfSamplesPerPoint and appends one
        /// positive and one negative average per block. If the block size is 0, every single sample
        /// closes a block.
        /// </summary>
        private class ChannelPeakCollector
        {
            private readonly int _numberOfSamplesPerPoint;
            private readonly List<float> _negativeValues = new List<float>();
            private readonly List<float> _positiveValues = new List<float>();
            private readonly SampleStatistics _pointProcessor = new SampleStatistics();

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            public ChannelPeakCollector(int numberOfSamplesPerPoint)
            {
                _numberOfSamplesPerPoint = numberOfSamplesPerPoint;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            public void AddSample(float value)
            {
                _pointProcessor.Add(value);
                if (_pointProcessor.GetSampleCount() >= _numberOfSamplesPerPoint)
                {
                    _positiveValues.Add(_pointProcessor.GetPositiveAverage());
                    _negativeValues.Add(_pointProcessor.GetNegativeAverage());
                    _pointProcessor.Reset();
                }
            }

            /// <summary>
            /// Closes the partial last block, appending 0 and 0 when it is empty. For example, 1000
            /// samples in blocks of 3 give 333 full blocks plus one partial, so 334 values per
            /// list.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            public void Flush()
            {
                _negativeValues.Add(_pointProcessor.GetNegativeAverage());
                _positiveValues.Add(_pointProcessor.GetPositiveAverage());
                _pointProcessor.Reset();
            }

            /// <summary>
            /// Appends the negative list onto the positive list, so a second call would repeat
            /// values. Scaling by 1 / (2 * mean absolute value) makes the mean magnitude 0.5: [0.2,
            /// -0.2] becomes [0.5, -0.5]. Results are clamped to ±1.5. All-zero input gives an
            /// infinite factor, which is replaced by 0. Flush guarantees at least two values, so
            /// Average never sees an empty list.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            public float[] GetNormalizedPeaks()
            {
                _positiveValues.AddRange(_negativeValues);
                float[] retVal = _positiveValues.ToArray();
                float average = 1f / retVal.Average(x =>
                {
                    return Math.Abs(x);
                });
                average /= 2;
                if (float.IsInfinity(average))
                {
                    average = 0;
                }
                for (int i = 0; i < retVal.Length; i++)
                {
                    retVal[i] *= average;
                    retVal[i] = Math.Min(1.5f, Math.Max(-1.5f, retVal[i]));
                }

                return retVal;
            }

            /// <summary>
            /// Per-block accumulator. Zeros raise the sample count but enter neither list, so each
            /// average covers only the non-zero samples of that sign. For example, [0.4, 0, -0.2,
            /// 0.2] gives a count of 4, a positive average of 0.3 and a negative average of -0.2.
            /// </summary>
            private class SampleStatistics
            {
                private readonly List<float> _negativeValues = new List<float>();
                private readonly List<float> _positiveValues = new List<float>();
                private float _minValue;
                private float _maxValue;
                private int _sampleCount;

                #region minimum & maximum

                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                public float GetMinValue()
                {
                    return _minValue;
                }

                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                public float GetMaxValue()
                {
                    return _maxValue;
                }

                #endregion

                #region averages

                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                public float GetNegativeAverage()
                {
                    if (!_negativeValues.Any())
                    {
                        return 0;
                    }

                    return _negativeValues.Average();
                }

                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                public float GetPositiveAverage()
                {
                    if (!_positiveValues.Any())
                    {
                        return 0;
                    }

                    return _positiveValues.Average();
                }

                #endregion

                #region counter

                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                public int GetSampleCount()
                {
                    return _sampleCount;
                }

                #endregion

                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                public void Add(float value)
                {
                    _minValue = Math.Min(GetMinValue(), value);
                    _maxValue = Math.Max(GetMaxValue(), value);
                    if (value < 0)
                    {
                        _negativeValues.Add(value);
                    }
                    else if (value > 0)
                    {
                        _positiveValues.Add(value);
                    }

                    int i = GetSampleCount();
                    _sampleCount = i + 1;
                }

                /// <summary>
                /// Clears counts, extremes and both lists so the instance can be reused for the
                /// next block.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                public void Reset()
                {
                    _sampleCount = 0;
                    _minValue = 0;
                    _maxValue = 0;
                    _negativeValues.Clear();
                    _positiveValues.Clear();
                }
            }
        }

        #region Summary

        /// <summary>
        ///     Computes the peaks of the given <see cref="IWaveSource" />.
        /// </summary>
        /// <param name="waveSource">The <see cref="IWaveSource" /> to use.</param>
        /// <param name="numberOfPoints">The number of points in the waveform.</param>
        /// <returns>The normalized peak values of each channel.</returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private static float[][] ComputePeaks(IWaveSource waveSource, int numberOfPoints)
        {
            // ToSampleSource presents the wave data as float samples, so the reads below return
            // interleaved floats whatever the original encoding.
            ISampleSource source = new WaveSourceWrapper(waveSource).ToSampleSource();
            int channels = source.WaveFormat.Channels;
            // A request for 0 points falls back to 300.
            numberOfPoints = numberOfPoints == 0 ? 300 : numberOfPoints;
            // The length is divided by channels to get per-channel samples. For example, 600000
            // samples, 2 channels and 300 points give 1000 samples per point; a source shorter
            // than the point count gives 0.
            int samplesPerPoint = (int)(source.Length / channels / numberOfPoints);
            ChannelPeakCollector[] waveformProcessors = new ChannelPeakCollector[channels];
            for (int i = 0; i < channels; i++)
            {
                waveformProcessors[i] = new ChannelPeakCollector(samplesPerPoint);
            }

            // The length is BlockAlign * 5, a multiple of the channel count, so buffer[i + chan]
            // stays inside the buffer when reads return whole frames.
            float[] buffer = new float[source.WaveFormat.BlockAlign * 5]; //arbitary size
            int totalSamples = 0;
            while (true)
            {
                int count = buffer.Length;
                int read = source.Read(buffer, 0, count);
                int i = 0;
                while (i < read)
                {
                    for (int chan = 0; chan < channels; chan++)
                    {
                        waveformProcessors[chan].AddSample(buffer[i + chan]);
                        totalSamples++;
                    }

                    i += channels;
                }

                // The zero-length read that ends the stream is checked after the empty inner loop,
                // so all earlier data has been consumed.
                if (read == 0)
                {
                    break;
                }
            }

            foreach (ChannelPeakCollector processor in waveformProcessors)
            {
                processor.Flush();
            }

            PeakAnalyzer.sampleCount = totalSamples;
            // Element c of the result belongs to channel c, in the source's interleaving order.
            return waveformProcessors.Select(x =>
            {
                return x.GetNormalizedPeaks();
            }).ToArray();
        }

        #endregion
    }
}
