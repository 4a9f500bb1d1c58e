/*
 * Asks the device for its audio library. The constructor builds a request that carries only its
 * type. Later, FinishBlock decodes the reply bytes gathered in _DataBuffer into an
 * SSPGetAudioLibraryResponse, hands the result to the data manager through SetAudioInfo and
 * removes this operation's session.
 */
using System.Runtime.CompilerServices;
using ixdezo;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class GetAudioLibraryRequestOperation : SSPRequestOperationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GetAudioLibraryRequestOperation()
            : base(false)
        {
            SSPGetAudioLibraryRequest.Builder builder = SSPGetAudioLibraryRequest.CreateBuilder();
            builder.Type = SSPRequestType.GET_AUDIO_LIB_REQUEST;
            _Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
            SSPGetAudioLibraryResponse.Builder builder = SSPGetAudioLibraryResponse.CreateBuilder();
            byte[] data = _DataBuffer.ToArray();
            builder.MergeFrom(data);
            SSPGetAudioLibraryResponse response = builder.Build();
            // If CurDataMgr or CurSessionMgr is null, that step is skipped without any error.
            CurContext.CurDataMgr?.SetAudioInfo(response);
            CurContext.CurSessionMgr?.Remove(SessionId);
        }
    }
}
