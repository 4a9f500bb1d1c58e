// Stand-in for LibUsbDotNet's whole-device interface (see UsbDevice.cs).
namespace LibUsbDotNet.LibUsb
{
    public interface IUsbDevice
    {
        bool SetConfiguration(byte config);

        bool ClaimInterface(int interfaceID);

        bool ReleaseInterface(int interfaceID);
    }
}
