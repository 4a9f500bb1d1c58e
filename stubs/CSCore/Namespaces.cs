// Stand-in for CSCore (see IWaveSource.cs): the project's files name these namespaces in using
// directives but call nothing in them, so each holds only an internal marker that makes it exist.
namespace CSCore.DSP
{
    internal static class NamespaceMarker
    {
    }
}

namespace CSCore.Streams.Effects
{
    internal static class NamespaceMarker
    {
    }
}
