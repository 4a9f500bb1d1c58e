// ReSharper disable All
using System;
using System.Linq;
using System.IO;

using CSCore;
using CSCore.Codecs.WAV;
using CSCore.Streams;
using CSCore.Streams.Effects;
using CSCore.Codecs;
using System.Runtime.CompilerServices;

namespace IxdaLia.Modules.Audio.AudioPlayer.Ape
{
    /// <summary>
    /// Provides the reading of APE streams.
    /// </summary>
    public partial class ApeFileReader : IWaveSource
    {
        #region Fields

        private WaveFormat _waveFormat;
        private readonly object _lockObject;

        #endregion Fields

        #region Properties

        private TimeSpan _duration;

        /// <summary>
        /// Gets the total duration of the ape stream.
        /// </summary>
        public TimeSpan Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ApeFileReader"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public ApeFileReader(Stream stream)
        {
            _lockObject = new object();
        }
        #endregion Constructor

        #region IWaveSource Members

        /// <summary>
        /// Reads a sequence of bytes from the current stream and advances the position within the stream by the
        /// number of bytes read.
        /// </summary>
        /// <returns>
        /// The total number of bytes read into the buffer. This can be less than the number of bytes requested
        /// if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.
        /// </returns>
        /// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte
        /// array with the values between <paramref name="offset"/> and (<paramref name="offset"/> + <paramref name="count"/> - 1)
        /// replaced by the bytes read from the current source.
        /// </param>
        /// <param name="offset">The zero-based byte offset in <paramref name="buffer"/> at which to begin storing the data read
        /// from the current stream.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        public int Read(byte[] buffer, int offset, int count)
        {

            // Decoding and seeking share one lock, so a seek never runs in the middle of a native
            // read.
            lock (_lockObject)
            {
                sbyte[] filledByte = new sbyte[count];
                int i;
                // The native call takes a count in blocks, so count is divided by BlockAlign. For
                // example, 4096 bytes with a BlockAlign of 4 gives 1024 blocks.
                ApeNative.c_APEDecompress_GetData(Handle, filledByte, count / WaveFormat.BlockAlign, out i);
                // The decoded bytes are copied to buffer at offset, and the number of decoded bytes
                // is returned.
                int bytesRead = i * WaveFormat.BlockAlign;
                Buffer.BlockCopy(filledByte, 0, buffer, offset, bytesRead);
                return bytesRead;
            }
        }

        /// <summary>
        /// Gets the length of the source (in bytes).
        /// </summary>
        public long Length
        {
            get
            {
                // Total blocks times BlockAlign gives the length in bytes. For example, 441000
                // blocks times 4 gives 1764000 bytes.
                return ApeNative.Decompress_GetInfoInt(Handle, ApeNative.DecompressInfo.TotalBlocks) * WaveFormat.BlockAlign;
            }
        }

        /// <summary>
        /// Gets or sets the position of the source in bytes.
        /// </summary>
        public long Position
        {
            get
            {
                return ApeNative.Decompress_GetInfoInt(Handle, ApeNative.DecompressInfo.DecompressCurrentBlock) * WaveFormat.BlockAlign;
            }
            set
            {
                lock (_lockObject)
                {
                    // Accepts positions from 0 up to and including Length; anything outside that
                    // range throws.
                    if (value > this.Length || value < 0)
                        throw new ArgumentOutOfRangeException(nameof(value), "Position 超出范围");
                    // Byte positions are turned into whole blocks, so a position that is not block
                    // aligned rounds down. The cast to int limits the seek target to int.MaxValue
                    // blocks.
                    long pos = value / WaveFormat.BlockAlign;
                    ApeNative.c_APEDecompress_Seek(Handle, (int)pos);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="T:CSCore.IAudioSource">IAudioSource</see> supports seeking.
        /// </summary>
        public bool CanSeek
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the <see cref="P:CSCore.IWaveSource.WaveFormat">wave format</see> of the wave source.
        /// </summary>
        public WaveFormat WaveFormat
        {
            get
            {
                return _waveFormat;
            }
        }

        #endregion IWaveSource Members

        #region IDispose Members

        /// <summary>
        /// Releases the resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources used by this instance.
        /// </summary>
        /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources; <see langword="false"/> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Destroys the native decoder on both paths. Dispose suppresses the finalizer, so a
            // normal Dispose destroys it once.
            ApeNative.c_APEDecompress_Destroy(Handle);
        }

        /// <summary>
        ///  Releases the resources when the object is being garbage collected by the GC.
        /// </summary>
        ~ApeFileReader()
        {
            Dispose(false);
        }

        #endregion IDispose Members


        public System.IntPtr Handle { get; private set; }
    }
}
