/*
 * Runs the handshake protocol for a Wi-Fi device over the socket owned by WifiDevice.
 * WifiConnectTo opens the TCP connection and runs FirstHandShake, which exchanges request 01 and
 * response 01 to learn the device name, UUID, serial and type; only after that does it hook up the
 * frame handler. FinalHandShake repeats that first exchange, then sends request 02 with any stored
 * trust key, maps the trust reply to a ConnectionResult and saves the new trust record. Success
 * also requires the reply's Result to RSA-decrypt to GeneralInfoKey.OK, after which the device is
 * marked default and async receiving starts.
 */
using System;
using System.Linq;
using IxdaLia.Communicator.Common;
using IxdaLia.Core.Data;
using IxdaLia.Infrastructure;
using IxdaLia.DataContract;
using System.Net.Sockets;
using Google.ProtocolBuffers;
using System.Threading;
using ixdezo;

using WcfIxdaLiaDataContract = IxdaLia.DataContract.WcfIxdaLiaDataContract;
namespace IxdaLia.Communicator.Wifi
{
    sealed class WifiDataController : SFSSPDataController
    {
        /// <summary>
        /// Result of a handshake reply sent before the user has answered on the phone: none.
        /// </summary>
        private const string UNKNOWN_YET = "";

        /// <summary>
        /// Read through the shared context on every access, so it always returns whatever device
        /// WifiClient placed there.
        /// </summary>
        private WifiDevice CurDevice
        {
            get
            {
                return this._curContext.CurDevice as WifiDevice;
            }
        }
        public string DeviceIpPortTag
        {
            get
            {
                return CurDevice.DeviceIpPortTag;
            }
        }
        public bool WifiConnectTo(string ipAndportTag)
        {

            var ret = false;
            char[] separatS = { ':' };
            // Expects "host:port": "host:5555" gives ip "host" and port 5555. A tag without a port
            // makes ipandPort[1] throw, and the catch turns that into false.
            var ipandPort = ipAndportTag.Split(separatS);

            try
            {


                var ip = ipandPort[0];
                var port = int.Parse(ipandPort[1]);
                if (!CurDevice.ConnectedTo(ip, port))
                {
                    return ret;
                }

                if (!this.FirstHandShake())
                {
                    Log.Message("WifiConnectTo failed");
                    return ret;
                }
                // Subscribed only after both the connect and the first handshake succeed, so a
                // failed attempt leaves no handler on the device.
                CurDevice.SocketFrameReceivedEvent += new SocketFrameReceivedDelegate(this._curDevice_SSPFrameReceivedEvent);
                ret = true;
            }
            catch (System.Exception ex)
            {
                Log.Message("WifiConnectTo exception:" + ex.ToString());
                ret = false;
            }
            return ret;

        }

        /// <summary>
        /// Returns true once a response 01 carries a UUID longer than 10 characters, storing the
        /// device identity fields from it. Socket timeouts (7 s after connect) and parse errors are
        /// caught here and give false.
        /// </summary>
        internal bool FirstHandShake()
        {
            bool ret = false;
            int sentLen = 0;
            int readLen = 0;
            int tryGetdevice = 0;
            byte[] sendData = null;
            var exchangeBuff = new byte[1 * 1024];
            try
            {
                SSPIxdaLiaesponse01 response01 = null;
                while (true)
                {
                    // The first pass sends request 01 and later passes read replies; if SendBytes
                    // returned zero or less, the request is sent again on the next pass instead of
                    // reading.
                    if (sentLen <= 0)
                    {
                        sendData = CommunicationDataHelper.IxdaLiaequest01Create();
                        sentLen = CurDevice.SendBytes(sendData);
                    }
                    else
                    {

                        readLen = CurDevice.ReceiveBytes(ref exchangeBuff);

                        response01 = CommunicationDataHelper.HandleIxdaLiaesponse01(exchangeBuff, readLen);
                        // A reply with a shorter UUID is not taken as a usable answer, so the loop
                        // keeps reading.
                        if (response01.DeviceUuid.Length > 10)
                        {
                            _deviceName = response01.DeviceName;
                            _deviceUUID = response01.DeviceUuid;
                            _deviceSN = response01.UsbSerial.ToUpper();
                            _isValvodex = response01.IsValvodexDevice;
                            ret = true;
                            break;
                        }
                    }

                    // A success breaks out before this check. The test runs before the increment,
                    // so the loop gives up on the pass where tryGetdevice is 31, the 32nd pass,
                    // with 100 ms between passes.
                    if (tryGetdevice++ > 30)
                    {
                        ret = false;
                        Log.Message("FirstHandShake failed and exit ");
                        break;
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                ret = false;
                Log.Message("Seems not receive handshake response from device with ipport:" + this.CurDevice.DeviceIpPortTag + " ," + ex.ToString());

            }
            return ret;
        }
        /// <summary>
        /// connResult ends as SUCCESS, Reject, Unknown or Interrupted. FAILED is set for an
        /// unrecognised trust type but is then replaced by Reject below, because isChain stays
        /// false.
        /// </summary>
        public void FinalHandShake(out WcfIxdaLiaDataContract.ConnectionResult connResult)
        {
            connResult = WcfIxdaLiaDataContract.ConnectionResult.Unknown;
            // Repeats the first exchange so the identity fields, _deviceUUID above all, are
            // current for the trust lookup; a failure disconnects and throws, which FinalConnect
            // catches.
            if (!this.FirstHandShake())
            {
                connResult = WcfIxdaLiaDataContract.ConnectionResult.Unknown;
                CurDevice.DisconnectDevice();
                throw new Exception("Connect failed, disconnected");
            }
            var readLen = 0;
            byte[] sendData = null;
            var exchangeBuff = new byte[1 * 1024];
            var isReceiving = true;
            try
            {
                SSPIxdaLiaesponse02 response02 = null;

                SSPHandShakeTrustType usedTrustType = SSPHandShakeTrustType.TRUST_ONCE;
                ByteString key = null;
                // usedTrustType is passed by ref, so the lookup can replace the TRUST_ONCE
                // default; without a stored key, request 02 goes out with a null key.
                var trustKey = CommunicationDataHelper.GetTrustRecordKey(_deviceUUID, ref usedTrustType);
                if (!string.IsNullOrEmpty(trustKey))
                {

                    key = ByteString.FromBase64(trustKey);

                }
                var isChain = false;
                sendData = CommunicationDataHelper.IxdaLiaequest02Create(usedTrustType, key);
                CurDevice.SendBytes(sendData);
                while (isReceiving)
                {
                    readLen = CurDevice.ReceiveBytes(ref exchangeBuff);
                    if (readLen > 0)
                    {
                        response02 = CommunicationDataHelper.HandleIxdaLiaesponse02(exchangeBuff.ToList());
                        // While the reply is TRUST_WAITING, reading continues; each read is still
                        // bounded by the 30 s receive timeout FinalConnect sets.
                        if (response02.TrustType == SSPHandShakeTrustType.TRUST_WAITING)
                        {
                            System.Threading.Thread.Sleep(10);
                            continue;
                        }
                        else if (response02.TrustType == SSPHandShakeTrustType.DefaultTrust)
                        {

                            // A DefaultTrust reply saves the derived key but still ends as Reject.
                            CommunicationDataHelper.SaveTrustRecord(_deviceUUID, _deviceName, response02.DerivedKey.ToBase64(), SSPHandShakeTrustType.DefaultTrust);
                            connResult = WcfIxdaLiaDataContract.ConnectionResult.Reject;
                            break;
                        }
                        else if (response02.TrustType == SSPHandShakeTrustType.ResetFactoryTrust)
                        {
                            // ResetFactoryTrust and TRUST_ALWAYS both go on to the Result check
                            // below; TRUST_ALWAYS saves its key only when Result differs from
                            // UNKNOWN_YET.
                            isChain = true;

                            CommunicationDataHelper.SaveTrustRecord(_deviceUUID, _deviceName, response02.DerivedKey.ToBase64(), SSPHandShakeTrustType.ResetFactoryTrust);
                            break;

                        }
                        else if (response02.TrustType == SSPHandShakeTrustType.TRUST_ALWAYS)
                        {
                            isChain = true;
                            if (response02.Result == UNKNOWN_YET)
                            {
                                break;
                            }
                            CommunicationDataHelper.SaveTrustRecord(_deviceUUID, _deviceName, response02.DerivedKey.ToBase64(), SSPHandShakeTrustType.TRUST_ALWAYS);
                            break;
                        }
                        else
                        {
                            // Any other trust type is recorded as TRUST_NO.
                            CommunicationDataHelper.SaveTrustRecord(_deviceUUID, _deviceName, response02.DerivedKey.ToBase64(), SSPHandShakeTrustType.TRUST_NO);
                            connResult = WcfIxdaLiaDataContract.ConnectionResult.FAILED;
                            break;
                        }



                    }
                    // A zero-length read ends the handshake with Unknown, without reporting an
                    // error or closing.
                    if (readLen == 0)
                    {
                        connResult = WcfIxdaLiaDataContract.ConnectionResult.Unknown;
                        return;
                    }

                }
                if (isChain)
                {

                    // A chained reply that has no result yet counts as a disconnect: Unknown is
                    // returned and Disconnected is reported through HandleError.
                    if (response02.Result == UNKNOWN_YET)
                    {
                        connResult = WcfIxdaLiaDataContract.ConnectionResult.Unknown;
                        Log.Message("ErrorCode.USBDeviceErrorRejectByRemote");
                        this._curContext.CurRemoteClient.ClientErrorCode = ErrorCode.USBDeviceErrorDisconnected;
                        this._curContext.CurRemoteClient.HandleError(this._curContext.CurRemoteClient.ClientErrorCode);
                        return;
                    }
                    string decryptedData = "";
                    try
                    {
                        // Any plaintext other than GeneralInfoKey.OK leaves connResult at Unknown
                        // with no error raised; a decrypt failure reaches the general catch below
                        // and is rethrown.
                        decryptedData = RSACryptoService.Current.Decrypt(response02.Result);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                    if (decryptedData == GeneralInfoKey.OK)
                    {
                        connResult = WcfIxdaLiaDataContract.ConnectionResult.SUCCESS;
                        CommunicationDataHelper.UpdateDefaultConnectedDevice(_deviceUUID);
                        // Async receiving starts only after success; until this point every read
                        // goes through ReceiveBytes.
                        CurDevice.StartReceivAsync();
                    }
                }
                else
                {
                    // Reached for DefaultTrust and for unrecognised trust types.
                    connResult = WcfIxdaLiaDataContract.ConnectionResult.Reject;
                    this._curContext.CurRemoteClient.ClientErrorCode = ErrorCode.USBDeviceErrorRejectByRemote;
                    this._curContext.CurRemoteClient.HandleError(this._curContext.CurRemoteClient.ClientErrorCode);
                }
            }
            catch (SocketException socketException)
            {
                Log.Message("FinalHandShake SocketException:" + socketException.ToString());
                connResult = WcfIxdaLiaDataContract.ConnectionResult.Unknown;
                // Interrupted maps to Interrupted with no HandleError call.
                if (socketException.SocketErrorCode == SocketError.Interrupted)
                {
                    connResult = WcfIxdaLiaDataContract.ConnectionResult.Interrupted;

                }
                else if (socketException.SocketErrorCode == SocketError.TimedOut)
                {
                    // On a timeout, the default device keeps Unknown and is reported as
                    // disconnected; any other device is treated as refused by the remote side.
                    if (CommunicationDataHelper.IsDefaultDevice(_deviceUUID))
                    {
                        this._curContext.CurRemoteClient.ClientErrorCode = ErrorCode.USBDeviceErrorDisconnected;
                    }
                    else
                    {
                        connResult = WcfIxdaLiaDataContract.ConnectionResult.Reject;
                        this._curContext.CurRemoteClient.ClientErrorCode = ErrorCode.USBDeviceErrorRejectByRemote;
                    }
                    this._curContext.CurRemoteClient.HandleError(this._curContext.CurRemoteClient.ClientErrorCode);
                }
                else
                {
                    // Other socket errors skip the Close below and go to FinalConnect's catch,
                    // which closes the client.
                    throw socketException;
                }


                isReceiving = false;
                // Only the Interrupted and TimedOut cases reach this line; they close the client
                // and return normally with connResult set.
                this._curContext.CurRemoteClient.Close();

            }
            catch (System.Exception ex)
            {
                Log.Message("FinalHandShake exception:" + ex.ToString());
                isReceiving = false;
                throw ex;
            }
        }


    }
}
