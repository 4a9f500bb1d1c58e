// Stands in for Google.ProtocolBuffers.WireFormat and ExtensionRegistry of the older protobuf runtime.
namespace Google.ProtocolBuffers
{
    public static class WireFormat
    {
        public static bool IsEndGroupTag(uint tag)
        {
            return (tag & 7) == (uint) global::Google.Protobuf.WireFormat.WireType.EndGroup;
        }
    }

    /// <summary>The protocol declares no extensions, so the only registry is the empty one.</summary>
    public sealed class ExtensionRegistry
    {
        public static readonly ExtensionRegistry Empty = new ExtensionRegistry();

        private ExtensionRegistry()
        {
        }
    }
}
