/*
 * Asks the device for its video library. The constructor builds a request that carries only its
 * type. FinishBlock then decodes the reply bytes in _DataBuffer into an
 * SSPGetVideoLibraryResponse, stores it with SetVideoInfo and removes this operation's session.
 */
using System.Runtime.CompilerServices;
using ixdezo;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class GetVideoLibraryRequestOperation : SSPRequestOperationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GetVideoLibraryRequestOperation()
            : base(false)
        {
            SSPGetVideoLibraryRequest.Builder builder = SSPGetVideoLibraryRequest.CreateBuilder();
            builder.Type = SSPRequestType.GET_VIDEO_LIB_REQUEST;
            _Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
            SSPGetVideoLibraryResponse.Builder builder = SSPGetVideoLibraryResponse.CreateBuilder();
            byte[] data = _DataBuffer.ToArray();
            builder.MergeFrom(data);
            SSPGetVideoLibraryResponse response = builder.Build();
            // Both null-conditional calls skip their step silently when the manager is absent.
            CurContext.CurDataMgr?.SetVideoInfo(response);
            CurContext.CurSessionMgr?.Remove(SessionId);
        }
    }
}
