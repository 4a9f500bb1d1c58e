/*
 * Does the adb-side work of a connection. It parses the device identifier, checks or installs the
 * USB driver, classifies the device from adb's device list, installs or upgrades the companion
 * APK, sets up port forwarding, opens the socket to the forwarded port and runs the handshake.
 * _localPort is written by DoForwardIPPortOK and read by DoAdbConnect, so forwarding must succeed
 * before connecting. Most failures go to CurRemoteClient.HandleError and a false or FAILED result
 * rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using IxdaLia.Infrastructure;

using IxdaLia.Infrastructure.USBLibs;
using IxdaLia.Communicator.Common;
using IxdaLia.DataContract;
using IxdaLia.Core.Data;
using IxdaLia.Core;

using System.Runtime.CompilerServices;

using WcfIxdaLiaDataContract = IxdaLia.DataContract.WcfIxdaLiaDataContract;
namespace IxdaLia.Communicator.AdbSSP
{
    internal sealed class AdbDataController: SFSSPDataController
    {
        /// <summary>
        /// Stays 0 until DoForwardIPPortOK reaches the forwarding step.
        /// </summary>
        private int _localPort;

        private AdbDevice CurDevice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{ return this._curContext.CurDevice as AdbDevice; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoAdbConnect()
        {
            bool result = false;
            try
            {
                // A successful connect subscribes the frame handler. Calling this again adds the
                // handler a second time.
                // The host of the forwarded port comes from IXDALIA_ADB_HOST when set, else the code's own.
                bool flag = this.CurDevice.ConnectedTo(Environment.GetEnvironmentVariable("IXDALIA_ADB_HOST") ?? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22182), this._localPort);
                if (flag)
                {
                    this.CurDevice.SocketFrameReceivedEvent += new SocketFrameReceivedDelegate(this._curDevice_SSPFrameReceivedEvent);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller only sees false.
                Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22204) + ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// adbstr holds four '/'-separated parts: vendor name, serial number, vendor id and product
        /// id. For example, "Vendor/ABC123/1234/5678" gives serial ABC123, VenderID 1234 and
        /// ProductID 5678. Fewer than four parts, or ids that aren't numbers, throw from the
        /// indexing or uint.Parse, and nothing here catches that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoForwardIPPortOK(string adbstr, ref int errCode)
        {
            this._deviceUUID = adbstr;
            string[] array = adbstr.Split(new char[]
            {
                '/'
            });
            this._curContext.CurRemoteClient.VendorName = array[0];
            this._deviceSN = array[1];
            this._curContext.CurRemoteClient.VenderID = uint.Parse(array[2]);
            this._curContext.CurRemoteClient.ProductID = uint.Parse(array[3]);
            string vId = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20538), this._curContext.CurRemoteClient.VenderID);
            string pId = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20538), this._curContext.CurRemoteClient.ProductID);
            bool? driverInstalled = AdbHelper.IsAdbDriverInstalled(vId, pId);
            // The driver is installed only when the check answers false; a null answer skips
            // installation.
            if ((driverInstalled.GetValueOrDefault() == false) & (driverInstalled != null))
            {
                AdbHelper.InstallAdbDriver(vId, pId);
            }
            Report.Message(ReportEvent.ConnectingPrepare, "", 1);
            // A NotOnline device gets one second chance after one second.
            WcfIxdaLiaDataContract.SFDeviceStatus deviceAdbStatus = this.getDeviceAdbStatus(this._deviceSN);
            if (deviceAdbStatus == WcfIxdaLiaDataContract.SFDeviceStatus.NotOnline)
            {
                Thread.Sleep(1000);
                deviceAdbStatus = this.getDeviceAdbStatus(this._deviceSN);
            }
            // Only ClientNeeded goes on to the APK and forwarding steps. Every other status ends
            // here with false, and most of them are reported through HandleError.
            if (deviceAdbStatus != WcfIxdaLiaDataContract.SFDeviceStatus.ClientNeeded)
            {
                if (deviceAdbStatus == WcfIxdaLiaDataContract.SFDeviceStatus.SFDeviceStatusOffline)
                {
                    this._curContext.CurRemoteClient.HandleError(ErrorCode.ADBErrorCodeDeviceOffline);
                }
                else
                {
                    if (deviceAdbStatus == WcfIxdaLiaDataContract.SFDeviceStatus.NotOnline)
                    {
                        this._curContext.CurRemoteClient.HandleError(ErrorCode.NotOnline);
                    }
                    else
                    {
                        if (deviceAdbStatus == WcfIxdaLiaDataContract.SFDeviceStatus.NoDriver)
                        {
                            this._curContext.CurRemoteClient.HandleError(ErrorCode.NoDriver);
                        }
                        else
                        {
                            if (deviceAdbStatus == WcfIxdaLiaDataContract.SFDeviceStatus.ClientInstalled)
                            {
                                this._curContext.CurRemoteClient.HandleError(ErrorCode.ClientInstalled);
                            }
                            else
                            {
                                if (deviceAdbStatus == WcfIxdaLiaDataContract.SFDeviceStatus.Error_TooMuchDevice)
                                {
                                    Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22238));
                                    // The first too-many-devices result only sets errCode to 101
                                    // and reports nothing. If the caller passes 101 back on a
                                    // later call, the same result is reported as ClientInstalled.
                                    if (errCode == 101)
                                    {
                                        Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22296));
                                        this._curContext.CurRemoteClient.HandleError(ErrorCode.ClientInstalled);
                                    }
                                    else
                                    {
                                        errCode = 101;
                                    }
                                }
                            }
                        }
                    }
                }
                Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22380));
                return false;
            }
            Log.Message(string.Concat(new object[]
            {
                btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22424), 
                AdbHelper.SerialNum, 
                btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22484), 
                AdbHelper.LocalPort
            }));
            // SerialNum is set by getDeviceAdbStatus from the matching list line, so a blank value
            // means no line matched the serial.
            if (string.IsNullOrWhiteSpace(AdbHelper.SerialNum))
            {
                this._curContext.CurRemoteClient.HandleError(ErrorCode.ADBErrorCodeDeviceOffline);
                Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22380));
                return false;
            }
            Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22512));
            // adb is restarted and the old APK removed before the installed version is read.
            AdbHelper.TryAndRestartAdb();
            AdbHelper.UninstallOldAdbApk();
            Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22582));
            int num = 0;
            // num receives the installed version and is used only when the APK is found.
            if (!AdbHelper.IsApkInstalled(ref num))
            {
                Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22658));
                if (!AdbHelper.InstallApk())
                {
                    this._curContext.CurRemoteClient.HandleError(ErrorCode.ClientInstallFailed);
                    Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22380));
                    return false;
                }
                Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22770));
            }
            else
            {
                Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22834) + num);
                // Upgrades when the bundled version is newer. For example, installed 3 and current
                // 5 leads to uninstall, install and a re-read. Install runs only if uninstall
                // succeeded, and its result is not checked; the re-read version is only logged.
                if (AdbHelper.CURRENT_APK_VERSION > num)
                {
                    Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22946) + 201);
                    if (AdbHelper.UninstallApk())
                    {
                        AdbHelper.InstallApk();
                    }
                    num = 0;
                    AdbHelper.IsApkInstalled(ref num);
                    Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23046) + num);
                }
            }
            Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23130));
            // Forwarding runs before the port is copied, because DoAdbConnect connects to this
            // _localPort.
            AdbHelper.AdbForward();
            AdbHelper.AdbIsReady = true;
            this._localPort = AdbHelper.LocalPort;
            bool result = true;
            Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22380));
            return result;
        }

        /// <summary>
        /// Sends the handshake, then reads replies until one parses to the success text. connResult
        /// is SUCCESS only when that break is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FinalHandShake(out WcfIxdaLiaDataContract.ConnectionResult connResult)
        {
            connResult = WcfIxdaLiaDataContract.ConnectionResult.FAILED;
            int attempts = 0;
            bool apkVersionLow = false;
            byte[] handShakeBytes = CommunicationDataHelper.GetHandShakeBytes();
            while (this.CurDevice.SendBytes(handShakeBytes) <= 0)
            {
                // attempts++ > 30 gives up on the 32nd failed send, after 31 sleeps of 100 ms
                // (about 3.1 s), with connResult still FAILED.
                if (attempts++ > 30)
                {
                    Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23188));
                    return;
                }
                Thread.Sleep(100);
            }
            // The receive loop gets its own budget. Only empty reads use it, and data does not
            // reset it, so replies that match neither text keep the loop reading.
            attempts = 0;
            while (true)
            {
                // Each read is parsed on its own, with a fresh list and buffer.
                List<byte> list = new List<byte>();
                byte[] buffer = new byte[SFGerneralInfo.RECEIVE_BUFFER_SIZE];
                int received = this.CurDevice.ReceiveBytes(ref buffer);
                if (received <= 0)
                {
                    if (attempts++ > 30)
                    {
                        return;
                    }
                    Thread.Sleep(100);
                    continue;
                }
                list.AddRange(buffer.Take(received));
                // After a version-low reply, the next non-empty read also reports ClientVerFailed
                // before it is parsed, and then the flag clears.
                if (apkVersionLow)
                {
                    apkVersionLow = false;
                    this._curContext.CurRemoteClient.HandleError(ErrorCode.ClientVerFailed);
                }
                string text = CommunicationDataHelper.HandleHandShakeBytes(list);
                Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23308) + text + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(19582));
                bool flag5 = text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11382);
                if (flag5)
                {
                    apkVersionLow = true;
                    this._curContext.CurRemoteClient.HandleError(ErrorCode.ErrorCodeApkVersionLow);
                }
                else
                {
                    bool flag6 = text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(550);
                    if (flag6)
                    {
                        break;
                    }
                }
            }
            connResult = WcfIxdaLiaDataContract.ConnectionResult.SUCCESS;
            // Starts asynchronous receiving, which delivers frames to the handler that
            // DoAdbConnect subscribed.
            this.CurDevice.StartReceivAsync();
        }

        /// <summary>
        /// Polls the adb device list up to three times, one second apart. It stops early once the
        /// list is non-empty and no line has either multi-device marker. Once a marker is seen,
        /// singleDevice never returns to true, so the remaining polls still run and the result is
        /// Error_TooMuchDevice. Three empty polls give NoDriver after about 3 s.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WcfIxdaLiaDataContract.SFDeviceStatus getDeviceAdbStatus(string serialnumber)
        {
            Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23352) + serialnumber);
            // This default is returned when no line starts with the serial, or when the matching
            // line has none of the three status markers checked below.
            WcfIxdaLiaDataContract.SFDeviceStatus result = WcfIxdaLiaDataContract.SFDeviceStatus.ClientInstalled;
            List<string> list = null;
            bool singleDevice = true;
            for (int i = 0; i < 3; i++)
            {
                list = AdbHelper.ListDevices();
                if (list.Count > 0)
                {
                    foreach (string current in list)
                    {
                        bool flag3 = current.Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23426)) || current.Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23474));
                        if (flag3)
                        {
                            singleDevice = false;
                            break;
                        }
                    }
                    if (singleDevice)
                    {
                        break;
                    }
                }
                Thread.Sleep(1000);
            }
            WcfIxdaLiaDataContract.SFDeviceStatus result2;
            if (!singleDevice)
            {
                result2 = WcfIxdaLiaDataContract.SFDeviceStatus.Error_TooMuchDevice;
            }
            else
            {
                if (list != null)
                {
                    if (list.Count == 0)
                    {
                        result = WcfIxdaLiaDataContract.SFDeviceStatus.NoDriver;
                    }
                    else
                    {
                        foreach (string current2 in list)
                        {
                            // Matching is by case-insensitive prefix and the first match decides,
                            // so serial "ABC" also matches a line for "ABC123". SerialNum takes
                            // the text before the first tab; "ABC123<TAB>rest" gives "ABC123".
                            if (current2.StartsWithIgnoreCase(serialnumber))
                            {
                                AdbHelper.SerialNum = current2.Split(new char[]
                                {
                                    '\t'
                                })[0];
                                // The markers are checked in a fixed order (NotOnline, then
                                // ClientNeeded, then offline), so a line that contains several
                                // takes the first.
                                bool flag9 = current2.Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23526));
                                if (flag9)
                                {
                                    result = WcfIxdaLiaDataContract.SFDeviceStatus.NotOnline;
                                    break;
                                }
                                bool flag10 = current2.Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11030));
                                if (flag10)
                                {
                                    result = WcfIxdaLiaDataContract.SFDeviceStatus.ClientNeeded;
                                    break;
                                }
                                bool flag11 = !current2.Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23554));
                                if (flag11)
                                {
                                    break;
                                }
                                result = WcfIxdaLiaDataContract.SFDeviceStatus.SFDeviceStatusOffline;
                                break;
                            }
                        }
                    }
                }
                Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23572) + result);
                result2 = result;
            }
            return result2;
        }
    }
}
