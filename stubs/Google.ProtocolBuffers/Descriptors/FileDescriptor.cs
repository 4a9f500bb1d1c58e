// Stands in for Google.ProtocolBuffers.Descriptors (FileDescriptor, MessageDescriptor) of the older
// protobuf runtime. The serialized schema a generated file embeds is kept as it is and parsed by
// Google.Protobuf's FileDescriptorProto when a descriptor's contents are first asked for; reading and
// writing messages does not consult it.
using System.Collections.Generic;
using gp = global::Google.Protobuf;
using gpr = global::Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FileDescriptor
    {
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        private readonly byte[] descriptorData;
        private gpr.FileDescriptorProto proto;

        private FileDescriptor(byte[] descriptorData)
        {
            this.descriptorData = descriptorData;
            MessageTypes = new MessageDescriptorList(this);
        }

        /// <summary>The message types, by their index in the schema's declaration order.</summary>
        public MessageDescriptorList MessageTypes { get; private set; }

        internal gpr.FileDescriptorProto Proto
        {
            get
            {
                if (proto == null)
                {
                    try
                    {
                        proto = gpr.FileDescriptorProto.Parser.ParseFrom(descriptorData);
                    }
                    catch (gp.InvalidProtocolBufferException e)
                    {
                        throw new InvalidProtocolBufferException(e.Message, e);
                    }
                }
                return proto;
            }
        }

        public static void InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies, InternalDescriptorAssigner descriptorAssigner)
        {
            descriptorAssigner(new FileDescriptor(descriptorData));
        }
    }

    public sealed class MessageDescriptorList
    {
        private readonly FileDescriptor file;
        private readonly Dictionary<int, MessageDescriptor> descriptors = new Dictionary<int, MessageDescriptor>();

        internal MessageDescriptorList(FileDescriptor file)
        {
            this.file = file;
        }

        public MessageDescriptor this[int index]
        {
            get
            {
                MessageDescriptor descriptor;
                if (!descriptors.TryGetValue(index, out descriptor))
                {
                    descriptors[index] = descriptor = new MessageDescriptor(file, index);
                }
                return descriptor;
            }
        }
    }

    public sealed class MessageDescriptor
    {
        private readonly FileDescriptor file;
        private readonly int index;

        internal MessageDescriptor(FileDescriptor file, int index)
        {
            this.file = file;
            this.index = index;
        }

        /// <summary>The message type's name as the embedded schema gives it.</summary>
        public string Name
        {
            get { return file.Proto.MessageType[index].Name; }
        }
    }
}
