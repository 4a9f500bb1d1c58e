/*
 * Lists a directory on the device down to a given depth and stores the parsed listing in the data
 * manager, then removes the session and finishes.
 */
using System;
using System.Collections.Generic;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class SSPGetDirFilesRequestOperation : SSPRequestOperationBase
    {
        public SSPGetDirFilesRequestOperation (string filePath, uint maxDepth) : base (true)
        {
            var request = ixdezo.SSPGetDirFilesRequest.CreateBuilder ();
            request.Type = ixdezo.SSPRequestType.GET_DIR_FILES_REQUEST;
            // The path is sent marked as a directory; maxDepth passes through unchanged and no
            // exclusion patterns are added.
            request.Dir = ixdezo.SSPFile.CreateBuilder ()
                .SetPath(filePath)
                .SetIsDirectory(true)
                .Build ();
            request.Maxdepth = maxDepth;
            _Request = request.Build ();
        }

        public override void FinishBlock ()
        {
            var data = _DataBuffer.ToArray ();
            var response = ixdezo.SSPGetDirFilesResponse.CreateBuilder ().MergeFrom (data).Build ();
            CurContext.CurDataMgr?.SetFileDirDataInfo (response);
            CurContext.CurSessionMgr?.Remove (SessionId);
            Done ();        //return
        }
    }
}
