/*
 * Sets up and drives a client that talks to a device over a TCP socket reached through adb port
 * forwarding. The constructor builds one set of collaborators and links each of them to a shared
 * SFClientContext, which also points back at this client, so every part reaches the others through
 * the context. The connect steps must run in order: DoForwardIPPortOK prepares the device and
 * records the forwarded local port, DoAdbConnect opens the socket to that port, and FinalConnect
 * runs the handshake over it. Failures are recorded in ClientErrorCode.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using IxdaLia.Core;
using IxdaLia.Core.Data;
using IxdaLia.DataContract;
using System.Net.NetworkInformation;
using IxdaLia.Communicator.Common;
using IxdaLia.Infrastructure;

using IxdaLia.Infrastructure.USBLibs;

using WcfIxdaLiaDataContract = IxdaLia.DataContract.WcfIxdaLiaDataContract;
namespace IxdaLia.Communicator.AdbSSP
{
    public sealed class AdbClient : SFRemoteClient
    {
        #region ctor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdbClient()
        {
            // The client stays in this state until a connect step or error path sets another code.
            this.ClientErrorCode = ErrorCode.DeviceUnconncted;

            _dataController = new AdbDataController();
            // The device uses this buffer for its asynchronous socket receives, so
            // RECEIVE_BUFFER_SIZE caps how much one receive can return.
            _device = new AdbDevice(new byte[SFGerneralInfo.RECEIVE_BUFFER_SIZE]);
            _sessionMgr = new SFSessionManager();
            _heartBeatController = new SFHeartBeatController();
            _deviceGeneralInfo = new SFGerneralInfo();
            _deviceErrHandler = new SFErrorHandler();
            _clientContext = new SFClientContext();
            _deviceOperater = new SFDeviceOperater();

            // Each collaborator looks up the others through this context, so it must hold all of
            // them before any of them is used.
            _clientContext.CurDevice = _device;
            _clientContext.CurSessionMgr = _sessionMgr;
            _clientContext.CurGeneralInfo = _deviceGeneralInfo;
            _clientContext.CurErrorHandler = _deviceErrHandler;
            _clientContext.CurHeartBeatController = _heartBeatController;
            _clientContext.CurOperater = _deviceOperater;

            _deviceOperater.CurContext = _clientContext;
            _dataController.CurContext = _clientContext;
            _device.CurContext = _clientContext;
            _heartBeatController.CurContext = _clientContext;
            _deviceGeneralInfo.CurContext = _clientContext;
            _deviceErrHandler.CurContext = _clientContext;

            // The data controller goes through this back-reference to set VendorName, VenderID and
            // ProductID and to call HandleError.
            _clientContext.CurRemoteClient = this;
        }
        #endregion

        #region private properties

        /// <summary>
        /// Returns the base class's _dataController field as an AdbDataController; the cast yields
        /// null if the field holds any other type.
        /// </summary>
        private AdbDataController CurDataController
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._dataController as AdbDataController;
            }
        }
        #endregion

        #region Override SFSSPClient

        public override int SendBufferSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SFGerneralInfo.SEND_BUFFER_SIZE; }
        }

        /// <summary>
        /// Returns the byte count from the device's send. Any exception first sets ClientErrorCode
        /// to NoDriver and is then rethrown, so the caller still sees the failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int ExecuteSend()
        {
            int sent = 0;
            try
            {
                sent = this._device.ExcuteSend();
            }
            catch (Exception)
            {
                this.ClientErrorCode = ErrorCode.NoDriver;
                throw;
            }

            return sent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override WcfIxdaLiaDataContract.ConnectionResult FinalConnect()
        {
            // Stays FAILED unless the handshake reports success.
            WcfIxdaLiaDataContract.ConnectionResult connectionResult = WcfIxdaLiaDataContract.ConnectionResult.FAILED;

            try
            {
                this.CurDataController.FinalHandShake(out connectionResult);
                if (connectionResult == WcfIxdaLiaDataContract.ConnectionResult.SUCCESS)
                {
                    // The data manager is created only after a successful handshake, and each
                    // successful FinalConnect replaces it.
                    this.initial();
                }
            }
            catch (Exception)
            {
                // A thrown handshake is reported as ClientInstalled, not passed on to the caller.
                this.ClientErrorCode = ErrorCode.ClientInstalled;
                this.HandleError(this.ClientErrorCode);
            }

            // This is logged whatever the result.
            Log.Message("adb client connect to IP:" + this.DeviceName);
            return connectionResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetConnectionTimeOut()
        {
            // Only records the code; unlike FinalConnect, HandleError is not called here.
            this.ClientErrorCode = ErrorCode.connection_timeout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetRemoteDisconnected()
        {
            this.ClientErrorCode = ErrorCode.USBErrorCodeRemoteDisconnected;
        }

        /// <summary>
        /// This needs the local port that a successful DoForwardIPPortOK stored in the controller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoAdbConnect()
        {
            return CurDataController.DoAdbConnect();
        }

        /// <summary>
        /// errCode is passed by reference so a caller that reuses the variable across attempts
        /// carries the too-many-devices marker (101) from one call to the next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoForwardIPPortOK(string adbstr, ref int errCode)
        {
            return CurDataController.DoForwardIPPortOK(adbstr, ref errCode);
        }
        #region Private Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initial()
        {
            _dataMgr = new SFDataManager();
            _clientContext.CurDataMgr = _dataMgr;
            _dataMgr.CurContext = _clientContext;
        }
        #endregion

        #endregion
    }
}
