using System;
using System.Collections.Generic;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    // When the request is done, will used the CurContext.CurSessionMgr.Remove (SessionId);
    public sealed class SSPGetFileCountRequestOperation : SSPRequestOperationBase
    {
        /// <summary>
        /// Unlike the waiting requests, no Done call is made in FinishBlock. The reply only updates
        /// the data manager.
        /// </summary>
        public SSPGetFileCountRequestOperation (string filePath) : base (false)
        {
            var request = ixdezo.SSPGetFileCountRequest.CreateBuilder();
            request.Type = ixdezo.SSPRequestType.GET_FILE_COUNT_REQUEST;
            request.Dir = ixdezo.SSPFile.CreateBuilder ().
                SetPath(filePath).
                Build ();
            // The count goes five levels deep and skips any folder whose path ends in AIOSync,
            // Internal/IxdeZo or .Trash.
            request.Maxdepth = 5;
            request.ExclusionPatternList.Add (@"^.*/(AIOSync|Internal/IxdeZo|\.Trash)$");
            _Request = request.Build ();
        }

        public override void FinishBlock ()
        {
            var data = _DataBuffer.ToArray ();
            var response = ixdezo.SSPGetFileCountResponse.CreateBuilder ().MergeFrom (data).Build();
            CurContext.CurDataMgr?.SetFileCountInfo (response);
            CurContext.CurSessionMgr?.Remove (SessionId);
        }
    }
}
