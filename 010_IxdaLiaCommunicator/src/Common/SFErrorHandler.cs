/*
 * Keeps the most recent error for each operation type and turns error codes into error event
 * arguments raised on the current remote client. AddLastError stores an entry under a lock and
 * replaces any earlier entry for the same operation. AddLastFileIOError first maps a file I/O
 * result onto an ErrorCode. GetLastErrorInfo reads and removes the entry, so each stored error is
 * handed out once. HandleError builds the event arguments and passes them to
 * CurContext.CurRemoteClient, so CurContext must be set before HandleError is called.
 */
namespace IxdaLia.Communicator.Common
{
    using global::ixdezo;
    using IxdaLia.Core.Data;
    using IxdaLia.DataContract;
    using IxdaLia.DataContract.WcfIxdaLiaDataContract;
    using IxdaLia.Infrastructure;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public sealed class SFErrorHandler
    {
        /// <summary>
        /// Holds at most one entry per operation type, and a newer error overwrites the older one.
        /// </summary>
        private Dictionary<OperationType, LastErrorInfo> LastError;
        /// <summary>
        /// Guards every read and write of LastError, because Dictionary is not safe for concurrent
        /// writes.
        /// </summary>
        private object _errLock;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SFErrorHandler()
        {
            this._errLock = new object();
            this.LastError = new Dictionary<OperationType, LastErrorInfo>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddLastError(OperationType op, ErrorCode code, string errInfo)
        {
            // The info object is built outside the lock, so the lock covers only the dictionary
            // update.
            LastErrorInfo info = new LastErrorInfo {
                ErrCode = code,
                ErrInfo = errInfo
            };
            lock (this._errLock)
            {
                // Add throws on a key that is already present, so an existing entry is overwritten
                // through the indexer instead.
                if (this.LastError.ContainsKey(op))
                {
                    this.LastError[op] = info;
                }
                else
                {
                    this.LastError.Add(op, info);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddLastFileIOError(OperationType op, SSPFileIOError errorCode, string errInfo)
        {
            // Every switch branch, including default, overwrites this initial value.
            ErrorCode code = ErrorCode.ErrorCodeUnknow;
            // For example, SSPIO_RETRY becomes eRetryCountTooMany, and any value not listed here
            // becomes ErrorCodeFileIOError.
            switch (errorCode)
            {
                case SSPFileIOError.FILE_IO_INSUFFICIENT_DISK_SPACE_ERROR:
                    code = ErrorCode.eDiskFull;
                    break;

                case SSPFileIOError.SSPIO_FAIL:
                    code = ErrorCode.eCriticalFileSysError;
                    break;

                case SSPFileIOError.FILE_IO_CANCEL_ACTION:
                    code = ErrorCode.eTransFileCancelled;
                    break;

                case SSPFileIOError.SSPIO_RETRY:
                    code = ErrorCode.eRetryCountTooMany;
                    break;

                default:
                    code = ErrorCode.ErrorCodeFileIOError;
                    break;
            }
            this.AddLastError(op, code, errInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LastErrorInfo GetLastErrorInfo(OperationType op)
        {
            // Stays null when no error is stored for op, and null is what the caller then
            // receives.
            LastErrorInfo info = null;
            lock (this._errLock)
            {
                if (this.LastError.ContainsKey(op))
                {
                    info = this.LastError[op];
                    // The entry is removed once read, so a second call for the same op returns
                    // null until a new error is added.
                    this.LastError.Remove(op);
                }
                return info;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleError(ErrorCode errCode)
        {
            Log.Message("HandleError->errcode:" + errCode);
            ErrorEventArgs args = null;
            // Each case picks the string arguments for ErrorEventArgs. Several codes share the
            // same set, and codes not listed fall through to the generic exception warning.
            switch (errCode)
            {
                case ErrorCode.eTransDisConnected:
                    args = new ErrorEventArgs("E_USBCONNECTWARNING", "E_USBRECONNECTHINT", "AppIcon-Warn", null);
                    break;

                case ErrorCode.eTransDataErr:
                    args = new ErrorEventArgs("E_TRANSDISCONNECTWARNING", "E_TRANSFILEFAILHINT", null, null);
                    break;

                case ErrorCode.eTransConnectErr:
                case ErrorCode.eProtocolVersionMismatch:
                    args = new ErrorEventArgs("E_USBCONNECTWARNING", "E_USBRECONNECTHINT", "AppIcon-Warn", null);
                    break;

                case ErrorCode.eTransFileFail:
                    args = new ErrorEventArgs("E_USBCONNECTWARNING", "E_TRANSFILEFAILWARNING", "AppIcon-Warn", null);
                    break;

                case ErrorCode.eRemoteOutOfPathSpace:
                    args = new ErrorEventArgs("E_TRANSDISCONNECTWARNING", "E_TRANSFILEFAILHINT", null, null);
                    break;

                case ErrorCode.eRemoteOutOfSpace:
                    args = new ErrorEventArgs("E_TRANSFILEFAILWARNING", "E_OUTStORAGEHINT", "AppIcon-Warn", null);
                    break;

                case ErrorCode.eRemoteStorageError:
                    args = new ErrorEventArgs("E_TRANSFILEFAILWARNING", "E_TRANSFILEFAILHINT2", "AppIcon-Warn", null);
                    break;

                case ErrorCode.ePermissionDenied:
                case ErrorCode.eSourcePathNotFound:
                case ErrorCode.ErrorCodeFileIOError:
                    // Only these three codes also send an OperationFailed report before their
                    // arguments are built.
                    Report.Message(ReportEvent.OperationFailed, "", 1);
                    args = new ErrorEventArgs("E_TRANSFILEFAILWARNING", "E_ITUNESSOFTWARENOTINSTALLED", "AppIcon-Warn", null);
                    break;

                case ErrorCode.eSourceFileNotFound:
                case ErrorCode.eRemoteFileNotFound:
                    // These two codes use the constructor that takes the code itself instead of
                    // string keys.
                    args = new ErrorEventArgs(errCode);
                    break;

                case ErrorCode.eOpenFileFail:
                    args = new ErrorEventArgs("E_USBCONNECTIONLOST", "E_USBRECONNECTHINT", null, null);
                    args.ErrCode = errCode;
                    break;

                case ErrorCode.ErrorCodeTargetAlreadyExisted:
                    args = new ErrorEventArgs("E_TRANSFILEFAILWARNING", "E_FILEREPECTHINT", null, null);
                    args.ErrCode = errCode;
                    break;

                case ErrorCode.eUsbAccessFailed:
                    args = new ErrorEventArgs("E_TRANSFILEFAILWARNING", "E_ITUNESSOFTWARENOTRESPONDING", "AppIcon-Warn", null);
                    break;

                case ErrorCode.eTransFileCancelled:
                    args = new ErrorEventArgs("E_USBCONNECTIONLOST", "E_USBRECONNECTHINT", "AppIcon-Warn", null);
                    break;

                case ErrorCode.eRetryCountTooMany:
                case ErrorCode.eCriticalFileSysError:
                case ErrorCode.eUndefinedErr:
                    args = new ErrorEventArgs("E_USBCONNECTIONLOST", "E_USBRECONNECTHINT", "AppIcon-Warn", null);
                    break;

                case ErrorCode.eClientQuit:
                    // eClientQuit builds no arguments and returns early, so no error event is
                    // raised and the closing log line is not written. The client is passed to its
                    // own Quit method.
                    this.CurContext.CurRemoteClient.Quit(this.CurContext.CurRemoteClient);
                    return;

                default:
                    args = new ErrorEventArgs("E_EXCEPTIONWARNING", "E_EXCEPTIONWARNING", "AppIcon-Warn", null);
                    break;
            }
            // The new info object carries only the device name copied from the current client.
            SFRemoteClientBaseInfo device = new SFRemoteClientBaseInfo();
            device.DeviceName = this.CurContext.CurRemoteClient.DeviceName;
            // ErrCode is assigned on every path that reaches this line, so the raised event always
            // carries the code that HandleError received, even in the default case.
            args.ErrCode = errCode;
            this.CurContext.CurRemoteClient.ThrowoutErrorEventArgs(device, args);
            Log.Message("HandleError->info:" + args.ErrCode);
        }

        /// <summary>
        /// HandleError dereferences this property and its CurRemoteClient without a null check.
        /// </summary>
        public SFClientContext CurContext { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
    }
}
