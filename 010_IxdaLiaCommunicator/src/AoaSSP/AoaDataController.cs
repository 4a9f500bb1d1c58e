/*
 * Connects to an AOA device from a slash-separated descriptor, then runs the pairing handshake
 * before normal traffic starts. DoAoaConnect fills the shared remote-client record and device
 * identifiers, opens the device, and subscribes a frame handler on success. FinalHandShake comes
 * after it: it sends a handshake request, polls for replies, reports pairing progress through the
 * client's HandleError, and on a success reply starts asynchronous receiving.
 */
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaLia.Core;
using IxdaLia.Core.Data;
using IxdaLia.Communicator.Common;
using System.Threading;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using System.Runtime.CompilerServices;

namespace IxdaLia.Communicator.AoaSSP
{
    sealed class AoaDataController : SFSSPDataController
    {
        private AoaDevice CurDevice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _curContext.CurDevice as AoaDevice; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoAoaConnect(string aoastr)
        {
            // Expects at least four fields: vendor name, serial, vendor ID, product ID; fewer
            // fields throw IndexOutOfRangeException and non-numeric IDs make Convert.ToUInt32
            // throw.
            string[] vals = aoastr.Split('/');
            _curContext.CurRemoteClient.VendorName = vals[0];
            _deviceSN = vals[1];
            _curContext.CurRemoteClient.VenderID = Convert.ToUInt32(vals[2]);
            _curContext.CurRemoteClient.ProductID = Convert.ToUInt32(vals[3]);
            // The whole descriptor string, not the serial alone, becomes the device UUID.
            _deviceUUID = aoastr;
            bool boolRet = CurDevice.DoAoaConnect();
            if (boolRet)
            {
                // Each successful call adds another subscription to the frame event.
                CurDevice.AOAFrameReceivedEvent += new AOAFrameRecievedDelegate(_curDevice_AOASSPFrameReceivedEvent);
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FinalHandShake(out ConnectionResult connResult)
        {
            connResult = ConnectionResult.ConnectionRejected;
            //发信
            int cnt = 0;
            //先默认上一次配对成功吧，此处仅仅为了定义变量
            bool bLastPairFailed = false;
            //先发送发起配对请求
            byte[] data = CommunicationDataHelper.GetHandShakeBytes();
            while (CurDevice.syncSend(data) <= 0)
            {
                // Post-increment means the 32nd failed send gives up, after about 3 seconds of 100
                // ms waits.
                if (cnt++ > 30)
                {
                    Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(19320));
                    _curContext.CurRemoteClient.HandleError(ErrorCode.ClientPairTimeOuted);
                    return;
                }
                Thread.Sleep(100);
            }

            //做个标志位，记录手机是否回复响应数据了
            cnt = 0;
            //处理收到的数据
            while (_curContext.CurDevice.IsActive)
            {
                //收到的字节缓存
                List<byte> buffer = new List<byte>();
                // A fresh buffer per read, and only recCount bytes are kept, so each reply is
                // parsed from a single read.
                byte[] tmpBuffer = new byte[32 * 1024];
                int recCount = CurDevice.ReceiveBytes(ref tmpBuffer);
                if (recCount <= 0)
                {
                    cnt++;
                    //超时10s，手机/Pad没有回应
                    if (cnt >= 100)
                    {
                        Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(19460));
                        _curContext.CurRemoteClient.HandleError(ErrorCode.ClientPairTimeOuted);
                        return;
                    }
                    Thread.Sleep(100);
                    continue;
                }

                buffer.AddRange(tmpBuffer.Take(recCount));
                if (bLastPairFailed)
                {
                    bLastPairFailed = false;
                    _curContext.CurRemoteClient.HandleError(ErrorCode.ClientPairSoonSuccess);
                }
                //获得配对请求相应数据
                string strPair = CommunicationDataHelper.HandleHandShakeBytes(buffer);
                Log.Message(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(19522) + strPair + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(19582));
                // A failure reply is reported without leaving the loop, so pairing can be retried;
                // replies matching neither string are only logged.
                if (strPair == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11382))
                {
                    bLastPairFailed = true;
                    _curContext.CurRemoteClient.HandleError(ErrorCode.ClientPairFailed);
                }
                else if (strPair == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(550))
                {
                    connResult = ConnectionResult.SUCCESS;
                    //开始线程走正常流程收发数据了
                    CurDevice.StartReceivAsync();
                    // Every other exit, including timeouts and the device going inactive, leaves
                    // connResult as ConnectionRejected.
                    return;
                }
            }
        }
    }
}
