// Stands in for Google.ProtocolBuffers.UnknownFieldSet of the older protobuf runtime: the fields a
// message read but does not know, kept by field number so that writing the message sends them on.
using System.Collections.Generic;
using gp = global::Google.Protobuf;
using WireType = global::Google.Protobuf.WireFormat.WireType;

namespace Google.ProtocolBuffers
{
    public sealed class UnknownFieldSet
    {
        /// <summary>One value as read: varints and fixed-size values in Number, the rest in Bytes or Group.</summary>
        private sealed class Value
        {
            public WireType Type;
            public ulong Number;
            public gp.ByteString Bytes;
            public UnknownFieldSet Group;
        }

        internal static readonly UnknownFieldSet DefaultInstance = new UnknownFieldSet(new SortedDictionary<int, List<Value>>());

        private readonly SortedDictionary<int, List<Value>> fields;

        private UnknownFieldSet(SortedDictionary<int, List<Value>> fields)
        {
            this.fields = fields;
        }

        public static Builder CreateBuilder(UnknownFieldSet original)
        {
            return new Builder().MergeFrom(original);
        }

        public int SerializedSize
        {
            get
            {
                int size = 0;
                foreach (KeyValuePair<int, List<Value>> field in fields)
                {
                    int tagSize = gp.CodedOutputStream.ComputeTagSize(field.Key);
                    foreach (Value value in field.Value)
                    {
                        size += tagSize;
                        switch (value.Type)
                        {
                            case WireType.Varint: size += gp.CodedOutputStream.ComputeUInt64Size(value.Number); break;
                            case WireType.Fixed32: size += 4; break;
                            case WireType.Fixed64: size += 8; break;
                            case WireType.LengthDelimited: size += gp.CodedOutputStream.ComputeBytesSize(value.Bytes); break;
                            default: size += value.Group.SerializedSize + tagSize; break;
                        }
                    }
                }
                return size;
            }
        }

        public void WriteTo(ICodedOutputStream output)
        {
            // Only this namespace's CodedOutputStream works here, and any other ICodedOutputStream
            // throws InvalidCastException, while the library's WriteTo writes through the
            // interface.
            gp.CodedOutputStream raw = ((CodedOutputStream) output).Output;
            foreach (KeyValuePair<int, List<Value>> field in fields)
            {
                // Values of one field number are written in the order they were read, whatever
                // their wire types, while the library's UnknownFieldSet writes a field's varints
                // first, then its fixed32, fixed64, length-delimited and group values.
                foreach (Value value in field.Value)
                {
                    raw.WriteTag(field.Key, value.Type);
                    switch (value.Type)
                    {
                        case WireType.Varint: raw.WriteUInt64(value.Number); break;
                        case WireType.Fixed32: raw.WriteFixed32((uint) value.Number); break;
                        case WireType.Fixed64: raw.WriteFixed64(value.Number); break;
                        case WireType.LengthDelimited: raw.WriteBytes(value.Bytes); break;
                        default:
                            value.Group.WriteTo(output);
                            raw.WriteTag(field.Key, WireType.EndGroup);
                            break;
                    }
                }
            }
        }

        public sealed class Builder
        {
            private SortedDictionary<int, List<Value>> fields = new SortedDictionary<int, List<Value>>();

            internal Builder MergeFrom(UnknownFieldSet other)
            {
                foreach (KeyValuePair<int, List<Value>> field in other.fields)
                {
                    foreach (Value value in field.Value)
                    {
                        Add(field.Key, value);
                    }
                }
                return this;
            }

            private void Add(int number, Value value)
            {
                List<Value> values;
                if (!fields.TryGetValue(number, out values))
                {
                    fields[number] = values = new List<Value>();
                }
                values.Add(value);
            }

            public Builder MergeVarintField(int number, ulong value)
            {
                Add(number, new Value { Type = WireType.Varint, Number = value });
                return this;
            }

            /// <summary>
            /// Reads the value of a field whose tag has just been read. Returns false for an end-group
            /// tag, which closes the group being read.
            /// </summary>
            internal bool MergeFieldFrom(uint tag, CodedInputStream input)
            {
                int number = gp.WireFormat.GetTagFieldNumber(tag);
                Value value = new Value { Type = gp.WireFormat.GetTagWireType(tag) };
                switch (value.Type)
                {
                    case WireType.Varint: value.Number = input.Read(i => i.ReadUInt64()); break;
                    case WireType.Fixed32: value.Number = input.Read(i => i.ReadFixed32()); break;
                    case WireType.Fixed64: value.Number = input.Read(i => i.ReadFixed64()); break;
                    case WireType.LengthDelimited: value.Bytes = input.Read(i => i.ReadBytes()); break;
                    case WireType.StartGroup:
                        Builder group = new Builder();
                        uint inner;
                        string name;
                        while (true)
                        {
                            if (!input.ReadTag(out inner, out name))
                            {
                                throw new InvalidProtocolBufferException("The input ended inside a group.");
                            }
                            if (!group.MergeFieldFrom(inner, input))
                            {
                                break;
                            }
                        }
                        if (gp.WireFormat.GetTagFieldNumber(inner) != number)
                        {
                            throw new InvalidProtocolBufferException("A group ended with another field's end tag.");
                        }
                        value.Group = group.Build();
                        break;
                    case WireType.EndGroup:
                        return false;
                    default:
                        throw new InvalidProtocolBufferException("Protocol message tag had invalid wire type.");
                }
                Add(number, value);
                return true;
            }

            public UnknownFieldSet Build()
            {
                UnknownFieldSet result = fields.Count == 0 ? DefaultInstance : new UnknownFieldSet(fields);
                fields = new SortedDictionary<int, List<Value>>();
                return result;
            }
        }
    }
}
