/*
 * Wraps the Aoa connection as a remote client. The constructor creates a device, data controller,
 * session manager, heartbeat controller, general info, error handler and operator, and links each
 * to one shared SFClientContext that also points back to this client. Sending is handed to the
 * device, and connecting to the data controller's DoAoaConnect and FinalHandShake steps. Failures
 * are recorded in ClientErrorCode.
 */
using IxdaLia.Communicator.Common;
using System;
using IxdaLia.Core.Data;
using IxdaLia.DataContract;
using IxdaLia.Infrastructure;

using WcfIxdaLiaDataContract = IxdaLia.DataContract.WcfIxdaLiaDataContract;
namespace IxdaLia.Communicator.AoaSSP
{
    public sealed class AoaClient : SFRemoteClient
    {
        public override int SendBufferSize
        {
            get
            {
                return SFGerneralInfo.SEND_BUFFER_SIZE_AOA;
            }
        }
        public AoaClient()
        {
            // Preset to AoaConnCreateFail; the members below overwrite it with TransferError,
            // WaitPhoneConnectionTimeOut or PhoneDisconnect when those events happen.
            ClientErrorCode = ErrorCode.AoaConnCreateFail;
            _dataController = new AoaDataController();
            _device = new AoaDevice();
            _sessionMgr = new SFSessionManager();
            _heartBeatController = new SFHeartBeatController();
            _deviceGeneralInfo = new SFGerneralInfo();
            _deviceErrHandler = new SFErrorHandler();
            _clientContext = new SFClientContext();
            _deviceOperater = new SFDeviceOperater();

            // The context holds every collaborator, so each one can reach the others through its
            // CurContext. No data manager is registered yet, because initial adds one only after a
            // successful handshake.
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
            _deviceGeneralInfo.CurContext = this._clientContext;
            _deviceErrHandler.CurContext = _clientContext;
            _clientContext.CurRemoteClient = this;
        }


        /// <summary>
        /// Narrows the base field to AoaDataController for FinalHandShake and DoAoaConnect; the
        /// constructor always assigns that type.
        /// </summary>
        private AoaDataController CurDataController { get => _dataController as AoaDataController; }


        public override int ExecuteSend()
        {
            int retval =0;

            try
            {
                retval = _device.ExcuteSend();
            }
            catch (Exception)
            {
                ClientErrorCode = ErrorCode.TransferError;
                // The error code is recorded first, and the exception still reaches the caller.
                throw;
            }
            return retval;
        }

        public override WcfIxdaLiaDataContract.ConnectionResult FinalConnect()
        {
            // HandshakeLead is what gets returned if FinalHandShake throws before writing its out
            // value.
            WcfIxdaLiaDataContract.ConnectionResult connRslt = WcfIxdaLiaDataContract.ConnectionResult.HandshakeLead;
            try
            {
                CurDataController.FinalHandShake(out connRslt);
                if (connRslt == WcfIxdaLiaDataContract.ConnectionResult.SUCCESS)
                {

                    initial();
                }


            }
            catch (Exception)
            {
                ClientErrorCode = ErrorCode.TransferError;
                // Unlike in ExecuteSend, the exception is handled here and not rethrown, so the
                // log line and the return still run.
                HandleError(ClientErrorCode);
            }
            Log.Message("FinalConnect for aoa device finished: " + this.DeviceName);
            return connRslt;
        }
        public override void SetConnectionTimeOut()
        {
            ClientErrorCode = ErrorCode.WaitPhoneConnectionTimeOut;
        }

        public override void SetRemoteDisconnected()
        {
            ClientErrorCode = ErrorCode.PhoneDisconnect;
        }

        public bool PreConnectAoa(string aoastr)
        {
            Log.Message("启动USB");
            return CurDataController.DoAoaConnect(aoastr);
        }

        private void initial()
        {
            this._dataMgr = new SFDataManager();
            this._clientContext.CurDataMgr = this._dataMgr;
            _dataMgr.CurContext = this._clientContext;
        }

    }
}
