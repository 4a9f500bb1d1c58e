/*
 * An abstract device base that stores a client context, an active flag and a last-receive time,
 * and leaves sending, queuing operations, cancelling, receiving and disconnecting to subclasses.
 */
using IxdaLia.Communicator.SSPRequestOperations;

namespace IxdaLia.Communicator.Common
{ 
    public abstract class SFDevice
    {
        private bool _isActive = false;
        public SFClientContext CurContext { get; set; }
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        /// <summary>
        /// Starts at -1; nothing in this base class assigns it afterwards.
        /// </summary>
        public int CancelSessionId { get; set; } = -1;
        public ulong LastRecvDataTime { get; set; } = 0;

        public abstract int ExcuteSend();
        public abstract void PutSendOperation(SSPRequestOperationBase op);
        public abstract void SendCancelRequest(int sessionId);
        public abstract void DisconnectDevice();
        public abstract void StartReceivAsync();
        public abstract int SendBytes(byte[] buffer);
        protected abstract void CancelSession(int sessionId);
    }
}
