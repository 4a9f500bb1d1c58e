// Stands in for Google.ProtocolBuffers.FieldAccess.FieldAccessorTable of the older protobuf runtime:
// a message type's descriptor with the names of its properties, in field order.
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers.FieldAccess
{
    public sealed class FieldAccessorTable<TMessage, TBuilder>
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        private readonly MessageDescriptor descriptor;
        private readonly string[] propertyNames;

        public FieldAccessorTable(MessageDescriptor descriptor, string[] propertyNames)
        {
            this.descriptor = descriptor;
            this.propertyNames = propertyNames;
        }
    }
}
