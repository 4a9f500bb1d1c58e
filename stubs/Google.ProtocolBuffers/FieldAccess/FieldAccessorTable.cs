// Stands in for Google.ProtocolBuffers.FieldAccess.FieldAccessorTable of the older protobuf runtime.
// The generated files build one per message type from its descriptor and property names; nothing
// reads them back, so neither is kept.
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers.FieldAccess
{
    public sealed class FieldAccessorTable<TMessage, TBuilder>
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        public FieldAccessorTable(MessageDescriptor descriptor, string[] propertyNames)
        {
        }
    }
}
