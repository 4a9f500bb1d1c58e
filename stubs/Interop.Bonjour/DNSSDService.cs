// Stand-in for Apple's Bonjour service interop (see DNSSD.cs): the service object, its event
// manager and the record types the program's Wi-Fi discovery names. It discovers nothing: a
// browse, resolve or query starts and stays silent until stopped; no event is ever raised.
namespace Bonjour
{
    public enum DNSSDRRType
    {
        kDNSSDType_A = 1
    }

    public enum DNSSDRRClass
    {
        kDNSSDClass_IN = 1
    }

    public enum DNSSDError
    {
    }

    public class TXTRecord
    {
    }

    public delegate void ServiceFoundHandler(DNSSDService browser, DNSSDFlags flags, uint ifIndex, string serviceName, string regType, string domain);

    public delegate void ServiceResolvedHandler(DNSSDService service, DNSSDFlags flags, uint ifIndex, string fullName, string hostName, ushort port, TXTRecord record);

    public delegate void QueryRecordAnsweredHandler(DNSSDService service, DNSSDFlags flags, uint ifIndex, string fullName, DNSSDRRType rrtype, DNSSDRRClass rrclass, object rdata, uint ttl);

    public delegate void OperationFailedHandler(DNSSDService service, DNSSDError error);

    public class DNSSDEventManager
    {
        public event ServiceFoundHandler ServiceFound;

        public event ServiceFoundHandler ServiceLost;

        public event ServiceResolvedHandler ServiceResolved;

        public event QueryRecordAnsweredHandler QueryRecordAnswered;

        public event OperationFailedHandler OperationFailed;
    }

    public interface DNSSDService
    {
        DNSSDService Browse(DNSSDFlags flags, uint ifIndex, string regtype, string domain, DNSSDEventManager eventManager);

        DNSSDService Resolve(DNSSDFlags flags, uint ifIndex, string serviceName, string regtype, string domain, DNSSDEventManager eventManager);

        DNSSDService QueryRecord(DNSSDFlags flags, uint ifIndex, string fullname, DNSSDRRType rrtype, DNSSDRRClass rrclass, DNSSDEventManager eventManager);

        void Stop();
    }

    public class DNSSDServiceClass : DNSSDService
    {
        public DNSSDService Browse(DNSSDFlags flags, uint ifIndex, string regtype, string domain, DNSSDEventManager eventManager)
        {
            return new DNSSDServiceClass();
        }

        public DNSSDService Resolve(DNSSDFlags flags, uint ifIndex, string serviceName, string regtype, string domain, DNSSDEventManager eventManager)
        {
            return new DNSSDServiceClass();
        }

        public DNSSDService QueryRecord(DNSSDFlags flags, uint ifIndex, string fullname, DNSSDRRType rrtype, DNSSDRRClass rrclass, DNSSDEventManager eventManager)
        {
            return new DNSSDServiceClass();
        }

        // Nothing runs, so there is nothing to stop.
        public void Stop()
        {
        }
    }
}
