// Stands in for Google.ProtocolBuffers.Descriptors (FileDescriptor, MessageDescriptor) of the older
// protobuf runtime. The generated files hand over their serialized schema and take one descriptor per
// message type; reading and writing messages does not consult them, so the schema is not kept.
using System.Collections.Generic;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FileDescriptor
    {
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        private FileDescriptor()
        {
            MessageTypes = new MessageDescriptorList();
        }

        /// <summary>The message types, by their index in the schema's declaration order.</summary>
        public MessageDescriptorList MessageTypes { get; private set; }

        public static void InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies, InternalDescriptorAssigner descriptorAssigner)
        {
            descriptorAssigner(new FileDescriptor());
        }
    }

    public sealed class MessageDescriptorList
    {
        private readonly Dictionary<int, MessageDescriptor> descriptors = new Dictionary<int, MessageDescriptor>();

        internal MessageDescriptorList()
        {
        }

        public MessageDescriptor this[int index]
        {
            get
            {
                MessageDescriptor descriptor;
                if (!descriptors.TryGetValue(index, out descriptor))
                {
                    descriptors[index] = descriptor = new MessageDescriptor();
                }
                return descriptor;
            }
        }
    }

    public sealed class MessageDescriptor
    {
        internal MessageDescriptor()
        {
        }
    }
}
