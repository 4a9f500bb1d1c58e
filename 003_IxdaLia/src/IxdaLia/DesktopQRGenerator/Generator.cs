/*
 * Runs a background TCP listener on this machine's local IPv4 address and an OS-chosen port, and
 * reports what happens through events. Start launches the listen loop on a pool task. The loop
 * accepts one socket at a time, reads up to 22 ASCII bytes, raises QRClientConnectingEvent with
 * that text and registers it as a WIFI remote client tag. Stop clears the created flag and closes
 * the listener, so the blocking accept throws and the loop ends. GetLocalIP picks the bind
 * address, and RunCmd is a separate helper that returns a process's standard output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;

using IxdaLia.Infrastructure;
using IxdaLia.WifiScan;
using IxdaLia.Infrastructure.Common;
using HCom = IxdaLia.DataContract.WcfIxdaLiaDataContract;


namespace IxdaLia.DesktopQRGenerator
{
    class Generator
    {

        /// <summary>
        /// ListenOk gets the bound endpoint as "address:port", ListenFail gets "CreateQRServerFail"
        /// or "CloseQRServer", StatusChanged re-sends the endpoint, and ClientConnecting gets the
        /// text received from a client.
        /// </summary>
        public event QRScanServerStateChanged QRServerListenOkEvent;
        public event QRScanServerStateChanged QRServerListenFailEvent;
        public event QRScanServerStateChanged QRServerStatusChangedEvent;
        public event QRScanServerStateChanged QRClientConnectingEvent;

        public static Generator Ins
        {
            get
            {
                return _ins;
            }
        }

        /// <summary>
        /// Created eagerly; the private constructor leaves Ins as the only way to reach an
        /// instance.
        /// </summary>
        private static Generator _ins = new Generator();
        TcpListener _ixdaLiaQRServer = null;
        Task _serverListenTask = null;
        /// <summary>
        /// One buffer is shared by all connections, which works because the accept loop handles
        /// them one after another on a single task.
        /// </summary>
        private byte[] _receiveByte = new byte[22];
        /// <summary>
        /// Keeps the accept loop running; only Stop clears it.
        /// </summary>
        private bool _isIxdaLiaQRServerCreate = false;

        private Generator()
        {
        }
        public void Start()
        {
            // A new listen task starts only when there is none or the last one is no longer
            // Running; otherwise the current endpoint is announced again instead of opening a
            // second listener.
            if (_serverListenTask == null || _serverListenTask.Status != TaskStatus.Running)
            {
                _serverListenTask = Task.Run(() => TaskRunServerSocketListen());
            } else
            {
                if (_ixdaLiaQRServer != null)
                {
                    QRServerStatusChangedEvent?.Invoke(_ixdaLiaQRServer.Server.LocalEndPoint.ToString());
                }
            }
        }
        public void Stop()
        {
            // Stop does nothing unless a listener was created, so the repeated calls from the
            // listen task's catch blocks do no harm.
            if (_isIxdaLiaQRServerCreate)
            {
                _isIxdaLiaQRServerCreate = false;
                // Stopping the listener makes a pending AcceptSocket throw. With the flag already
                // false, the loop's catch calls Stop as a no-op, raises "CloseQRServer" and exits.
                _ixdaLiaQRServer?.Stop();
                _ixdaLiaQRServer?.Server.Close();
                _ixdaLiaQRServer?.Server.Dispose();
                _ixdaLiaQRServer = null;
            }
        }

        private void TaskRunServerSocketListen()
        {
            // Without a local IPv4 address nothing is bound and only the failure event is raised.
            string localIP = GetLocalIP();
            if (!string.IsNullOrEmpty(localIP))
            {
                try
                {
                    _ixdaLiaQRServer = new TcpListener(new IPEndPoint(IPAddress.Parse(localIP), 0));
                    _ixdaLiaQRServer.Start();
                    _isIxdaLiaQRServerCreate = true;
                    QRServerListenOkEvent?.Invoke(_ixdaLiaQRServer.Server.LocalEndPoint.ToString());
                }
                catch (Exception err)
                {
                    // After a failed creation the flag stays false, so the accept loop below never
                    // runs.
                    Stop();
                    QRServerListenFailEvent?.Invoke("CreateQRServerFail");
                    Log.Message("IxdaLiaQRServer Create Fail:" + err.ToString());
                }
                while (_isIxdaLiaQRServerCreate)
                {
                    try
                    {
                        // Each accepted socket is fully handled before the next accept, so a slow
                        // client delays later ones by up to the receive timeout.
                        TaskRunRecieveDirectCommand(_ixdaLiaQRServer.AcceptSocket());
                    }
                    catch (Exception err)
                    {
                        Stop();
                        QRServerListenFailEvent?.Invoke("CloseQRServer");
                        Log.Message("IxdaLiaQRServer Stop:" + err.ToString());
                    }
                }
            } else
            {
                QRServerListenFailEvent?.Invoke("CreateQRServerFail");
            }
        }

        private void TaskRunRecieveDirectCommand(Socket handler)
        {
            try
            {
                // 3000 ms caps how long a client that sends nothing can block the loop.
                handler.ReceiveTimeout = 3000;
                // One Receive call. A longer message is cut at 22 bytes, a message split across
                // TCP segments may arrive in part, and 0 means the client closed without sending.
                int bytesRec = handler.Receive(_receiveByte, 22, SocketFlags.None);
                handler.Close();
                handler.Dispose();
                if (bytesRec > 0)
                {
                    // Only the received count is decoded, so leftover bytes from an earlier,
                    // longer message are not included.
                    string phoneInfo = Encoding.ASCII.GetString(_receiveByte, 0, bytesRec);
                    QRClientConnectingEvent?.Invoke(phoneInfo);
                    SFCommunicator.RemoteInterface.Ins.AddWifiRmoteClientTag(HCom.ConnectionTypeEnum.WIFI, phoneInfo);
                }
            }
            catch (IOException err)
            {
                Log.Message("android timeout:" + err.ToString());
            }
            catch (Exception err)
            {
                // A receive timeout surfaces as a SocketException and lands here rather than in
                // the IOException branch.
                handler.Close();
                handler.Dispose();
                Log.Message("android timeout:" + err.ToString());
            }
        }

        public string GetLocalIP()
        {
            try
            {
                // Three steps in order: the first up Wi-Fi interface, then an up non-wireless
                // interface whose registry connection entry has a PnpInstanceID beginning "PCI",
                // then the local end of an outgoing TCP connection. A match returns at once, even
                // when it yields null.
                NetworkInterface[] fNetInterface = NetworkInterface.GetAllNetworkInterfaces();
                //check wifi
                foreach (NetworkInterface fInterface in fNetInterface)
                {
                    if (fInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 &&
                        fInterface.OperationalStatus == OperationalStatus.Up)
                    {
                        return GetLocalIPString(fInterface.GetIPProperties().UnicastAddresses);
                    }
                }
                //check no name wifi
                foreach (NetworkInterface fInterface in fNetInterface)
                {
                    if (fInterface.NetworkInterfaceType != NetworkInterfaceType.Wireless80211 &&
                        fInterface.OperationalStatus == OperationalStatus.Up)
                    {
                        // The interface Id selects that adapter's entry under a fixed registry
                        // class key.
                        string keyName = @"SYSTEM\CurrentControlSet\Control\Network\{4d36e972-e325-11ce-bfc1-08002be10318}\"
                             + fInterface.Id + @"\Connection";
                        RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName, false);
                        if (regKey != null)
                        {
                            string PnpInstanceID = regKey.GetValue("PnpInstanceID", "").ToString();
                            int MediaSubType = Convert.ToInt32(regKey.GetValue("MediaSubType", 0));
                            // The length check keeps Substring from throwing on short or empty
                            // IDs.
                            if (PnpInstanceID.Length > 3 && PnpInstanceID.Substring(0, 3) == "PCI")
                            {
                                return GetLocalIPString(fInterface.GetIPProperties().UnicastAddresses);
                            }
                        }
                    }
                }
                //no answer, check by use socket
                TcpClient client = new TcpClient();
                // Connecting makes the OS choose the outgoing local address. The host comes from
                // IXDALIA_ROUTE_HOST or a fixed default, on port 80; a failed connect throws and
                // ends in null.
                client.Connect(Environment.GetEnvironmentVariable("IXDALIA_ROUTE_HOST") ?? "8.8.8.8", 80);
                string path = ((IPEndPoint)client.Client.LocalEndPoint).Address.ToString();
                client.Close();
                return path;
            }
            catch (Exception) { }
            // Any exception in the steps above gives null, which the listen task treats as
            // "CreateQRServerFail".
            return null;
        }
        private string GetLocalIPString(UnicastIPAddressInformationCollection uIPAddrCollection)
        {
            foreach (UnicastIPAddressInformation uIPAddrInfo in uIPAddrCollection)
            {
                // Returns the first IPv4 address in collection order and ignores IPv6; an
                // interface with only IPv6 gives null.
                if (uIPAddrInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return uIPAddrInfo.Address.ToString();
                }
            }
            return null;
        }
        /// <summary>
        /// 执行DOS命令，返回DOS命令的输出
        /// </summary>
        /// <param name="dosCommand">dos命令</param>
        /// <param name="arguments">命令参数</param>
        /// <param name="isneedtrace">是否显示执行输出到Debug输出选项框</param>
        public string RunCmd(string dosCommand, string arguments, bool isneedtrace)
        {
            try
            {
                if (isneedtrace)
                {
                    System.Diagnostics.Trace.WriteLine(dosCommand + " " + arguments);
                }

                Process p = new Process();
                p.StartInfo.FileName = dosCommand;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.Arguments = arguments;
                p.StartInfo.RedirectStandardOutput = true;
                // Redirecting standard output requires UseShellExecute to be false.
                p.StartInfo.UseShellExecute = false;
                p.Start();
                // The output is decoded with Encoding.Default rather than the process's own output
                // encoding setting.
                using (StreamReader strmrdr = new StreamReader(p.StandardOutput.BaseStream, Encoding.Default))
                {
                    //the output is read to the end first, then the process is waited on, so it is not stopped before it finishes writing
                    string output = strmrdr.ReadToEnd();
                    p.WaitForExit();
                    if (!p.HasExited)
                    {
                        p.Kill();
                    }
                    strmrdr.Close();
                    if (isneedtrace)
                    {
                        Trace.WriteLine(output);
                    }
                    return output;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                // On failure the exception message is returned in place of output, so callers
                // cannot tell an error from normal output by type.
                return ex.Message;
            }
        }
    }
}
