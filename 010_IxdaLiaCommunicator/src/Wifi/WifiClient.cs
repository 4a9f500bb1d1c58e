/*
 * Drives a Wi-Fi connection to a device over TCP in two stages and keeps it alive in between. The
 * constructor builds the device, data controller and helper objects and links each to one shared
 * SFClientContext, so they reach each other through it. DoFirstHandShakeWith connects to an
 * ip:port and runs the first handshake. StartFirstHeartBeat then repeats that handshake every 10
 * seconds on a background task and closes the client when one fails. FinalConnect stops that
 * heartbeat, lengthens the socket timeouts and runs the trust handshake, creating the data manager
 * only on SUCCESS.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Cryptography;

using IxdaLia.Core.Data;
using IxdaLia.Infrastructure;
using IxdaLia.Communicator.Common;
using IxdaLia.DataContract;
using Google.ProtocolBuffers;



using ixdezo;
using WcfIxdaLiaDataContract = IxdaLia.DataContract.WcfIxdaLiaDataContract;
namespace IxdaLia.Communicator.Wifi
{
    public sealed class WifiClient : SFRemoteClient
    {

        /// <summary>
        /// Raised on the heartbeat task, not the caller's thread, when a repeated first handshake
        /// fails, just before the client closes.
        /// </summary>
        public event RaiseNotification NotifyFirstHandShakeFailed;
        private bool _doHeartBeatAfterFirstHandShake = true;
        /// <summary>
        /// Created unstarted in the constructor and started by StartFirstHeartBeat; a Task can be
        /// started only once, so a second StartFirstHeartBeat call throws.
        /// </summary>
        private Task _heartBeatAfterFirstHandShake;
        // Held through a heartbeat round and by StopFirstHeartBeat, so a stop waits out a round in progress.
        private readonly object _heartBeatLock = new object();

        public WifiClient()
        {
            this.ClientErrorCode = ErrorCode.USBDeviceErrorRemoteClientNotConstructed;
            this._dataController = new WifiDataController();
            // The 32 KB array becomes the receive buffer of the device's SocketAsyncEventArgs.
            this._device = new WifiDevice(new byte[32 * 1024]);
            _sessionMgr = new SFSessionManager();
            _heartBeatController = new SFHeartBeatController();
            _deviceGeneralInfo = new SFGerneralInfo();
            _deviceErrHandler = new SFErrorHandler();
            _clientContext = new SFClientContext();
            _deviceOperater = new SFDeviceOperater();
            _clientContext.CurDevice = _device;
            _clientContext.CurSessionMgr = _sessionMgr;
            _clientContext.CurGeneralInfo = _deviceGeneralInfo;
            _clientContext.CurErrorHandler = _deviceErrHandler;
            _clientContext.CurHeartBeatController = this._heartBeatController;
            _clientContext.CurOperater = _deviceOperater;
            _deviceOperater.CurContext = _clientContext;
            _dataController.CurContext = _clientContext;
            _device.CurContext = _clientContext;
            _heartBeatController.CurContext = _clientContext;
            _deviceGeneralInfo.CurContext = _clientContext;
            _deviceErrHandler.CurContext = _clientContext;
            _clientContext.CurRemoteClient = this;
            _heartBeatAfterFirstHandShake = new Task(doHeartBeatAfterFirstHandShakeHandler);

        }

        private void doHeartBeatAfterFirstHandShakeHandler()
        {
            while (_doHeartBeatAfterFirstHandShake)
            {
                // Each round is a full first handshake; with 100 ms pauses and up to 32 tries, one
                // failed round can block for roughly 3 seconds plus socket timeouts before the
                // client closes. No round starts once the heartbeat is stopped.
                lock (_heartBeatLock)
                if (_doHeartBeatAfterFirstHandShake && !this.CurDataController.FirstHandShake())
                {
                    if (NotifyFirstHandShakeFailed != null)
                    {
                        NotifyFirstHandShakeFailed(this);
                    }
                    Log.Message("Heart beat error, so close it" + this.DeviceTag);
                    _doHeartBeatAfterFirstHandShake = false;
                    this.Close();
                }
                // The 10 second pause is outside the lock, so StopFirstHeartBeat returns at once
                // between rounds, but the loop may run on for up to 10 seconds before it sees the
                // cleared flag and exits.
                Thread.Sleep(10 * 1000);
            }
        }
        public void StartFirstHeartBeat()
        {
            _heartBeatAfterFirstHandShake.Start();
        }
        public void StopFirstHeartBeat()
        {
            // FinalConnect relies on this wait: once the call returns, no heartbeat handshake will
            // read or write the socket alongside the final handshake.
            lock (_heartBeatLock)
                _doHeartBeatAfterFirstHandShake = false;
        }


        /// <summary>
        /// Called only after a SUCCESS final handshake; it links the new data manager and the
        /// shared context to each other.
        /// </summary>
        private void initial()
        {
            this._dataMgr = new SFDataManager();
            _clientContext.CurDataMgr = _dataMgr;
            _dataMgr.CurContext = this._clientContext;

        }

        public override string DeviceTag
        {
            // Null or empty until WifiDevice.ConnectedTo has run; FinalConnect treats an empty tag
            // as not connected.
            get { return this.CurDataController.DeviceIpPortTag; }
        }

        public override int SendBufferSize
        {
            get { return SFGerneralInfo.SEND_BUFFER_SIZE; }
        }
        private WifiDataController CurDataController
        {
            get { return _dataController as WifiDataController; }
        }


        


        public void DoFirstHandShakeWith(string ipport, Action<bool, WifiClient> callback)
        {

            var firstHandShake = false;
            // With a null callback nothing is connected; otherwise the connect and first handshake
            // run synchronously on the calling thread before the callback receives the result.
            if (callback != null)
            {
                firstHandShake = this.CurDataController.WifiConnectTo(ipport);
                callback(firstHandShake, this);
            }




        }


        public override WcfIxdaLiaDataContract.ConnectionResult FinalConnect()
        {
            var finalConnResult = WcfIxdaLiaDataContract.ConnectionResult.Unknown;
            // Without an ip:port tag nothing is attempted and Unknown is returned.
            if (!string.IsNullOrEmpty(this.DeviceTag))
            {
                try
                {
                    this.StopFirstHeartBeat();
                    var curdevice = this._device as WifiDevice;
                    // These values replace the 7 second timeouts set on connect, since the final
                    // handshake may wait for an answer on the phone; a receive timeout here
                    // surfaces in FinalHandShake as a SocketException with TimedOut.
                    curdevice.WifiSocketRecvTimeOut = 30 * 1000;
                    curdevice.WifiSocketSendTimeOut = 10 * 1000;
                    this.CurDataController.FinalHandShake(out finalConnResult);
                    if (finalConnResult == WcfIxdaLiaDataContract.ConnectionResult.SUCCESS)
                    {
                        initial();
                    }
                    else
                    {
                        // Any result other than SUCCESS, Reject and Unknown included, closes the
                        // connection.
                        this.Close();
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions rethrown by FinalHandShake end here: the client closes and
                    // reports Disconnected through HandleError.
                    Log.Message(" FinalConnect error:" + ex.ToString());
                    this.Close();
                    this.ClientErrorCode = ErrorCode.USBDeviceErrorDisconnected;
                    this.HandleError(this.ClientErrorCode);
                }
            }
            Log.Message("Final Connect to device name:" + this.DeviceName + " ," + this.DeviceTag + " ," + finalConnResult.ToString());
            return finalConnResult;
        }

        public override int ExecuteSend()
        {
            var ret = 0;
            try
            {
                ret = this._device.ExcuteSend();
            }
            catch (System.Exception)
            {
                // The disconnect is recorded before rethrowing, so a caller that catches the
                // exception and reads ClientErrorCode sees the cause.
                this.ClientErrorCode = ErrorCode.USBDeviceErrorDisconnected;
                throw;
            }
            return ret;
        }

        public override void SetConnectionTimeOut()
        {
            this.ClientErrorCode = ErrorCode.SocketDeviceErrorConnectionTimedOut;
        }

        public override void SetRemoteDisconnected()
        {
            this.ClientErrorCode = ErrorCode.SocketDeviceErrorRemoteProxyDisconnected;
        }

    }
}
