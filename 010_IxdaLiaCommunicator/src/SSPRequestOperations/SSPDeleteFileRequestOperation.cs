/*
 * Asks the device to delete files and records its reply. One constructor wraps a single path. The
 * other adds one SSPFile per model, carrying both Id and Path. Both constructors set the request
 * type and the isSync flag. FinishBlock decodes the reply into SetDeleteFileResponse, removes the
 * session and calls Done.
 */
using IxdaLia.Core.Model;
using Newtonsoft.Json;
using ixdezo;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class SSPDeleteFileRequestOperation : SSPRequestOperationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPDeleteFileRequestOperation(string filePath, bool isSync = false)
            : base(true)
        {
          
            SSPDeleteFileRequest.Builder builder =
                SSPDeleteFileRequest.CreateBuilder();
            builder.Type = SSPRequestType.GET_DELETE_FILE_REQUEST;

            builder.IsSync = isSync;
            SSPFile.Builder fileBuilder = SSPFile.CreateBuilder();
            // The single-path form sets only Path and leaves the file Id at its default.
            fileBuilder.Path = filePath;
            builder.FileList.Add(fileBuilder.Build());
            _Request = builder.Build();
        }

       [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPDeleteFileRequestOperation(List<BaseModel> baseModels, bool isSync = false)
           : base(true)
        {
            

            SSPDeleteFileRequest.Builder builder =
                SSPDeleteFileRequest.CreateBuilder();
            builder.Type = SSPRequestType.GET_DELETE_FILE_REQUEST;

            builder.IsSync = isSync;

            // An empty list produces a request with an empty FileList, while a null list throws
            // NullReferenceException here.
            foreach (BaseModel item in baseModels)
            {
                SSPFile.Builder fileBuilder = SSPFile.CreateBuilder();
                // The double cast keeps only the low 32 bits and zero-extends them, so an Id of -1
                // becomes 4294967295 rather than 18446744073709551615.
                fileBuilder.Id = (ulong)(uint)item.Id;
                fileBuilder.Path = item.Path;
                builder.FileList.Add(fileBuilder.Build());
            }
   
            _Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
            SSPDeleteFileResponse.Builder builder = SSPDeleteFileResponse.CreateBuilder();
            byte[] data = _DataBuffer.ToArray();
            builder.MergeFrom(data);
            SSPDeleteFileResponse response = builder.Build();
            CurContext.CurDataMgr?.SetDeleteFileResponse(response);
            CurContext.CurSessionMgr?.Remove(SessionId);

            Done();
        }
    }
}
