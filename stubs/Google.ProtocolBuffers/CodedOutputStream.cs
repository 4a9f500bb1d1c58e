// Stands in for ICodedOutputStream and CodedOutputStream of the older protobuf runtime
// Google.ProtocolBuffers, with its Compute*Size helpers. The bytes are written and measured by
// Google.Protobuf's CodedOutputStream.
using System.Collections.Generic;
using gp = global::Google.Protobuf;
using WireType = global::Google.Protobuf.WireFormat.WireType;

namespace Google.ProtocolBuffers
{
    public interface ICodedOutputStream
    {
        void WriteString(int fieldNumber, string fieldName, string value);
        void WriteBytes(int fieldNumber, string fieldName, ByteString value);
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteUInt32(int fieldNumber, string fieldName, uint value);
        void WriteUInt64(int fieldNumber, string fieldName, ulong value);
        void WriteInt64(int fieldNumber, string fieldName, long value);
        void WriteDouble(int fieldNumber, string fieldName, double value);
        void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
        void WriteMessage(int fieldNumber, string fieldName, IMessage value);
        void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessage;
        void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list);
    }

    public sealed class CodedOutputStream : ICodedOutputStream
    {
        internal readonly gp.CodedOutputStream Output;

        internal CodedOutputStream(gp.CodedOutputStream output)
        {
            Output = output;
        }

        public void WriteString(int fieldNumber, string fieldName, string value)
        {
            Output.WriteTag(fieldNumber, WireType.LengthDelimited);
            Output.WriteString(value);
        }

        public void WriteBytes(int fieldNumber, string fieldName, ByteString value)
        {
            Output.WriteTag(fieldNumber, WireType.LengthDelimited);
            Output.WriteBytes(value.Bytes);
        }

        public void WriteBool(int fieldNumber, string fieldName, bool value)
        {
            Output.WriteTag(fieldNumber, WireType.Varint);
            Output.WriteBool(value);
        }

        public void WriteUInt32(int fieldNumber, string fieldName, uint value)
        {
            Output.WriteTag(fieldNumber, WireType.Varint);
            Output.WriteUInt32(value);
        }

        public void WriteUInt64(int fieldNumber, string fieldName, ulong value)
        {
            Output.WriteTag(fieldNumber, WireType.Varint);
            Output.WriteUInt64(value);
        }

        public void WriteInt64(int fieldNumber, string fieldName, long value)
        {
            Output.WriteTag(fieldNumber, WireType.Varint);
            Output.WriteInt64(value);
        }

        public void WriteDouble(int fieldNumber, string fieldName, double value)
        {
            Output.WriteTag(fieldNumber, WireType.Fixed64);
            Output.WriteDouble(value);
        }

        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue)
        {
            Output.WriteTag(fieldNumber, WireType.Varint);
            Output.WriteEnum(value);
        }

        public void WriteMessage(int fieldNumber, string fieldName, IMessage value)
        {
            Output.WriteTag(fieldNumber, WireType.LengthDelimited);
            Output.WriteLength(value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessage
        {
            foreach (T value in list)
            {
                WriteMessage(fieldNumber, fieldName, value);
            }
        }

        public void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list)
        {
            foreach (string value in list)
            {
                WriteString(fieldNumber, fieldName, value);
            }
        }

        private static int ComputeTagSize(int fieldNumber)
        {
            return gp.CodedOutputStream.ComputeTagSize(fieldNumber);
        }

        public static int ComputeStringSize(int fieldNumber, string value)
        {
            return ComputeTagSize(fieldNumber) + gp.CodedOutputStream.ComputeStringSize(value);
        }

        public static int ComputeStringSizeNoTag(string value)
        {
            return gp.CodedOutputStream.ComputeStringSize(value);
        }

        public static int ComputeBytesSize(int fieldNumber, ByteString value)
        {
            return ComputeTagSize(fieldNumber) + gp.CodedOutputStream.ComputeBytesSize(value.Bytes);
        }

        public static int ComputeBoolSize(int fieldNumber, bool value)
        {
            return ComputeTagSize(fieldNumber) + gp.CodedOutputStream.ComputeBoolSize(value);
        }

        public static int ComputeUInt32Size(int fieldNumber, uint value)
        {
            return ComputeTagSize(fieldNumber) + gp.CodedOutputStream.ComputeUInt32Size(value);
        }

        public static int ComputeUInt64Size(int fieldNumber, ulong value)
        {
            return ComputeTagSize(fieldNumber) + gp.CodedOutputStream.ComputeUInt64Size(value);
        }

        public static int ComputeInt64Size(int fieldNumber, long value)
        {
            return ComputeTagSize(fieldNumber) + gp.CodedOutputStream.ComputeInt64Size(value);
        }

        public static int ComputeDoubleSize(int fieldNumber, double value)
        {
            return ComputeTagSize(fieldNumber) + gp.CodedOutputStream.ComputeDoubleSize(value);
        }

        public static int ComputeEnumSize(int fieldNumber, int value)
        {
            return ComputeTagSize(fieldNumber) + gp.CodedOutputStream.ComputeEnumSize(value);
        }

        public static int ComputeMessageSize(int fieldNumber, IMessage value)
        {
            int size = value.SerializedSize;
            return ComputeTagSize(fieldNumber) + gp.CodedOutputStream.ComputeLengthSize(size) + size;
        }
    }
}
