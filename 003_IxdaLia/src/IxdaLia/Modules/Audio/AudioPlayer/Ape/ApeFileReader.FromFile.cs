using System;
using CSCore;

namespace IxdaLia.Modules.Audio.AudioPlayer.Ape
{
    public partial class ApeFileReader
    {
        /// <summary>
        /// Opens the file with the native decoder and reads its format and duration.
        /// </summary>
        public ApeFileReader(string fileName)
        {
            // The lock object is created first, so it exists even when the constructor throws
            // below.
            _lockObject = new object();
            int error;
            Handle = ApeNative.c_APEDecompress_CreateW(fileName, out error);
            // On failure the handle is zero and nothing is left to destroy. The error code goes
            // into the exception text.
            if (Handle == IntPtr.Zero)
            {
                throw new InvalidOperationException("The APE decoder can't open " + fileName + " (error " + error + ").");
            }
            // CSCore's WaveFormat takes sample rate, bits and channels in that order, and the
            // reads follow it.
            _waveFormat = new WaveFormat(ApeNative.Decompress_GetInfoInt(Handle, ApeNative.DecompressInfo.SampleRate),
                ApeNative.Decompress_GetInfoInt(Handle, ApeNative.DecompressInfo.BitsPerSample),
                ApeNative.Decompress_GetInfoInt(Handle, ApeNative.DecompressInfo.Channels));
            // The length arrives as int milliseconds: 3,600,000 is one hour.
            _duration = TimeSpan.FromMilliseconds(ApeNative.Decompress_GetInfoInt(Handle, ApeNative.DecompressInfo.LengthMs));
        }
    }
}
