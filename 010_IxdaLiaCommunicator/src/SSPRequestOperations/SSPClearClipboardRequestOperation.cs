/*
 * Sends a clear-clipboard request that carries only its type. FinishBlock decodes the reply from
 * _DataBuffer, stores it on the data manager's ClearClipboardResponse property, removes the
 * session and then signals completion with Done.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using IxdaLia.Core.Enum;
using IxdaLia.Infrastructure;
using ixdezo;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    internal sealed class SSPClearClipboardRequestOperation : SSPRequestOperationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPClearClipboardRequestOperation()
            : base(true)
        {
            SSPClearClipboardRequest.Builder builder =
                SSPClearClipboardRequest.CreateBuilder();
            builder.Type = SSPRequestType.CLEAR_CLIPBOARD_REQUEST;

            _Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
            SSPClearClipboardResponse.Builder builder = SSPClearClipboardResponse.CreateBuilder();
            byte[] data = _DataBuffer.ToArray();
            builder.MergeFrom(data);
            SSPClearClipboardResponse response = builder.Build();
            // Neither manager is null-checked here, so both must exist when FinishBlock runs;
            // otherwise a NullReferenceException is thrown before Done is reached.
            CurContext.CurDataMgr.ClearClipboardResponse = response;
            CurContext.CurSessionMgr.Remove(SessionId);
            Done();
        }
    }
}
