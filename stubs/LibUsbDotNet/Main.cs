// Stand-in for LibUsbDotNet's LibUsbDotNet.Main types (see UsbDevice.cs).
using System;

namespace LibUsbDotNet.Main
{
    public enum ErrorCode
    {
        None = 0,
    }

    public enum ReadEndpointID : byte
    {
    }

    public enum WriteEndpointID : byte
    {
    }

    public class UsbDeviceFinder
    {
        /// <summary>
        /// The vid and pid are ignored in this stub, whereas LibUsbDotNet keeps them to match
        /// devices.
        /// </summary>
        public UsbDeviceFinder(int vid, int pid)
        {
        }

        public Guid DeviceInterfaceGuid { get; set; }
    }

    public class EndpointDataEventArgs : EventArgs
    {
        public byte[] Buffer { get; protected set; }

        public int Count { get; protected set; }
    }

    public class DataReceivedEnabledChangedEventArgs : EventArgs
    {
        public ErrorCode ErrorCode { get; protected set; }
    }
}
