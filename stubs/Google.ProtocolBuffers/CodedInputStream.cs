// Stands in for ICodedInputStream and CodedInputStream of the older protobuf runtime
// Google.ProtocolBuffers. The bytes are read by Google.Protobuf's CodedInputStream; its errors come
// out as this runtime's InvalidProtocolBufferException.
using System;
using System.Collections.Generic;
using gp = global::Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public interface ICodedInputStream
    {
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool ReadString(ref string value);
        bool ReadBytes(ref ByteString value);
        bool ReadBool(ref bool value);
        bool ReadUInt32(ref uint value);
        bool ReadUInt64(ref ulong value);
        bool ReadInt64(ref long value);
        bool ReadDouble(ref double value);
        bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable;
        void ReadMessage(IBuilder builder, ExtensionRegistry extensionRegistry);
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessage;
        void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list);
    }

    public sealed class CodedInputStream : ICodedInputStream
    {
        private readonly gp.CodedInputStream input;

        internal CodedInputStream(gp.CodedInputStream input)
        {
            this.input = input;
        }

        internal T Read<T>(Func<gp.CodedInputStream, T> read)
        {
            try
            {
                return read(input);
            }
            catch (gp.InvalidProtocolBufferException e)
            {
                throw new InvalidProtocolBufferException(e.Message, e);
            }
        }

        /// <summary>False at the end of the input; the wire carries numbers only, so the name is null.</summary>
        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            fieldTag = Read(i => i.ReadTag());
            return fieldTag != 0;
        }

        public bool ReadString(ref string value)
        {
            value = Read(i => i.ReadString());
            return true;
        }

        public bool ReadBytes(ref ByteString value)
        {
            value = new ByteString(Read(i => i.ReadBytes()));
            return true;
        }

        public bool ReadBool(ref bool value)
        {
            value = Read(i => i.ReadBool());
            return true;
        }

        public bool ReadUInt32(ref uint value)
        {
            value = Read(i => i.ReadUInt32());
            return true;
        }

        public bool ReadUInt64(ref ulong value)
        {
            value = Read(i => i.ReadUInt64());
            return true;
        }

        public bool ReadInt64(ref long value)
        {
            value = Read(i => i.ReadInt64());
            return true;
        }

        public bool ReadDouble(ref double value)
        {
            value = Read(i => i.ReadDouble());
            return true;
        }

        /// <summary>A number the enum does not name leaves value as it is and comes back in unknown.</summary>
        public bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable
        {
            int number = Read(i => i.ReadEnum());
            if (Enum.IsDefined(typeof(T), number))
            {
                value = (T) Enum.ToObject(typeof(T), number);
                unknown = null;
                return true;
            }
            unknown = number;
            return false;
        }

        /// <summary>Reads a length-delimited embedded message and merges it into builder.</summary>
        public void ReadMessage(IBuilder builder, ExtensionRegistry extensionRegistry)
        {
            // Each nested message gets a fresh reader, so no nesting depth limit applies here,
            // unlike the runtime, which stops at its recursion limit.
            gp.ByteString bytes = Read(i => i.ReadBytes());
            builder.WeakMergeFrom(new CodedInputStream(bytes.CreateCodedInput()), extensionRegistry);
        }

        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessage
        {
            // Reads one element per call; the runtime's version also takes the following elements
            // with the same tag.
            IBuilder builder = messageType.WeakCreateBuilderForType();
            ReadMessage(builder, registry);
            list.Add((T) builder.WeakBuildPartial());
        }

        public void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list)
        {
            list.Add(Read(i => i.ReadString()));
        }
    }
}
