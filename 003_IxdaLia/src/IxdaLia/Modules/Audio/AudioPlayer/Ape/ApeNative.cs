using System;
using System.Runtime.InteropServices;

namespace IxdaLia.Modules.Audio.AudioPlayer.Ape
{
    /// <summary>
    /// The Monkey's Audio decoder (MACDll.dll) calls that ApeFileReader uses. A decoder is created
    /// for one file, read and sought in blocks (one sample for every channel), and destroyed.
    /// </summary>
    internal static class ApeNative
    {
        private const string MacDll = "MACDll.dll";

        /// <summary>
        /// The decoder's information fields read through c_APEDecompress_GetInfo.
        /// </summary>
        internal enum DecompressInfo
        {
            SampleRate = 1003,
            BitsPerSample = 1004,
            Channels = 1006,
            TotalBlocks = 1016,
            LengthMs = 1017,
            DecompressCurrentBlock = 2000
        }

        /// <summary>
        /// Returns the decoder handle, or zero with the error code set when the file can't be opened.
        /// </summary>
        [DllImport(MacDll, CharSet = CharSet.Unicode)]
        internal static extern IntPtr c_APEDecompress_CreateW(string fileName, out int error);

        [DllImport(MacDll)]
        internal static extern int c_APEDecompress_GetData(IntPtr handle, sbyte[] buffer, int blocks, out int blocksRetrieved);

        [DllImport(MacDll)]
        internal static extern int c_APEDecompress_Seek(IntPtr handle, int blockOffset);

        [DllImport(MacDll)]
        internal static extern void c_APEDecompress_Destroy(IntPtr handle);

        [DllImport(MacDll)]
        internal static extern IntPtr c_APEDecompress_GetInfo(IntPtr handle, DecompressInfo field, IntPtr parameter1, IntPtr parameter2);

        internal static int Decompress_GetInfoInt(IntPtr handle, DecompressInfo field)
        {
            return c_APEDecompress_GetInfo(handle, field, IntPtr.Zero, IntPtr.Zero).ToInt32();
        }
    }
}
