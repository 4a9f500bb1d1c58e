/*
 * Declares callback signatures: two internal ones taking received socket or byte-buffer data, two
 * public ones carrying notification payloads.
 */
using System.Net.Sockets;

namespace IxdaLia.Communicator.Common
{    
    internal delegate void SocketFrameReceivedDelegate(SocketAsyncEventArgs e);
    internal delegate void AOAFrameRecievedDelegate(byte[] aoaBuffer, int count);
    public delegate void RaiseNotification(SFRemoteClient rc);
    public delegate void RaiseSFRemoteClientManagerNotification(object info);
}
