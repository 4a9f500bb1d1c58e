/*
 * Connects to an Android device in accessory mode over USB through LibUsbDotNet, then sends framed
 * requests to it and raises received frames as events. DoAoaConnect must run first: it may check
 * or install the driver, then FindDevice opens the device and InitEndPoint opens its endpoints.
 * StartReceivAsync and every send use the device and endpoint objects directly. Queued operations
 * leave through ExcuteSend, and each frame starts with a big-endian session id and a type byte.
 * Types 1, 2 and 3 mark signed requests, cancels and file data. Every write ends in syncSend, and
 * any failure there calls DisconnectDevice, which tears the link down once per active session.
 */
using IxdaLia.Communicator.Common;
using IxdaLia.Communicator.SSPRequestOperations;
using IxdaLia.Core.Data;
using IxdaLia.DataContract;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.Common;
using IxdaLia.Infrastructure.USBLibs;
using LibUsbDotNet;
using LibUsbDotNet.Info;
using LibUsbDotNet.LibUsb;
using LibUsbDotNet.Main;
using ErrorCode = LibUsbDotNet.Main.ErrorCode;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace IxdaLia.Communicator.AoaSSP
{
    /// <summary>
    /// IsActive, LastRecvDataTime, CancelSessionId, CurContext and the heartbeat controller come
    /// from SFDevice and are shared with it.
    /// </summary>
    internal sealed class AoaDevice : SFDevice
    {
        /// <summary>
        /// Queue of pending request operations: PutSendOperation fills it and each ExcuteSend call
        /// takes at most one operation from it.
        /// </summary>
        private MessagePump _msgPump = null;
        /// <summary>
        /// Serializes single USB write transfers across all instances, because the field is static.
        /// </summary>
        private static object _usbwriterLock = new object();
        /// <summary>
        /// Makes the test and clear of IsActive atomic, so concurrent DisconnectDevice calls tear
        /// down only once.
        /// </summary>
        private static object _usbcloseLock = new object();
        /// <summary>
        /// Held for a whole multi-chunk loopSend, so chunks of two framed messages cannot
        /// interleave; direct syncSend calls do not take it.
        /// </summary>
        private static object sendLock = new object();

        private byte[] aoaReadBuffer = new byte[65536];
        /// <summary>
        /// Receives the reader's buffer and the count of valid bytes in it; only the first count
        /// bytes hold frame data.
        /// </summary>
        internal event AOAFrameRecievedDelegate AOAFrameReceivedEvent;

        public AoaDevice() : base()
        {
            _msgPump = new MessagePump();
        }

        /// <summary>
        /// Raw bytes go out as a single transfer with no session header or signature; the result is
        /// 0 if the transfer failed.
        /// </summary>
        public override int SendBytes(byte[] buffer)
        {
            return syncSend(buffer);
        }

        /// <summary>
        /// Only the caller that finds IsActive true continues; later or concurrent callers return
        /// at once, which keeps DisconnectDevice reentrant from syncSend and the reader callback.
        /// </summary>
        public override void DisconnectDevice()
        {
            lock (_usbcloseLock)
            {
                if (IsActive)
                {
                    IsActive = false;
                }
                else
                    return;
            }

            Log.Message("Closing USB Reader/Writer...");

            // Endpoints are aborted and disposed before the interface is released and the device
            // closed; nulling reader makes OnRxEndPointData drop any late data.
            if (reader != null)
            {
                try { reader.Abort(); }
                catch (Exception e) { Log.Message("Failed release usb:" + e.ToString()); }
                reader.Dispose();
                reader = null;
            }

            if (writer != null)
            {
                try { writer.Abort(); }
                catch (Exception e) { Log.Message("Failed release usb:" + e.ToString()); }
                writer.Dispose();
                writer = null;
            }

            try
            {
                if (MyUsbDevice != null)
                {
                    if (MyUsbDevice.IsOpen)
                    {
                        // Only a whole device (libusb-style) exposes IUsbDevice; interface 0 is
                        // the one FindDevice claimed.
                        IUsbDevice wholeUsbDevice = MyUsbDevice as IUsbDevice;
                        if (wholeUsbDevice != null)
                            wholeUsbDevice.ReleaseInterface(0);

                        MyUsbDevice.Close();
                    }
                    MyUsbDevice = null;
                }

                // Runs even when no device was ever opened, shutting down the library's USB
                // context.
                UsbDevice.Exit();
            }
            catch (Exception e) { Log.Message("Failed release usb:" + e.ToString()); }
        }

        /// <summary>
        /// Returns -1 when inactive, 0 when nothing is queued, 1 once a file upload thread has
        /// started, and otherwise the byte count from loopSend (0 on failure).
        /// </summary>
        public override int ExcuteSend()
        {
            if (IsActive == true)
            {
                // A cancel recorded by SendCancelRequest goes out before the next queued request,
                // and the id is reset so it is sent only once.
                if (CancelSessionId > 0)
                {
                    CancelSession(CancelSessionId);
                    CancelSessionId = 0;//reset
                }

                SSPRequestOperationBase op = null;
                op = _msgPump.getSendOp();
                if (op == null)
                    return 0;

                // The operation is registered with the session manager before any of its bytes are
                // sent.
                CurContext.CurSessionMgr.Add(op);

                // Only upload operations whose IsHeaderRequest is false stream on a thread; upload
                // header requests take the signed path below.
                bool isFileTransferOp = op is SSPUploadFileRequestOperation ? !(op as SSPUploadFileRequestOperation).IsHeaderRequest : false;
                // BitConverter gives host order, and the reversal makes the id big-endian on a
                // little-endian host, e.g. session 5 becomes 00 00 00 05.
                byte[] opSessionIdBytes = BitConverter.GetBytes(op.SessionId).Reverse().ToArray();
                if (isFileTransferOp == true)
                {
                    // The upload runs on its own highest-priority background thread, so ExcuteSend
                    // returns at once and the return value is not a byte count.
                    Thread t = new Thread(syncSendFile) { IsBackground = true, Priority = ThreadPriority.Highest };
                    t.Start(op);
                    return 1;
                }

                // A quit request is sent as its bare bytes in one transfer, with no header,
                // signature or chunking.
                if (op is SSPQuitRequestOperation)
                {
                    return syncSend(op.RequestToByteArray());
                }

                try
                {
                    byte[] opTransBytes = op.RequestToByteArray();
                    // Only the request payload is signed; the session header is not covered by the
                    // signature.
                    var sigBytes = RSACryptoService.Current.SignData(opTransBytes);
                    // The length covers signature plus payload but not the 9-byte header; for
                    // example 200 payload bytes and a 256-byte signature give 456, sent as 00 00
                    // 01 C8.
                    var totalBytesLen = BitConverter.GetBytes(opTransBytes.Length + sigBytes.Length).Reverse().ToArray();

                    // Frame layout: 4-byte session id, type byte 1, 4-byte length, signature,
                    // payload.
                    byte[] src = opSessionIdBytes.Concat(new byte[] { 1 })
                        .Concat(totalBytesLen)
                        .Concat(sigBytes)
                        .Concat(opTransBytes).ToArray();

                    return loopSend(src);
                }
                catch (Exception e)
                {
                    // After logging, the exception is rethrown to the caller of ExcuteSend.
                    Log.Message("Failed to Read data from socket input stream." + e.ToString());
                    throw e;
                }
            }
            else
            {
                return -1;
            }
        }

        public override void PutSendOperation(SSPRequestOperationBase op)
        {
            _msgPump.putSendOp(op);
        }

        /// <summary>
        /// Only records the id, and the cancel frame goes out on the next active ExcuteSend; ids of
        /// zero or below are ignored, and a second call before then overwrites the first.
        /// </summary>
        public override void SendCancelRequest(int sessionId)
        {
            if (sessionId > 0)
                CancelSessionId = sessionId;
        }

        /*
         * BEGIN Native USB API
         */

        static byte[] readBuffer = new byte[SFGerneralInfo.RECEIVE_BUFFER_SIZE_AOA];

        /*
         EndPoint value is 0x81 to read or 0x01 to write is what you get from a device driver, 
         but the usb transfer functions want this value like an integer. 
         So simply Convert.ToInt32(ep) and that will give you new int value your context needs.
         */
        byte wEp;
        /// <summary>
        /// InitEndPoint fills rEp and wEp; both stay 0 until it finds endpoints, and a zero value
        /// makes it fail.
        /// </summary>
        byte rEp;

        //A UsbEndpointWriter instance.
        UsbEndpointWriter writer;
        //A UsbEndpointReader instance.
        UsbEndpointReader reader;

        //A UsbDevice instance.
        UsbDevice MyUsbDevice;
        //A UsbDeviceFinder instance that specifies the MyUsbDevice we want to connect to.
        UsbDeviceFinder MyUsbFinder;


        /// <summary>
        /// Switches the reader to event-driven mode, so incoming data arrives through
        /// OnRxEndPointData; each call adds the handlers again.
        /// </summary>
        public override void StartReceivAsync()
        {
            if (MyUsbDevice.IsOpen)
            {
                reader.DataReceived += new EventHandler<EndpointDataEventArgs>(OnRxEndPointData);
                reader.DataReceivedEnabledChanged += new EventHandler<DataReceivedEnabledChangedEventArgs>(DataReceivedEnabledChanged);
                reader.DataReceivedEnabled = true;
            }
            else
            {
                Log.Message("Failed to start file read thread, device not connected.");
            }
        }

        /// <summary>
        /// Streams one upload as a series of type 3 packets until the operation returns no more
        /// data, is cancelled or a send fails.
        /// </summary>
        private void syncSendFile(object op)
        {
            // The heartbeat is paused for the whole upload and restarted in the finally block,
            // whatever way the loop ends.
            CurContext.CurHeartBeatController.StopHearBeat();
            Log.Message("Start sending file data...");

            SSPUploadFileRequestOperation fileOp = op as SSPUploadFileRequestOperation;
            byte[] packet = new byte[SFGerneralInfo.SEND_BUFFER_SIZE_AOA];
            // At most this many payload bytes are copied after the 9-byte header, which makes
            // 16384 bytes in all.
            int maxPayloadLength = 16375;

            // Header bytes 0 to 3 hold the big-endian session id and byte 4 the file-data type 3;
            // they are written once and reused for every packet.
            Array.Copy(BitConverter.GetBytes(fileOp.SessionId).Reverse().ToArray(), packet, 4);
            packet[4] = 3;

            int sent = 0;
            CurContext.CurHeartBeatController.StopHearBeat();
            try
            {
            while (true)
            {
                // Refreshes the receive timestamp on every packet, so the timestamp keeps moving
                // while the upload is running.
                LastRecvDataTime = DateTimeHelper.GetAbsoluteSeconds(DateTime.Now);
                // On cancellation a type 2 cancel frame is sent before leaving the loop.
                if (fileOp.CancelToken.IsCancellationRequested)
                {
                    CancelSession(fileOp.SessionId);
                    fileOp.RequestToByteArray();
                    break;
                }

                // Each call yields the next chunk of file data; null or empty means the file is
                // done.
                byte[] payload = fileOp.RequestToByteArray();
                if (payload == null || payload.Length == 0)
                    break;

                // Bytes 5 to 8 take the chunk length in big-endian order.
                Array.Copy(BitConverter.GetBytes(payload.Length).Reverse().ToArray(), 0, packet, 5, 4);
                if (payload.Length >= maxPayloadLength)
                {
                    Array.Copy(payload, 0, packet, 9, maxPayloadLength);
                }
                else
                {
                    Array.Copy(payload, 0, packet, 9, payload.Length);
                    // The array is trimmed to header plus payload, so a 100-byte final chunk goes
                    // out as 109 bytes.
                    packet = packet.Take(payload.Length + 9).ToArray();
                }

                try
                {
                    // syncSend counts the header bytes too, and that count is what Notification
                    // receives.
                    sent = syncSend(packet);
                    if (sent > 0)
                    {
                        fileOp.Notification(sent);
                    }
                    else if (packet.Length != 0)
                    {
                        Log.Message("Failed to send file data, transfer stopped.");
                        fileOp.HasError = true;
                        fileOp.SSPErrorCode = ixdezo.SSPFileIOError.FILE_IO_UNKNOW_ERROR;
                        fileOp.SFFileOpTask.Stop();
                        break;
                    }
                }
                catch (Exception e)
                {
                    // An exception from one packet is only logged, and the loop goes on to the
                    // next chunk.
                    Log.Message("Failed to send file data:" + e.ToString());
                }
            }
            }
            catch (Exception e)
            {
                Log.Message("Failed to send file data:" + e.ToString());
            }
            finally
            {
            CurContext.CurHeartBeatController.StartHeartBeat();
            }
        }

        /// <summary>
        /// Frames are raised only while the reader is still live and enabled, so data that arrives
        /// during or after DisconnectDevice is dropped.
        /// </summary>
        private void OnRxEndPointData(object sender, EndpointDataEventArgs e)
        {
            if (e.Count > 0)
            {
                LastRecvDataTime = DateTimeHelper.GetAbsoluteSeconds(DateTime.Now);
                if (MyUsbDevice != null && reader != null && !reader.IsDisposed && reader.DataReceivedEnabled)
                {
                    AOAFrameReceivedEvent?.Invoke(e.Buffer, e.Count);
                }
            }
        }

        /// <summary>
        /// Any error reported when the reader's enabled state changes ends the connection.
        /// </summary>
        private void DataReceivedEnabledChanged(object sender, DataReceivedEnabledChangedEventArgs e)
        {
            if (e.ErrorCode != ErrorCode.None)
            {
                DisconnectDevice();
            }
        }

        /// <summary>
        /// Cancel frame layout: session id, type 2, length 4, then the session id again; session 7
        /// gives 00 00 00 07 02 00 00 00 04 00 00 00 07.
        /// </summary>
        protected override void CancelSession(int sessionId)
        {
            byte[] cancelBytes = BitConverter.GetBytes(sessionId).Reverse().ToArray()
                                    .Concat(new byte[] { 2 })
                                    .Concat(BitConverter.GetBytes(4).Reverse()).ToArray()
                                    .Concat(BitConverter.GetBytes(sessionId).Reverse()).ToArray();

            // One transfer without sendLock, so it can fall between the chunks of a loopSend in
            // progress.
            syncSend(cancelBytes);
        }

        /// <summary>
        /// Performs one write transfer with a 100 ms timeout and returns the bytes written; on any
        /// failure it logs, disconnects and returns 0, and it throws nothing.
        /// </summary>
        internal int syncSend(byte[] buffer)
        {
            int count = 0;
            // Starts as a value other than None, so the closed-device path also counts as an error
            // and leads to disconnect.
            ErrorCode errorCode = (ErrorCode)(-16380);
            try
            {
                lock (_usbwriterLock)
                {
                    // MyUsbDevice is read without a null check, so a call after DisconnectDevice
                    // ends in the catch below.
                    if (MyUsbDevice.IsOpen)
                    {
                        UsbTransfer usbTransfer = null;
                        try
                        {
                            errorCode = writer.SubmitAsyncTransfer(buffer, 0, buffer.Length, 100,
                                out usbTransfer);
                            if (errorCode == ErrorCode.None)
                                usbTransfer.Wait(out count, true);
                        }
                        finally
                        {
                            if (usbTransfer != null)
                            {
                                // Cancel is called unless the transfer is both cancelled and
                                // completed, then the transfer is disposed on every path.
                                if (!usbTransfer.IsCancelled || !usbTransfer.IsCompleted)
                                    usbTransfer.Cancel();

                                usbTransfer.Dispose();
                            }
                        }
                    }
                    else
                    {
                        Log.Message("Failed to send data, device not connected.");
                    }
                }
                if (errorCode != ErrorCode.None)
                {
                    Log.Message("Error send data, error code:" + errorCode.ToString() + ",count:" + UsbDevice.LastErrorString);
                    // The exception carries the library's last error text, and the catch below
                    // logs it and disconnects.
                    throw new Exception(UsbDevice.LastErrorString);
                }
            }
            catch (Exception e)
            {
                Log.Message("Failed to send data:" + e.ToString());
                DisconnectDevice();
            }

            return count;
        }

        /// <summary>
        /// Polling read with a 100 ms timeout into the static readBuffer, copied into bytes, which
        /// must hold at least the count read; it returns 0 when inactive, on timeout or on error,
        /// and errors do not disconnect.
        /// </summary>
        internal int ReceiveBytes(ref byte[] bytes)
        {
            int count = 0;
            if (IsActive == true)
            {
                try
                {
                    //Reading from read pipe
                    if (MyUsbDevice.IsOpen)
                    {
                        UsbTransfer usbTransfer = null;
                        try
                        {
                            ErrorCode eReadError = reader.SubmitAsyncTransfer(readBuffer, 0, readBuffer.Length, 100,
                                out usbTransfer);
                            if (eReadError == ErrorCode.None)
                                usbTransfer.Wait(out count, true);
                        }
                        finally
                        {
                            if (usbTransfer != null)
                            {
                                if (!usbTransfer.IsCancelled || !usbTransfer.IsCompleted)
                                    usbTransfer.Cancel();

                                usbTransfer.Dispose();
                            }
                        }
                    }
                    else
                    {
                        Log.Message("Failed to receive data, device not connected.");
                    }
                }
                catch (Exception e)
                {
                    Log.Message(string.Format("Failed to receive {0} data:{1}", "AOA", e.ToString()));
                }

                if (count > 0)
                    Array.Copy(readBuffer, 0, bytes, 0, count);

                // The timestamp is refreshed on every active call, even when nothing was read.
                LastRecvDataTime = DateTimeHelper.GetAbsoluteSeconds(DateTime.Now);
            }
            return count;
        }

        /// <summary>
        /// Splits data into chunks of SEND_BUFFER_SIZE_AOA and returns data.Length on success or 0
        /// if any chunk fails; with a chunk size of 1000, 2500 bytes go as 1000, 1000 and 500.
        /// </summary>
        private int loopSend(byte[] data)
        {
            int count = 0;
            lock (sendLock)
            {
                int times = 0;
                int sendTotalLength = data.Length;
                count = 0;

                while (true)
                {
                    int currentSendLength = SFGerneralInfo.SEND_BUFFER_SIZE_AOA;
                    // The last chunk is whatever remains after the whole chunks already sent.
                    if ((sendTotalLength - (SFGerneralInfo.SEND_BUFFER_SIZE_AOA * times)) < SFGerneralInfo.SEND_BUFFER_SIZE_AOA)
                    {
                        currentSendLength = sendTotalLength - (SFGerneralInfo.SEND_BUFFER_SIZE_AOA * times);
                    }

                    byte[] currentSend = new byte[currentSendLength];

                    Array.Copy(data, times * SFGerneralInfo.SEND_BUFFER_SIZE_AOA, currentSend, 0, currentSendLength);

                    int len = this.syncSend(currentSend);

                    // count adds the chunk length, not syncSend's result, so a partial write still
                    // counts as the whole chunk.
                    if (len > 0)
                    { count = count + currentSendLength; }
                    else
                    {
                        count = 0;
                        break;
                    }

                    if (count >= sendTotalLength)
                        break;

                    times++;
                    // A 100 ms pause separates consecutive chunks of one message.
                    Thread.Sleep(100);
                }
            }
            return count;
        }

        /// <summary>
        /// Opens the device by vendor id, product id and interface GUID, sleeping 1 s between
        /// tries; after the sixth failure it tries the GUID alone once and gives up if that also
        /// fails.
        /// </summary>
        internal bool FindDevice(int vid, int pid)
        {
            Log.Message(@"Finding:");

            //vid, pid
            MyUsbFinder = new UsbDeviceFinder(vid, pid);
            Guid specifyGUID = new Guid(Constants.strLinkDeviceGUID);
            MyUsbFinder.DeviceInterfaceGuid = specifyGUID;

            int tryCount = 0;
            do
            {
                MyUsbDevice = UsbDevice.OpenUsbDevice(MyUsbFinder);
                if (MyUsbDevice == null)
                {
                    tryCount++;
                    if (tryCount > 5)
                    {
                        // The fallback ignores vid and pid, so it opens whatever device matches
                        // the GUID.
                        if (UsbDevice.OpenUsbDevice(ref specifyGUID, out MyUsbDevice))
                        {
                            break;
                        }
                        else
                        {
                            Log.Message("USB Device not found.");
                            return false;
                        }
                    }
                    else
                    {
                        Log.Message("USB Device not found, keep trying...");
                    }

                    Thread.Sleep(1000);
                }
            } while (MyUsbDevice == null);
            Log.Message("USB Device found.");

            // If this is a "whole" usb device (libusb-win32, linux libusb)
            // it will have an IUsbDevice interface. If not (WinUSB) the 
            // variable will be null indicating this is an interface of a 
            // device.
            IUsbDevice wholeUsbDevice = MyUsbDevice as IUsbDevice;
            // Configuration 1 and interface 0 are selected here, and DisconnectDevice releases the
            // same interface.
            if (wholeUsbDevice != null)
            {
                wholeUsbDevice.SetConfiguration(1);
                wholeUsbDevice.ClaimInterface(0);
            }

            return true;
        }

        /// <summary>
        /// Scans every endpoint of every configuration and interface; IDs above 128 (IN direction
        /// bit set) become the read endpoint and the rest the write endpoint, and the last one
        /// found of each kind wins.
        /// </summary>
        internal bool InitEndPoint()
        {
            Log.Message("Init EndPoint.");
            for (int iConfig = 0; iConfig < MyUsbDevice.Configs.Count; iConfig++)
            {
                ReadOnlyCollection<UsbInterfaceInfo> interfaceInfoList = MyUsbDevice.Configs[iConfig].InterfaceInfoList;
                for (int iInterface = 0; iInterface < interfaceInfoList.Count; iInterface++)
                {
                    ReadOnlyCollection<UsbEndpointInfo> endpointInfoList = interfaceInfoList[iInterface].EndpointInfoList;

                    for (int iEndpoint = 0; iEndpoint < endpointInfoList.Count; iEndpoint++)
                    {
                        //Ep is 0x81 or 0x01
                        if (endpointInfoList[iEndpoint].Descriptor.EndpointID > 128)
                        {
                            rEp = endpointInfoList[iEndpoint].Descriptor.EndpointID;
                        }
                        else
                        {
                            wEp = endpointInfoList[iEndpoint].Descriptor.EndpointID;
                        }
                    }
                }
            }

            if (wEp == 0 || rEp == 0)
            {
                Log.Message("Init EndPoint failed !");
                return false;
            }

            writer = MyUsbDevice.OpenEndpointWriter((WriteEndpointID)wEp);
            reader = MyUsbDevice.OpenEndpointReader((ReadEndpointID)rEp);

            // The reader's buffer matches RECEIVE_BUFFER_SIZE_AOA, the size of the static
            // readBuffer that ReceiveBytes uses.
            reader.ReadBufferSize = SFGerneralInfo.RECEIVE_BUFFER_SIZE_AOA;

            Log.Message("Init EndPoint done.");

            return true;
        }

        /// <summary>
        /// Returns true and sets IsActive only when both FindDevice and InitEndPoint succeed; any
        /// exception gives false.
        /// </summary>
        internal bool DoAoaConnect()
        {
            bool ret = true;
            Log.Message("Do AOA connecting...");
            try
            {
                //5-AOADriver Intestall
                int vid = (int)CurContext.CurRemoteClient.VenderID;
                int pid = (int)CurContext.CurRemoteClient.ProductID;

                if (vid == 0x18D1)
                {
                    // The driver check and install run only for these two product ids under this
                    // vendor id; other devices go straight to FindDevice.
                    if (pid == 0x2D00
                            || pid == 0x2D01)
                    {
                        // X4 gives four uppercase, zero-padded hex digits, e.g. 0x2D01 becomes
                        // "2D01".
                        var vidStr = string.Format("{0:X4}", vid);
                        var pidStr = string.Format("{0:X4}", pid);
                        Log.Message("AOA 2 Device Detected, vid=" + vidStr + ",pid=" + pidStr);

                        var driverInstalled = IsAoaDriverInstalled(vidStr, pidStr);

                        Log.Message("IsAOADriverInstalled:" + (driverInstalled == null ? "Unknown" : driverInstalled.ToString()));

                        // An unknown result (null) also triggers installation, as false does.
                        if (driverInstalled != true)
                        {
                            InstallAoaDriver(vidStr, pidStr);
                        }

                        Report.Message(ReportEvent.UsbDebuggingStatus, "", (int)AndroidUsbDebuggingStatus.Connecting_AOA);
                    }
                }

                Log.Message("VID =" + vid.ToString("X4") + ", PID = " + pid.ToString("X4"));

                ret = FindDevice(vid, pid);

                if (ret == true)
                {
                    Log.Message("FindDevice success.");
                    ret = InitEndPoint();
                }
            }
            catch (Exception ex)
            {
                ret = false;
                Log.Message("Failed to do VID connecting:" + ex.ToString());
            }

            if (ret == true)
                IsActive = true;

            return ret;
        }

        /// <summary>
        /// Returns null when the inf file is missing or the checker's output starts with the
        /// exception header; true when a line reports the driver or the fallback finds the device;
        /// otherwise false.
        /// </summary>
        public static bool? IsAoaDriverInstalled(string vid, string pid)
        {
            Log.Message("IsAoaDriverInstalled....");

            string strInfFilePath = "";

            //AOA Driver Inf file
            if (Utils.InternalCheckIsWow64())
            {
                //AMD64 32-bit 
                strInfFilePath = Utils.GetAppDir() + "AOAUSBDriverInstaller\\USB_Driver\\AndroidUsbDeviceDriver_X64.inf";
            }
            else
            {
                //x86 32-bit 
                strInfFilePath = Utils.GetAppDir() + "AOAUSBDriverInstaller\\USB_Driver\\AndroidUsbDeviceDriver_X86.inf";
            }


            if (!System.IO.File.Exists(strInfFilePath))
            {
                Log.Message("Inf File not exist, path:" + strInfFilePath + ", please re-install the " + Constants.AppName + " or Android Cloud Helper!");
                return null;
            }

            const string kAdbInterfaceName = "2d";
            const string kNormalInterfaceName = "00";
            string interfaceName = kNormalInterfaceName; //00 as default

            // Comparison is case-insensitive on the caller's side only, since the inputs are
            // upper-cased; a match selects the "2d" interface suffix.
            if (vid.ToUpper() == Constants.AndroidVID && pid.ToUpper() == Constants.AdbPID)
            {
                interfaceName = kAdbInterfaceName; //2d while in adb mode
            }

            // With vid "18D1", pid "2D01" and the default interface this gives "checkDriverInstall
            // 18D1 2D01 mi_00".
            string arg = string.Format(@"checkDriverInstall {0} {1} mi_{2}", vid, pid, interfaceName);

            // The check is run by the driver installer of the same bitness; the inf file is data, not a program.
            var r = ProcessHelper.Run(Utils.GetAppDir() + (Utils.InternalCheckIsWow64() ? "AOAUSBDriverInstaller\\usb_driver_amd64.exe" : "AOAUSBDriverInstaller\\usb_driver_x86.exe"), arg);
            if (r.OutputString != null)
            {
                if (r.OutputString.StartsWith(Constants.ExceptionHeader) == true)
                {
                    Log.Message("CheckDriverInstall process failed.");
                    return null;
                }

                // Output is split on newlines and each line has a trailing carriage return
                // trimmed, so CRLF and LF output both match.
                string[] lines = r.OutputString.Split('\n');

                const string kDriverInstalledFlag = "Driver Installed";
                for (int ix = 0; ix < lines.Length; ix++)
                {
                    string lnmi = lines[ix].TrimEnd('\r');
                    if (lnmi.Contains(kDriverInstalledFlag) == true)
                    {
                        return true;
                    }
                }
            }
            else
            {
                Log.Message("CheckDriverInstall process exit with null, use USBClass.GetUSBDevice instead");

                // vid and pid must be hex strings; anything else makes uint.Parse throw.
                uint v = uint.Parse(vid, NumberStyles.HexNumber);
                uint p = uint.Parse(pid, NumberStyles.HexNumber);

                List<USBClass.DeviceProperties> dpList = new List<USBClass.DeviceProperties>();
                USBClass.GetUSBDevice(v, p, ref dpList);
                // In this fallback, any enumerated device with the ids counts as installed.
                if (dpList.Count > 0)
                {
                    Log.Message("Device Found Detected");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Picks the installer by process bitness, returns early if the installer or inf folder is
        /// missing, and then runs it once silently. If the check afterwards reports false (not
        /// null), it runs the installer again through RunAsAsmin and checks once more.
        /// </summary>
        public static void InstallAoaDriver(string vid, string pid)
        {
            Log.Message("InstallAoaDriver:" + vid + ",pid=" + pid);
            string exePath = "";

            //AOA Driver Installer
            if (Utils.InternalCheckIsWow64())
            {
                exePath = Utils.GetAppDir() + "AOAUSBDriverInstaller\\usb_driver_amd64.exe";
            }
            else
            {
                exePath = Utils.GetAppDir() + "AOAUSBDriverInstaller\\usb_driver_x86.exe";
            }

            if (!System.IO.File.Exists(exePath))
            {
                Log.Message("Installer path:" + exePath + ", please re-install the " + Constants.AppName + " or Android Cloud Helper!");
                return;
            }

            //Inf Path
            string infPath = Utils.GetAppDir() + "AOAUSBDriverInstaller\\USB_Driver\\";
            if (!System.IO.Directory.Exists(infPath))
            {
                Log.Message("Installer path:" + infPath + ", please re-install the " + Constants.AppName + " or Android Cloud Helper!");
                return;
            }

            string arg = @"-install -path """ + infPath + "\\\" -title_msg " + Constants.AppName + "CurTaskTitle";

            Log.Message("Installer path:" + exePath + ",args:" + arg);

            //Single run, to slient install.
            ProcessHelper.Run(exePath, arg);

            //Just try one more time
            var isInstalled = IsAoaDriverInstalled(vid, pid);
            // A null result (check could not run) does not lead to the second, elevated attempt.
            if (isInstalled == false)
            {
                Log.Message("Re-try to install Driver With ASMIN");
                ProcessHelper.RunAsAsmin(exePath, arg);

                isInstalled = IsAoaDriverInstalled(vid, pid);
                if (isInstalled == false)
                {
                    // Nothing is returned or thrown on final failure; DoAoaConnect goes on to
                    // FindDevice regardless.
                    Log.Message("Final Failed to install AOA Driver in AMIN Context...");
                }
            }
        }
    }
}
