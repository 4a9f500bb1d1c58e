/*
 * Asks the device whether one path exists, passes the parsed reply to the data manager, and
 * removes the session before Done completes the operation.
 */
using System;
using System.Collections.Generic;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class SSPFileExistRequestOperation : SSPRequestOperationBase
    {
        public SSPFileExistRequestOperation (string filePath) : base (true)
        {
            var request = ixdezo.SSPFileExistRequest.CreateBuilder();
            request.Type = ixdezo.SSPRequestType.GET_FILE_EXIST_REQUEST;
            request.File = ixdezo.SSPFile.CreateBuilder ()
                                    .SetPath(filePath)
                                    .Build();
            _Request = request.Build();
        }

        public override void FinishBlock ()
        {
            var data = _DataBuffer.ToArray();
            var response = ixdezo.SSPFileExistResponse.CreateBuilder().MergeFrom(data).Build();
            // Without a data manager the reply is dropped, but the session is still removed and
            // the operation still finishes.
            CurContext.CurDataMgr?.SetFileExistResponseInfo (response);
            CurContext.CurSessionMgr?.Remove (SessionId);
            Done ();        //return
        }
    }
}
