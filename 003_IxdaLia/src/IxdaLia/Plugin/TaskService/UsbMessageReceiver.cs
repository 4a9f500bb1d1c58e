/*
 * Turns window messages into device events for the rest of the program. HandleMessage is given
 * each message. Copy-data messages carry a slash-separated device string and an integer code that
 * says whether a device was added, removed, saved or restarted. The method raises the matching
 * event and updates UsbStatus. The add and remove branches share the usbdetected_r flag, so a
 * removal is reported late and is dropped if an add arrives during the wait.
 */
using IxdaLia.DataContract.Common;
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Threading;
using IxdaLia.DataContract;
using IxdaLia.Framework.Devices;
using IxdaLia.Framework.Network;
using IxdaLia.PlatformCommunicator.Network;
using System.Windows;
using IxdaLia.Setting.ViewModel;
using IxdaLia.Setting.Model;
using IxdaLia.Infrastructure;
using System.Management;
using System.Diagnostics;
using IxdaLia.Plugin.View;
using System.Windows.Media.Animation;
using System.Threading;
using IxdaLia.Setting.View;
using IxdaLia.UI.Windows;
using IxdaLia.PlatformCommunicator.PortCommunicator;
using System.Resources;
using IxdaLia.PhoneSuiteResources;
using System.Windows.Automation;
using IxdaLia.Plugin.Extension.Receiver;
using System.Threading.Tasks;

namespace IxdaLia.Plugin.TaskService
{
    internal class UsbMessageReceiver
    {
        private const int WM_COPYDATA = 0x004A;
        private const int ANDROID_ADDED = 200;
        private const int SAMSUNG_SAVEVI = 208;
        private const int SAMSUNG_RESTART = 209;
        private const int ANDROID_REMOVED = 210;
        private const int RESTART_END = 0x0771;
        private const int CMD_OPERATION_HS_USB_PROGRAMWILLCLOSED = 801;

        CopyDataStruct _usbcds_r;
        /// <summary>
        /// Set true by an add and false by a removal. The delayed removal task reads it after
        /// sleeping, so an add within that wait suppresses mydelegateSamsungMTPVIRemove and the
        /// reset of UsbStatus.
        /// </summary>
        bool usbdetected_r;
        internal event UsbDataDelegates.UsbDataHandler mydelegateSamsungMTPAdded;
        internal event UsbDataDelegates.UsbDataHandler mydelegateUsbDeviceAdded;
        internal event UsbMessageDelegates.UsbMessageHandler mydelegateSamsungMTPVISave;
        internal event UsbMessageDelegates.UsbMessageHandler mydelegateRestart;
        internal event UsbMessageDelegates.UsbMessageHandler mydelegateSamsungMTPVIRemove;
        internal event UsbNotifyDelegates.UsbNotifyHandler mydelegateUsbDeviceRemoved;
        internal Action mydelegateRestartEnd;

        public UsbMessageReceiver()
        {
        }

        /// <summary>
        /// Set by the add, VI-save and delayed-removal paths; the restart codes leave it unchanged.
        /// </summary>
        public DeviceDefine.UsbStatus UsbStatus { get; set; }

        /// <summary>
        /// e selects the message kind, f is the copy-data code and i points to a CopyDataStruct; c
        /// is not read.
        /// </summary>
        public void HandleMessage(IntPtr c, int e, IntPtr f, IntPtr i)
        {
            switch (e)
            {
                case WM_COPYDATA:
                    // Codes other than the four listed fall through without any effect.
                    switch ((int)f)
                    {
                        case ANDROID_ADDED:
                            {
                                usbdetected_r = true;
                                _usbcds_r = (CopyDataStruct)Marshal.PtrToStructure(i, typeof(CopyDataStruct));
                                // The add payload has the vendor at index 2 and the product at
                                // index 3, so "x/y/6353/11520" parses to vendor 6353 and product
                                // 11520. A string with fewer than four parts makes the index
                                // throw.
                                string[] _vidpid = _usbcds_r.lpData.Split('/');
                                uint VenderID_r = uint.Parse(_vidpid[2]);
                                uint ProductID_r = uint.Parse(_vidpid[3]);
                                // Both branches set the same status; they differ only in which
                                // event receives the raw payload.
                                if (VenderID_r == 6353 && (ProductID_r == 11520 || ProductID_r == 11521 || ProductID_r == 11522 || ProductID_r == 11523))
                                {
                                    UsbStatus = DeviceDefine.UsbStatus.GET_CONTROL_ACCESS;
                                    mydelegateSamsungMTPAdded?.Invoke(_usbcds_r.lpData);
                                }
                                else
                                {
                                    UsbStatus = DeviceDefine.UsbStatus.GET_CONTROL_ACCESS;
                                    this.mydelegateUsbDeviceAdded?.Invoke(_usbcds_r.lpData);
                                }
                                break;
                            }
                        case SAMSUNG_SAVEVI:
                            {
                                UsbStatus = DeviceDefine.UsbStatus.SAMSUNG_SAVEVI;
                                mydelegateSamsungMTPVISave?.Invoke(null);
                                break;
                            }
                        case SAMSUNG_RESTART:
                            {
                                mydelegateRestart?.Invoke(null);
                                break;
                            }
                        case ANDROID_REMOVED:
                            {
                                usbdetected_r = false;
                                // The struct is read into a local rather than the field, so the
                                // background task captures this removal's data and not a later
                                // add's.
                                CopyDataStruct usbcds_r = (CopyDataStruct)Marshal.PtrToStructure(i, typeof(CopyDataStruct));
                                // The removal payload has the serial first and the vendor and
                                // product after it, e.g. "SN/6353/11520" gives sn "SN".
                                string[] _vidpid = usbcds_r.lpData.Split('/');
                                string sn = _vidpid[0];
                                uint VenderID_r = uint.Parse(_vidpid[1]);
                                uint ProductID_r = uint.Parse(_vidpid[2]);

                                // Wait times: a payload longer than five characters sleeps ten
                                // seconds when IsAndroidModel is true and not at all otherwise; a
                                // shorter one sleeps three seconds.
                                Task.Run(() =>
                                {
                                    if (usbcds_r.lpData.Length > 5)
                                    {
                                        if (IsAndroidModel(VenderID_r, ProductID_r))
                                        {
                                            Thread.Sleep(10000);
                                        }
                                    }
                                    else
                                    {
                                        Thread.Sleep(3000);
                                    }
                                    // Runs on a pool thread, so the handlers of
                                    // mydelegateSamsungMTPVIRemove are called off the thread that
                                    // called HandleMessage.
                                    if (!usbdetected_r)
                                    {
                                        mydelegateSamsungMTPVIRemove?.Invoke(sn);
                                        UsbStatus = DeviceDefine.UsbStatus.UNKOWN;
                                    }
                                });
                                // Raised at once, before the delayed check above has run.
                                this.mydelegateUsbDeviceRemoved?.Invoke();
                                break;
                            }
                    }
                    break;
                case (int)0x0010:
                    // Passes the current process id with code 801 to
                    // Microsoft32.PostMsgToDetector.
                    Microsoft32.PostMsgToDetector(CMD_OPERATION_HS_USB_PROGRAMWILLCLOSED, Process.GetCurrentProcess().Id, 0);
                    break;
                case RESTART_END:
                    this.mydelegateRestartEnd?.Invoke();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true for every vendor ID except 0x18d1; the product ID is not used.
        /// </summary>
        private bool IsAndroidModel(uint VenderID_r, uint ProductID_r)
        {
            return !(VenderID_r == 0x18d1);
        }

    }
}
