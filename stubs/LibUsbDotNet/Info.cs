// Stand-in for LibUsbDotNet's descriptor information types (see UsbDevice.cs).
using System.Collections.ObjectModel;

namespace LibUsbDotNet.Info
{
    public abstract class UsbConfigInfo
    {
        public abstract ReadOnlyCollection<UsbInterfaceInfo> InterfaceInfoList { get; }
    }

    public abstract class UsbInterfaceInfo
    {
        public abstract ReadOnlyCollection<UsbEndpointInfo> EndpointInfoList { get; }
    }

    public abstract class UsbEndpointInfo
    {
        public abstract UsbEndpointDescriptor Descriptor { get; }
    }

    public abstract class UsbEndpointDescriptor
    {
        public abstract byte EndpointID { get; }
    }
}
