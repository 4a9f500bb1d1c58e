/*
 * Asks the device for its photo library. The constructor builds a request that carries only its
 * type. FinishBlock then decodes the reply bytes in _DataBuffer into an
 * SSPGetPhotoLibraryResponse, stores it with SetPhotoLibraryInfo and removes this operation's
 * session.
 */
using System.Runtime.CompilerServices;
using ixdezo;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class GetPhotoLibraryRequestOperation : SSPRequestOperationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GetPhotoLibraryRequestOperation()
            : base(false)
        {
            SSPGetPhotoLibraryRequest.Builder builder = SSPGetPhotoLibraryRequest.CreateBuilder();
            builder.Type = SSPRequestType.GET_PHOTO_LIB_REQUEST;
            _Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
            SSPGetPhotoLibraryResponse.Builder builder = SSPGetPhotoLibraryResponse.CreateBuilder();
            byte[] data = _DataBuffer.ToArray();
            // MergeFrom reads the entire buffer as one message, so the buffer must already hold
            // the whole reply when FinishBlock runs.
            builder.MergeFrom(data);
            SSPGetPhotoLibraryResponse response = builder.Build();
            CurContext.CurDataMgr?.SetPhotoLibraryInfo(response);
            CurContext.CurSessionMgr?.Remove(SessionId);
        }
    }
}
