// Stands in for IMessage, IBuilder, GeneratedMessage and GeneratedBuilder of the older protobuf
// runtime Google.ProtocolBuffers: the base classes of the generated messages and their builders.
using System;
using System.IO;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using gp = global::Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public interface IMessage
    {
        int SerializedSize { get; }
        void WriteTo(ICodedOutputStream output);
        IBuilder WeakCreateBuilderForType();
        byte[] ToByteArray();
    }

    public interface IBuilder
    {
        void WeakMergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);
        IMessage WeakBuildPartial();
    }

    public abstract class GeneratedMessage<TMessage, TBuilder> : IMessage
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        private UnknownFieldSet unknownFields = UnknownFieldSet.DefaultInstance;

        public UnknownFieldSet UnknownFields
        {
            get { return unknownFields; }
            internal set { unknownFields = value; }
        }

        public abstract TMessage DefaultInstanceForType { get; }
        protected abstract TMessage ThisMessage { get; }
        protected abstract FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors { get; }
        public abstract bool IsInitialized { get; }
        public abstract int SerializedSize { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract TBuilder ToBuilder();
        public abstract TBuilder CreateBuilderForType();

        IBuilder IMessage.WeakCreateBuilderForType()
        {
            return CreateBuilderForType();
        }

        public byte[] ToByteArray()
        {
            byte[] bytes = new byte[SerializedSize];
            gp.CodedOutputStream output = new gp.CodedOutputStream(bytes);
            WriteTo(new CodedOutputStream(output));
            output.CheckNoSpaceLeft();
            return bytes;
        }
    }

    public abstract class GeneratedBuilder<TMessage, TBuilder> : IBuilder
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }
        public abstract bool IsInitialized { get; }
        protected abstract TMessage MessageBeingBuilt { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract MessageDescriptor DescriptorForType { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TMessage BuildPartial();
        public abstract TBuilder MergeFrom(TMessage other);
        public abstract TBuilder MergeFrom(ICodedInputStream input);
        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        /// <summary>Generated builders handle their own type; a message of another type cannot be merged.</summary>
        public virtual TBuilder MergeFrom(IMessage other)
        {
            throw new ArgumentException("MergeFrom(IMessage) can only merge messages of the same type.");
        }

        public UnknownFieldSet UnknownFields
        {
            get { return MessageBeingBuilt.UnknownFields; }
            set { MessageBeingBuilt.UnknownFields = value; }
        }

        public TBuilder MergeUnknownFields(UnknownFieldSet unknownFields)
        {
            UnknownFields = UnknownFieldSet.CreateBuilder(UnknownFields).MergeFrom(unknownFields).Build();
            return ThisBuilder;
        }

        /// <summary>Keeps the field whose tag was just read; false when the tag ends a group.</summary>
        protected bool ParseUnknownField(ICodedInputStream input, UnknownFieldSet.Builder unknownFields, ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            return unknownFields.MergeFieldFrom(tag, (CodedInputStream) input);
        }

        public TBuilder MergeFrom(ByteString data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(new CodedInputStream(data.Bytes.CreateCodedInput()), extensionRegistry);
        }

        public TBuilder MergeFrom(byte[] data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(new CodedInputStream(new gp.CodedInputStream(data)), extensionRegistry);
        }

        public TBuilder MergeFrom(Stream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(new CodedInputStream(new gp.CodedInputStream(input, true)), extensionRegistry);
        }

        public TBuilder MergeDelimitedFrom(Stream input)
        {
            return MergeDelimitedFrom(input, ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads a varint length and then exactly that many bytes, so that the stream is left at the
        /// next message.
        /// </summary>
        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            int length = 0;
            for (int shift = 0; ; shift += 7)
            {
                int b = input.ReadByte();
                if (b < 0 || shift > 28)
                {
                    throw new InvalidProtocolBufferException("The message length is truncated or malformed.");
                }
                length |= (b & 0x7f) << shift;
                if (b < 0x80)
                {
                    break;
                }
            }
            byte[] data = new byte[length];
            for (int read = 0; read < length; )
            {
                int n = input.Read(data, read, length - read);
                if (n <= 0)
                {
                    throw new InvalidProtocolBufferException("The message is truncated.");
                }
                read += n;
            }
            return MergeFrom(data, extensionRegistry);
        }

        public TMessage Build()
        {
            if (!IsInitialized)
            {
                throw new InvalidOperationException("The message is missing required fields.");
            }
            return BuildPartial();
        }

        public TMessage BuildParsed()
        {
            if (!IsInitialized)
            {
                throw new InvalidProtocolBufferException("The message is missing required fields.");
            }
            return BuildPartial();
        }

        void IBuilder.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            MergeFrom(input, extensionRegistry);
        }

        IMessage IBuilder.WeakBuildPartial()
        {
            return BuildPartial();
        }
    }
}
