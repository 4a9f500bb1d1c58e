// Stands in for Google.ProtocolBuffers.ByteString of the older protobuf runtime: an immutable byte
// sequence, kept in a Google.Protobuf ByteString.
using System.Collections;
using System.Collections.Generic;
using gp = global::Google.Protobuf;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Compares by reference here; the runtime's ByteString compares its bytes.
    /// </summary>
    public sealed class ByteString : IEnumerable<byte>
    {
        public static readonly ByteString Empty = new ByteString(gp.ByteString.Empty);

        internal readonly gp.ByteString Bytes;

        internal ByteString(gp.ByteString bytes)
        {
            Bytes = bytes;
        }

        public int Length
        {
            get { return Bytes.Length; }
        }

        public static ByteString CopyFrom(byte[] bytes)
        {
            return new ByteString(gp.ByteString.CopyFrom(bytes));
        }

        public static ByteString FromBase64(string bytes)
        {
            return new ByteString(gp.ByteString.FromBase64(bytes));
        }

        public string ToBase64()
        {
            return Bytes.ToBase64();
        }

        public byte[] ToByteArray()
        {
            return Bytes.ToByteArray();
        }

        public IEnumerator<byte> GetEnumerator()
        {
            return Bytes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
