/*
 * Owns the TCP socket to a Wi-Fi device and turns the async BeginConnect into a call that blocks
 * for at most 3 seconds. The constructor prepares the socket, a SocketAsyncEventArgs over the
 * caller's receive buffer and a MessagePump before any connect. ConnectedTo records the ip:port
 * tag, starts the connect and waits on _connEvent. socketConnCallback sets that event whether or
 * not the connect succeeded, and the IsActive value it leaves becomes the result.
 */
using System.Net.Sockets;

using IxdaLia.Core.Data;
using IxdaLia.Infrastructure;
using IxdaLia.Communicator.Common;
using System.Threading;
using System;


namespace IxdaLia.Communicator.Wifi
{
    sealed class WifiDevice : SFSocketDevice
    {
        public WifiDevice(byte[] recvBuf)
        {
            this._connEvent = new ManualResetEvent(false);
            this._deviceSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);//why create in constructor? because if in constructor

            this._deviceSocket.SendBufferSize = 128 * 1024;//if in connect to   the buf size can't be change
            this._sockAsyncEvtArgs = new SocketAsyncEventArgs();
            // UserToken holds this device, so completion code that has the event args can reach
            // it.
            this._sockAsyncEvtArgs.UserToken = this;
            this._sockAsyncEvtArgs.SetBuffer(recvBuf, 0, recvBuf.Length);

            this._msgPump = new MessagePump();
        }
        public string DeviceIpPortTag
        {
            get
            {
                return this._ipportTag;
            }
        }
        public int WifiSocketRecvTimeOut
        {
            set
            {
                this._deviceSocket.ReceiveTimeout = value;
            }
        }
        public int WifiSocketSendTimeOut
        {
            set
            {
                this._deviceSocket.SendTimeout = value;
            }
        }
        public override bool ConnectedTo(string IpAddress, int port)
        {
            bool ret = false;
            try
            {
                // The tag is set before connecting, so DeviceTag is non-empty even after a failed
                // connect.
                this._ipportTag = IpAddress + ":" + port;

                this._deviceSocket.BeginConnect(IpAddress, port, socketConnCallback, this._deviceSocket);
                // If the callback has not signalled within 3000 ms, the socket is closed and false
                // is returned.
                var result = this._connEvent.WaitOne(3000, false);
                if (!result)
                {
                    this._deviceSocket.Close();
                    IsActive = false;
                    Log.Message(string.Format("can't connect to {0}", this._ipportTag));
                }
                else
                {
                    // These 7 s timeouts bound each first-handshake read and write until
                    // FinalConnect raises them.
                    this._deviceSocket.ReceiveTimeout = 7000;
                    this._deviceSocket.SendTimeout = 7000;
                }
                // The callback may have set IsActive to false, or left it unchanged when the
                // socket was not connected, so a signalled wait alone does not mean success.
                ret = IsActive;
            }
            catch (Exception ex)
            {
                Log.Message("Connect failed err:" + ex.ToString());
                throw ex;
            }

            return ret;
        }

        private void socketConnCallback(IAsyncResult ir)
        {
            try
            {
                Log.Message("socketConnCallback");
                this._deviceSocket = ir.AsyncState as Socket;
                // EndConnect runs only when the socket reports connected; otherwise IsActive is
                // left as it was.
                if (this._deviceSocket != null && this._deviceSocket.Connected)
                {
                    this._deviceSocket.EndConnect(ir);
                    IsActive = true;
                }
                Log.Message("end socketConnCallback with connected:" + this._deviceSocket.Connected.ToString());
            }
            catch (Exception ex)
            {
                IsActive = false;
                Log.Message("Connect  failed with exception:" + ex.ToString());
            }
            finally
            {
                // Signalled on every path, so ConnectedTo returns as soon as the connect attempt
                // completes instead of waiting the full 3 s.
                this._connEvent.Set();
            }
        }

    }
}
