/*
 * Requests the device clipboard. When the reply block ends, it passes the parsed response to the
 * data manager, removes the session and completes the operation.
 */
using System;
using System.Collections.Generic;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class SSPGetClipboardRequestOperation : SSPRequestOperationBase
    {
        public SSPGetClipboardRequestOperation () : base (true)
        {
            var request = ixdezo.SSPGetClipboardRequest.CreateBuilder ();
            request.Type = ixdezo.SSPRequestType.GET_CLIPBOARD_REQUEST;
            _Request = request.Build ();
        }

        public override void FinishBlock ()
        {
            var data = _DataBuffer.ToArray ();
            var response = ixdezo.SSPGetClipboardResponse.CreateBuilder ().MergeFrom (data).Build ();
            // The null-conditional calls let the operation finish even when no data manager or
            // session manager is set.
            CurContext.CurDataMgr?.SetClipboardInfo (response);
            CurContext.CurSessionMgr?.Remove (SessionId);
            Done ();        //return
        }
    }
}
