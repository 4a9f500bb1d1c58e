using System;
using IxdaLia.Infrastructure;
using IxdaLia.Plugin.TaskService;

namespace IxdaLia.UIDetector
{
    internal enum NegotiateState
    {
        Idle,
        Negotiating
    }

    /// <summary>
    /// Turns the detector process's USB window messages, read by UsbMessageReceiver, into the
    /// detector's steps: a phone plugged in is found and connected over USB; a phone unplugged
    /// (and not plugged in again within the receiver's wait) is lost.
    /// </summary>
    internal class NegotiateScheduler
    {
        private readonly UsbMessageReceiver usbMessageReceiver = new UsbMessageReceiver();
        private Action<string> usbConnectHandler;
        private Action<string> wifiConnectHandler;
        private Action<string> searchEndHandler;
        private Action<string> deviceFoundHandler;
        private Action<string> deviceLostHandler;
        private Action errorHandler;
        private Action<string> connectStateChangedHandler;
        private Action<string> reconnectRequestDoneHandler;
        private NegotiateState state = NegotiateState.Idle;

        /// <summary>
        /// The message by which the detector asks this (running) instance to show its window, as a
        /// second instance requests it.
        /// </summary>
        private const int ShowWindowMessage = 1904;

        public event Action SearchStarted;

        public event Action ShowWindowRequested;

        public NegotiateScheduler()
        {
            usbMessageReceiver.mydelegateUsbDeviceAdded += UsbDeviceAdded;
            usbMessageReceiver.mydelegateSamsungMTPAdded += UsbDeviceAdded;
            usbMessageReceiver.mydelegateSamsungMTPVIRemove += UsbDeviceLost;
            usbMessageReceiver.mydelegateRestartEnd = () => reconnectRequestDoneHandler?.Invoke(string.Empty);
        }

        public void SetUsbConnectHandler(Action<string> handler) { usbConnectHandler = handler; }

        public void SetWifiConnectHandler(Action<string> handler) { wifiConnectHandler = handler; }

        public void SetSearchEndHandler(Action<string> handler) { searchEndHandler = handler; }

        public void SetDeviceFoundHandler(Action<string> handler) { deviceFoundHandler = handler; }

        public void SetDeviceLostHandler(Action<string> handler) { deviceLostHandler = handler; }

        public void SetErrorHandler(Action handler) { errorHandler = handler; }

        public void SetConnectStateChangedHandler(Action<string> handler) { connectStateChangedHandler = handler; }

        public void SetReconnectRequestDoneHandler(Action<string> handler) { reconnectRequestDoneHandler = handler; }

        public NegotiateState GetState()
        {
            return state;
        }

        /// <summary>
        /// A message the receiver can't read (a malformed device text) ends the negotiation with
        /// the error handler.
        /// </summary>
        public void HandleWindowMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            if (msg == ShowWindowMessage)
            {
                ShowWindowRequested?.Invoke();
            }
            try
            {
                usbMessageReceiver.HandleMessage(hwnd, msg, wParam, lParam);
            }
            catch (Exception e)
            {
                Log.Message("NegotiateScheduler: " + e);
                state = NegotiateState.Idle;
                errorHandler?.Invoke();
            }
        }

        /// <summary>
        /// The device text is "vendor/serial/vid/pid"; the USB connect takes it whole, as its adb
        /// forward reads all four and keeps it as the connection's id.
        /// </summary>
        private void UsbDeviceAdded(string usbData)
        {
            string serialNum = usbData.Split('/')[1];
            state = NegotiateState.Negotiating;
            SearchStarted?.Invoke();
            deviceFoundHandler?.Invoke(serialNum);
            usbConnectHandler?.Invoke(usbData);
            state = NegotiateState.Idle;
            searchEndHandler?.Invoke(serialNum);
        }

        /// <summary>
        /// The phone stayed unplugged: it is lost, and its connection (if it is the one connected)
        /// is closed.
        /// </summary>
        private void UsbDeviceLost(string serialNum)
        {
            state = NegotiateState.Idle;
            deviceLostHandler?.Invoke(serialNum);
            connectStateChangedHandler?.Invoke(serialNum);
        }
    }
}
