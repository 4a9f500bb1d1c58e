/*
 * Asks the device to create a folder at a given path. The constructor wraps the path in an SSPFile
 * inside the request. FinishBlock decodes the reply, passes it to SetCreateFolderResponse, removes
 * the session and calls Done.
 */
using Newtonsoft.Json;
using ixdezo;
using System.Runtime.CompilerServices;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class SSPCreateFolderRequestOperation : SSPRequestOperationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPCreateFolderRequestOperation(string filePath)
            : base(true)
        {
          
            SSPCreateFolderRequest.Builder builder =
                SSPCreateFolderRequest.CreateBuilder();
            builder.Type = SSPRequestType.GET_CREATE_FOLDER_REQUEST;
            SSPFile.Builder fileBuilder = SSPFile.CreateBuilder();
            // filePath is copied unchanged into the nested file message, with no validation or
            // normalization here.
            fileBuilder.Path = filePath;
            builder.File = fileBuilder.Build();
            _Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
            SSPCreateFolderResponse.Builder builder = SSPCreateFolderResponse.CreateBuilder();
            byte[] data = _DataBuffer.ToArray();
            builder.MergeFrom(data);
            SSPCreateFolderResponse response = builder.Build();
            CurContext.CurDataMgr?.SetCreateFolderResponse(response);
            // Only the data manager is null-checked, so CurSessionMgr must be set or this line
            // throws.
            CurContext.CurSessionMgr.Remove(SessionId);
            Done();
        }
    }
}
