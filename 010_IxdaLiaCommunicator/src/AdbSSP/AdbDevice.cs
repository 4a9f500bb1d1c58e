/*
 * Wraps the TCP stream socket used on the adb path. The constructor prepares the socket, the
 * asynchronous receive arguments over the caller's buffer, and a message pump. ConnectedTo opens a
 * blocking connection to the forwarded host and port.
 */
using System;
using IxdaLia.Communicator.Common;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace IxdaLia.Communicator.AdbSSP
{
    internal sealed class AdbDevice: SFSocketDevice
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdbDevice(byte[] recvBuf)
        {
            this._deviceSocket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            this._deviceSocket.ReceiveTimeout = 30000;

            this._sockAsyncEvtArgs = new SocketAsyncEventArgs();
            // The completion handler can recover this device from UserToken.
            this._sockAsyncEvtArgs.UserToken = this;
            this._sockAsyncEvtArgs.SetBuffer(recvBuf, 0, recvBuf.Length);
            this._msgPump = new MessagePump();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ConnectedTo(string IpAddress, int port)
        {
            bool result = false;
            try
            {
                this._deviceSocket.Connect(IpAddress, port);
                this.IsActive = true;
                result = true;
            }
            catch (Exception innerException)
            {
                throw innerException;
            }

            return result;
        }
    }
}
