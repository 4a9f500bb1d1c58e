using IxdaLia.Communicator.SSPRequestOperations;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using ixdezo;

namespace IxdaLia.Communicator.Common
{
    public class SFSSPDataController
    {
        protected string _deviceName;
        protected string _deviceUUID;
        protected string _deviceSN;
        protected bool _isValvodex;
        protected SFClientContext _curContext;
        public SFClientContext CurContext
        {
            set => _curContext = value;
        }


        public string DeviceName { get => _deviceName; }
        public string DeviceSN { get => _deviceSN.ToUpper(); }
        public bool IsValvodex { get => _isValvodex; }
        public string DeviceUUID { get => _deviceUUID; }

        protected List<byte> remainData = new List<byte>();

       
        private byte[] sessionidbytes = new byte[4];
        private byte[] pacagesizebytes = new byte[2];

        // handle the received packages. handle the remaining data
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void HandlePackage(List<byte> recvBytes, List<byte> remainData)
        {
            try
            {
                recvBytes.InsertRange(0, remainData);
                
                while (recvBytes.Count > 0)
                {
                    if (recvBytes.Count <= 6)     // sessionid(4) + length(2)
                    {
                        remainData.Clear();
                        remainData.AddRange(recvBytes);
                        break;
                    }

                    this.sessionidbytes[3] = recvBytes[0];
                    this.sessionidbytes[2] = recvBytes[1];
                    this.sessionidbytes[1] = recvBytes[2];
                    this.sessionidbytes[0] = recvBytes[3];
                    int sessionid = BitConverter.ToInt32(this.sessionidbytes, 0);

                    this.pacagesizebytes[1] = recvBytes[4];
                    this.pacagesizebytes[0] = recvBytes[5];
                    int pagageSize = BitConverter.ToUInt16(this.pacagesizebytes, 0);
                    if (recvBytes.Count >= pagageSize + 6)
                    {
                        recvBytes.RemoveRange(0, 6);
                        var dataBytes = recvBytes.GetRange(0, pagageSize).ToArray();

                        if ((sessionid & 0x80000000) > 0) // 手机发起的请求，pc的3个client的session manager name只管自己的
                        {
                            if (!_curContext.CurSessionMgr.OpeSessions.ContainsKey(sessionid))
                            {
                                var opreq = new SSPRequestOperationBase(false);
                                opreq.SessionId = sessionid;
                                opreq.CurContext = _curContext;
                                opreq.RaiseApkReq += Op_RaiseApkReq;
                                _curContext.CurSessionMgr.Add(opreq);
                            }
                            _curContext.CurSessionMgr.OpeSessions[sessionid].AppendData(dataBytes);
                        }
                        else if (_curContext.CurSessionMgr.OpeSessions.ContainsKey(sessionid)) //不是从eventloop中接受开始命令，且不是中途关闭的连接包
                        {
                            _curContext.CurSessionMgr.OpeSessions[sessionid].AppendData(dataBytes);
                        }

                        recvBytes.RemoveRange(0, pagageSize);
                        remainData.Clear();
                        remainData.AddRange(recvBytes);
                    }
                    else
                    {
                        remainData.Clear();
                        remainData.AddRange(recvBytes);
                        break;
                    }
                }
            }
            catch(Exception e)
            {
                Log.Message("SFSSPDataController HandlePackage Exception: "+e.ToString());
            }
        }

        //手机断开链接
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Op_RaiseApkReq(SSPRequestOperationBase op)
        {
            var phonedisconnect開始ID = SSPRequestType.
#if SYNCSOFT
                          PhoneAppDisconnect;
#elif VALVODEX
                          ValvodexPhoneAppDisconnect;
#elif SAM
                          SamsungPhoneAppDisconnect;
#else
                          QUIT_REQUEST;
#endif

            if (op.SspReqType == phonedisconnect開始ID)
            {
                _curContext.CurRemoteClient.Close();

            }
        }


        protected void _curDevice_SSPFrameReceivedEvent(SocketAsyncEventArgs e)
        {
            HandlePackage(e.Buffer.Take(e.BytesTransferred).ToList(), this.remainData);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void _curDevice_AOASSPFrameReceivedEvent(byte[] aoaBuffer, int count)
        {
            HandlePackage(aoaBuffer.Take(count).ToList(), this.remainData);
        }
    
    }
}
