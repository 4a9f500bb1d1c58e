/*
 * Carries request operations over a socket. ExcuteSend takes the next operation from the message
 * pump, registers it with the session manager and writes it as a framed packet, while an
 * asynchronous receive loop raises SocketFrameReceivedEvent for each chunk read. Framed packets
 * start with a 4-byte big-endian session id and a type byte (1 signed request, 2 cancel, 3 file
 * chunk), followed by a 4-byte big-endian length and the payload; quit requests go out unframed.
 * All writes pass through syncSend, which serializes them on _socketLock.
 */
using IxdaLia.Core.Data;
using IxdaLia.DataContract;
using IxdaLia.Infrastructure;
using IxdaLia.Communicator.SSPRequestOperations;
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ixdezo;

using WcfIxdaLiaDataContract = IxdaLia.DataContract.WcfIxdaLiaDataContract;
namespace IxdaLia.Communicator.Common
{
    internal abstract class SFSocketDevice : SFDevice
    {
        protected Socket _deviceSocket;
        protected SocketAsyncEventArgs _sockAsyncEvtArgs;
        protected MessagePump _msgPump;
        protected string _ipportTag;
        protected ManualResetEvent _connEvent;

        private object _socketLock;
        
        
        internal event SocketFrameReceivedDelegate SocketFrameReceivedEvent;

        public abstract bool ConnectedTo(string IpAddress, int port);

        //发送数据
        public override int  SendBytes(byte[] buffer)
        {
            return syncSend(buffer);
        }
        /// <summary>
        /// Blocking read into the caller's buffer. The returned count can be smaller than the
        /// buffer, and each call refreshes LastRecvDataTime.
        /// </summary>
        public int ReceiveBytes(ref byte[] bytes)
        {
            int count= _deviceSocket.Receive(bytes);
            LastRecvDataTime = DateTimeHelper.GetAbsoluteSeconds(DateTime.Now);
            return count;
        }

        public override void DisconnectDevice()
        {
            try
            {
                if (IsActive)
                {
                    // IsActive is cleared first, so ProcessReceive stops issuing receives and
                    // ExcuteSend returns -1. Disconnect(false) leaves the socket unusable for
                    // reuse.
                    IsActive = false;
                    if (_deviceSocket.Connected)
                    {
                        _deviceSocket.Disconnect(false);
                        _deviceSocket.Close(); 
                    }
                    
                }
               
            }
            catch (Exception exc)
            {
                Infrastructure.Log.Message("SFSocketDevice DisconnectDevice  Socket  Exception: " + exc.ToString());
            }
        }

        // 准备发送。
        public override int ExcuteSend()  
        {
            int retVal;
            if (IsActive)
            {
                // SendCancelRequest only stores the id. The cancel packet goes out here, ahead of
                // the next operation, and the id is then reset to 0 so it is sent once.
                if (CancelSessionId > 0)
                {
                    CancelSession(CancelSessionId);
                    CancelSessionId = 0;
                }
                var op = _msgPump.getSendOp();
                if (op == null)
                    return 0;
                // Registered before sending, so reply packets carrying this session id are passed
                // to the operation by HandlePackage.
                CurContext.CurSessionMgr.Add(op);
                bool isUploadFileReq = op is SSPUploadFileRequestOperation && !(op as SSPUploadFileRequestOperation).IsHeaderRequest;

                // build package
                var sessionidbytes = BitConverter.GetBytes(op.SessionId).Reverse().ToArray();
                // Non-header upload chunks are sent by syncSendFile on its own background thread,
                // and ExcuteSend returns 1 at once without waiting for the transfer.
                if (isUploadFileReq)
                {
                  new Thread(new ParameterizedThreadStart(syncSendFile))
                  {
                    IsBackground = true,
                    Priority = ThreadPriority.Highest
                  }.Start(op);
                  return 1;
                }

                // Quit requests are written as the raw request bytes, with no header or signature.
                if (op is SSPQuitRequestOperation)
                    return syncSend(op.RequestToByteArray());
                try
                {


                    var NativeData = op.RequestToByteArray();
                    var signature = RSACryptoService.Current.SignData(NativeData);
                    
                    // The length counts signature plus request data. For example, a 100-byte
                    // request with a 256-byte signature gives 356, written as 00 00 01 64.
                    var packagesizebytes = BitConverter.GetBytes(NativeData.Length + signature.Length).Reverse().ToArray();


                    var combinebytes = sessionidbytes.Concat(new byte[] { 1 }).
                        Concat(packagesizebytes).Concat(signature).Concat(NativeData).ToArray();

                    retVal = syncSend(combinebytes);
                }
                catch (Exception exc)
                {
                    Infrastructure.Log.Message("SFSocketDevice ExcuteSend Exception: " + exc.ToString());
                    throw exc;
                }

            }
            else
                return -1;

            return retVal;
        }

            public override void PutSendOperation(SSPRequestOperationBase op)
            {
                _msgPump.putSendOp(op);
            }

            public override void SendCancelRequest(int sessionId)
            {
                if (sessionId > 0)
                    CancelSessionId = sessionId;
            }


        public override void StartReceivAsync()
        {
            // IO_Completed is attached before the first receive, so an asynchronous completion of
            // that receive is dispatched to ProcessReceive.
            _sockAsyncEvtArgs.Completed += new EventHandler<SocketAsyncEventArgs>(IO_Completed);
            _sockReceiveWork();
        }


        // cancel session 
        protected override void CancelSession(int sessionId)
        {
            // Cancel packet: big-endian session id, type 2, length 4, then the session id again as
            // payload. On a little-endian machine, id 261 comes out of BitConverter as 05 01 00 00
            // and as 00 00 01 05 after Reverse, for 13 bytes in all.
            var sessionidbytes = BitConverter.GetBytes(sessionId).Reverse().ToArray();
            var combinebytes = sessionidbytes.Concat(new byte[]{2}).
                Concat(BitConverter.GetBytes(4).Reverse().ToArray()).
                Concat(BitConverter.GetBytes(sessionId).Reverse().ToArray()).ToArray();

            syncSend(combinebytes);
        }

        protected int syncSend(byte[] buffer)
        {
            // Returns -1 when the socket is not connected or Send throws. The exception is only
            // logged, so callers see the failure only through the count.
            int count = -1;
            try
            {
                if (_deviceSocket.Connected)
                {
                    lock (_socketLock)
                    { count = _deviceSocket.Send(buffer); }
                }
                
            }
            catch(Exception exc)
            {
                Infrastructure.Log.Message("SFSocketDevice syncSend Exception: " + exc.ToString());
            }
            return count;
        }

          protected void syncSendFile(object op)
          {
            Infrastructure.Log.Message("sendfilethread begin");

            var uploadop = op as SSPUploadFileRequestOperation;
            // 32759 is the buffer size minus the 9-byte header (4 session id, 1 type, 4 length),
            // so one full chunk fills the buffer exactly.
            var buf = new byte[32768];
              var splitsize = 32759;
              // put header into buffer
            Array.Copy(BitConverter.GetBytes(uploadop.SessionId).Reverse().ToArray(), buf, 4);
            buf[4] = 3;

            int sendCount = 0;
            // stop heart beat during transfer file
            CurContext.CurHeartBeatController.StopHearBeat();


            // put filep package into buffer
            // merge package then send
            try
            {
            while (true)
              {
                  // Refreshed on every chunk, so LastRecvDataTime stays current for the whole
                  // upload even though nothing is being received.
                  LastRecvDataTime = DateTimeHelper.GetAbsoluteSeconds(DateTime.Now);
                  // cancel req
                  if (uploadop.CancelToken.IsCancellationRequested)
                  {
                      // A cancelled upload sends the cancel packet for its session and leaves the
                      // loop; the finally block still restarts the heartbeat.
                      CancelSession(uploadop.SessionId);
                    // dummy read
                    var dummy = uploadop.RequestToByteArray();
                      break;
                  }

                  var filebytes = uploadop.RequestToByteArray();
                  if (filebytes == null)
                      break;
                  // The length field holds the chunk size. A 1000-byte chunk writes 00 00 03 E8 at
                  // offset 5, and the shorter-than-split branch trims buf to 1009 bytes so that
                  // only header and data are sent.
                  Array.Copy(BitConverter.GetBytes(filebytes.Length).Reverse().ToArray(), 0, buf, 5, 4);
                  if (filebytes.Length >= splitsize)
                      Array.Copy(filebytes, 0, buf, 9, splitsize);
                  else
              {
                      Array.Copy(filebytes,0,buf,9,filebytes.Length);
                    buf = buf.Take(filebytes.Length + 9).ToArray();
                  }
              try
              {

                sendCount = syncSend(buf);
                // Only a positive count reports progress; a failed syncSend returns -1, and the
                // loop goes on to the next chunk.
                if (sendCount > 0)
                  uploadop.Notification(sendCount);

                  }
                  catch (Exception exc)
                  {
                      Infrastructure.Log.Message("SFSocketDevice syncSendFile Exception: " + exc.ToString());
                  }
              }
            }
            catch (Exception exc)
            {
                Infrastructure.Log.Message("SFSocketDevice syncSendFile Exception: " + exc.ToString());
            }
            finally
            {
            // Runs even after an exception, so heartbeats resume however the transfer ends.
            CurContext.CurHeartBeatController.StartHeartBeat();
            }
        }

          protected bool receiveAsync(SocketAsyncEventArgs e)
        {
            return _deviceSocket.ReceiveAsync(e);
        }

        private  void ProcessReceive(SocketAsyncEventArgs e)
        {
            // The device comes from UserToken rather than this. If DisconnectDevice has cleared
            // IsActive, the callback returns without reading more.
            var socket = e.UserToken as SFSocketDevice;
            try
            {
              if(!socket.IsActive) 
                return;
              
                // Each successful chunk refreshes the receive time and goes to subscribers, and
                // the same event args are reused for the next receive while the device is active.
                if (e.BytesTransferred > 0 && e.SocketError == SocketError.Success)
                {
                    LastRecvDataTime = DateTimeHelper.GetAbsoluteSeconds(DateTime.Now);
                    if (SocketFrameReceivedEvent != null)
                        SocketFrameReceivedEvent(e);
                    //手机断开连接，不再接受数据
                    if (socket.IsActive && !socket.receiveAsync(e))
                    {

                        // ReceiveAsync returning false means it finished synchronously and
                        // Completed will not fire, so the result is processed on a pool thread.
                        ThreadPool.QueueUserWorkItem(state => ProcessReceive(e));

                    }
                        
                }
                else
                {
                    // Zero bytes or a socket error means the phone side closed; the client is
                    // closed, and over ADB also marked as phone disconnect.
                    Log.Message(string.Format("receive socket error and bytestransfer asyncei error: {0}, {1}",
                        e.SocketError.ToString(), e.BytesTransferred.ToString()));
                    //收不到数据了,也就是socket关闭了，连接中断了

                    //有线连接的需要设断开原因
                    if(CurContext.CurDataMgr.PhoneInfo.ConnectionType == WcfIxdaLiaDataContract.ConnectionTypeEnum.ADB)
                        CurContext.CurRemoteClient.SetRemoteDisconnected();
                    CurContext.CurRemoteClient.Close();
                }
               
            }
            catch (Exception exc)
            {
                Log.Message("SFSocketDevice ProcessReceive Exception: " + exc.ToString());
                // An exception while handling data counts as a remote disconnect for every
                // connection type, unlike the ADB-only case above.
                CurContext.CurRemoteClient.SetRemoteDisconnected();
                CurContext.CurRemoteClient.Close();

            }
            
        }

        protected SFSocketDevice()
        {
            _socketLock = new object();
        }

        void IO_Completed(object sender, SocketAsyncEventArgs e)
        {
            var socket = e.UserToken as SFSocketDevice;
            try
            {
                // Receive completions continue the loop, and Disconnect completions tear the
                // device down. Send completions are ignored because sends here use blocking
                // Socket.Send.
                switch (e.LastOperation)
                {
                    case SocketAsyncOperation.Receive:
                        ProcessReceive(e);
                        break;
                    case SocketAsyncOperation.Disconnect:
                        socket.DisconnectDevice();
                        break;
                    case SocketAsyncOperation.Send:
                        break;
                    default:
                        throw new ArgumentException("Unknown last operation performed on the socket.");
                }
            }
            catch (Exception exc)
            {
                Log.Message("SFSocketDevice IO_Completed Exception: " + exc.ToString());
                throw exc;
            }
        }

        
        private void _sockReceiveWork()
        {
            // Starts the receive loop. A receive that completes synchronously is processed
            // directly on this thread, and a null socket leaves nothing started.
            if (_deviceSocket!=null && !_deviceSocket.ReceiveAsync(_sockAsyncEvtArgs))
            {
                ProcessReceive(_sockAsyncEvtArgs);
            }
        }

    }
}
