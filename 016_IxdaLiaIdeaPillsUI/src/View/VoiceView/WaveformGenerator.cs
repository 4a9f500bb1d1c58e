/*
 * Turns 16-bit little-endian PCM chunks into a stream of one-byte amplitudes, one per
 * intervalSample input samples. Each point is the peak absolute sample of its interval, scaled to
 * 0–255 against the largest peak seen so far and optionally smoothed by _beautify. The point is
 * then written twice into a caller-owned ring buffer, and to the output stream when one is set.
 * Counters persist across generate calls, so chunks must arrive in playback order, and setChannel
 * must come before the first chunk.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using CSCore;
using CSCore.DSP;
using CSCore.SoundOut;
using CSCore.Streams;

namespace IxdaLia.IdeaPills.UI.View.VoiceView
{
    public class WaveformGenerator
    {
        /// <summary>
        /// Number of points emitted so far; it also sets where the next point lands in
        /// waveformBuffer.
        /// </summary>
        private int total;
        /// <summary>
        /// Samples consumed across all generate calls, compared with (total + 1) * intervalSample
        /// to find interval boundaries.
        /// </summary>
        private int pcmcounter;
        /// <summary>
        /// Normalisation ceiling; it starts at 32768 and only grows when a louder peak appears.
        /// </summary>
        private int maxValue;
        /// <summary>
        /// Peak absolute sample in the current interval; at a boundary it is overwritten with the
        /// scaled 0–255 value.
        /// </summary>
        private int currMax;
        /// <summary>
        /// Previous emitted value, which _beautify uses to limit how fast the level may fall.
        /// </summary>
        private int maxValueCounter;
        private int intervalSample;
        private byte[] waveformBuffer;
        private bool beautify;
        /// <summary>
        /// Only 2 selects stereo reading; any other value is handled as mono.
        /// </summary>
        private short channel;
        private FileStream outputStream;
        private byte[] writeBuf;

        /**
        构造函数
	    @intervalMs：音波线的间隔时间
	    @sampleRate：音频解码PCM播放速率
        */
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public WaveformGenerator(int intervalMs, int sampleRate, byte[] buf)
        {
            this.beautify = true;
            this.total = 0;
            // For example, 50 ms at 16000 Hz gives 800 samples per point. The integer result must
            // be non-zero because generate divides by it.
            this.intervalSample = intervalMs * sampleRate / 1000;
            if (this.intervalSample == 0)
            {
                throw new Exception("getAngle value error");
            }
            this.pcmcounter = 0;
            this.currMax = 0;
            // 32768 is the largest magnitude a 16-bit sample can have, so until a louder peak
            // appears scaled values stay within 0–255.
            this.maxValue = 32768;
            this.maxValueCounter = 0;
            waveformBuffer = buf;
            this.channel = 1; //mono
            this.writeBuf = new byte[1024 * 2]; //最大支持空间
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void setBeautify(bool b)
        {
            this.beautify = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void open(string path)
        {
        }

        /// <summary>
        /// Errors while closing are swallowed; the stream reference is cleared either way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void close()
        {
            try
            {
                if (outputStream != null)
                    outputStream.Close();
                this.outputStream = null;
            }
            catch (Exception)
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public int getTotalPoint()
        {
            // Each point takes two bytes in waveformBuffer, so this is a byte count, not a point
            // count.
            return total << 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public int generate(byte[] pcmbuf, int size)
        {
            // An empty or negative size returns 0 and leaves all counters untouched.
            if (size > 0)
            {
                int maxPoint;
                int skip;

                // A stereo frame is 4 bytes and idx = i << 2, so only the first channel's sample
                // of each frame is read. In mono, idx = i << 1 steps 2 bytes.
                if (this.channel == 2)
                {
                    //双通道数据
                    maxPoint = size / 4;
                    skip = 2;
                }
                else
                {
                    maxPoint = size / 2;
                    skip = 1;
                }

                /**
                * 计算波形线的个数
                */
                int runts = (maxPoint + pcmcounter % this.intervalSample) / this.intervalSample;
                short pitch;
                int idx;
                int writeIdx = 0;

                for (int i = 0; i < maxPoint; i++)
                {
                    this.pcmcounter++;
                    idx = i << skip;

                    //因为pcm数据是16bit模式，所以需要组合一下变成short类型值
                    pitch = (short)(pcmbuf[idx + 0] + (pcmbuf[idx + 1] << 8));

                    if (pitch < 0)
                    {
                        pitch = (short)(-pitch);
                    }
                    this.currMax = this.currMax > pitch ? this.currMax : pitch;

                    // A point is emitted once the sample count reaches the next boundary: with an
                    // interval of 800, at samples 800, 1600, 2400 and so on.
                    if ((this.total + 1) * this.intervalSample <= this.pcmcounter)
                    {
                        if (this.maxValue < this.currMax)
                        {
                            this.maxValue = this.currMax;
                        }

                        // For example, a peak of 16384 against a ceiling of 32768 gives 16384 *
                        // 255 / 32768 = 127.
                        this.currMax = this.currMax * 0xff / this.maxValue;

                        if (this.beautify)
                        {
                            _beautify();
                        }

                        if (waveformBuffer != null)
                        {
                            // Each point fills two adjacent bytes. Indices wrap modulo the buffer
                            // length, so once the buffer is full the oldest points are
                            // overwritten.
                            int offset = this.total << 1;
                            int offsetNext = offset + 1;

                            waveformBuffer[offset % waveformBuffer.Length] = (byte)this.currMax;
                            waveformBuffer[offsetNext % waveformBuffer.Length] = (byte)this.currMax;
                        }

                        writeBuf[writeIdx++] = (byte)this.currMax;
                        if (writeIdx == writeBuf.Length)
                        {
                            //缓冲区写满
                            if (this.outputStream != null)
                            {
                                try
                                {
                                    outputStream.Write(writeBuf, 0, writeIdx);

                                    writeIdx = 0;
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // writeIdx is reset whether or not a stream exists, so with no stream
                            // the buffered values are discarded.
                            writeIdx = 0;
                        }

                        // Clearing the peak starts the next interval from zero.
                        this.currMax = 0;
                        this.total++;
                    }
                }

                //数据还未写完
                if (writeIdx != 0)
                {
                    // Whatever is left in writeBuf is written before returning, so each call
                    // flushes its own points.
                    if (this.outputStream != null)
                    {
                        try
                        {
                            outputStream.Write(writeBuf, 0, writeIdx);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // runts counts the interval boundaries crossed by this chunk. For example, with an
                // interval of 800, pcmcounter at 1000 beforehand and 1000 new samples, (1000 +
                // 200) / 800 = 1, matching the single point emitted at sample 1600.
                return runts;
            }

            return 0;
        }

        /// <summary>
        /// If both the current and the previous value are at least 246, the current one is set to
        /// 246, since Random.Next(0, 1) always returns 0. Otherwise a drop below 85% of the
        /// previous value is raised to that floor: a previous 200 followed by 100 yields 170.
        /// maxValueCounter records the pre-replacement value in the first case and the output in
        /// the others.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void _beautify()
        {
            if (this.currMax >= 0xf6 && this.maxValueCounter >= 0xf6)
            {
                this.maxValueCounter = this.currMax;
                this.currMax = new Random().Next(0, 1) * 9 + 0xf6;
            }
            else
            {
                if (this.currMax < this.maxValueCounter * 0.85)
                {
                    this.currMax = (int)(this.maxValueCounter * 0.85);
                    this.maxValueCounter = this.currMax;
                }
                else
                {
                    this.maxValueCounter = this.currMax;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void setChannel(short channel)
        {
            this.channel = channel;
        }
    }
}
