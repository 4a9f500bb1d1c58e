// Stand-in for the LibUsbDotNet USB library (a USB device driver binding, not served here). It
// holds only the members the project's files call, and it finds no device: opening one always
// fails, so the code that talks to an opened device is never reached.
using System;
using System.Collections.ObjectModel;
using LibUsbDotNet.Info;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public abstract class UsbDevice
    {
        public static string LastErrorString { get; private set; } = string.Empty;

        public static UsbDevice OpenUsbDevice(UsbDeviceFinder finder)
        {
            LastErrorString = "USB device not found";
            return null;
        }

        public static bool OpenUsbDevice(ref Guid deviceInterfaceGuid, out UsbDevice device)
        {
            LastErrorString = "USB device not found";
            device = null;
            return false;
        }

        public static void Exit()
        {
        }

        public abstract bool IsOpen { get; }

        public abstract ReadOnlyCollection<UsbConfigInfo> Configs { get; }

        public abstract bool Close();

        public abstract UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID);

        public abstract UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID);
    }

    public abstract class UsbEndpointBase : IDisposable
    {
        public abstract bool IsDisposed { get; }

        public abstract bool Abort();

        public abstract ErrorCode SubmitAsyncTransfer(byte[] buffer, int offset, int length, int timeout, out UsbTransfer transferContext);

        public abstract void Dispose();
    }

    public abstract class UsbEndpointWriter : UsbEndpointBase
    {
    }

    public abstract class UsbEndpointReader : UsbEndpointBase
    {
        public event EventHandler<EndpointDataEventArgs> DataReceived;

        public event EventHandler<DataReceivedEnabledChangedEventArgs> DataReceivedEnabledChanged;

        public abstract bool DataReceivedEnabled { get; set; }

        public abstract int ReadBufferSize { get; set; }
    }

    public abstract class UsbTransfer : IDisposable
    {
        public abstract bool IsCancelled { get; }

        public abstract bool IsCompleted { get; }

        public abstract ErrorCode Cancel();

        public abstract ErrorCode Wait(out int transferredCount, bool cancelOnTimeout);

        public abstract void Dispose();
    }
}
