// Stand-in for Apple's Bonjour service interop (Interop.Bonjour, the COM library of the Bonjour
// service). The service is outside code that is not served here; this holds only the members the
// project's files call. It discovers nothing: no service is ever reported.
namespace Bonjour
{
    [System.Flags]
    public enum DNSSDFlags
    {
    }
}
