/*
 * Sends clipboard text as a compressed payload with a millisecond timestamp, then parses the reply
 * into the data manager's PostClipboardResponse and ends its session.
 */
namespace IxdaLia.Communicator.SSPRequestOperations
{
    using Google.ProtocolBuffers;
    using IxdaLia.Infrastructure;
    using ixdezo;
    using System.Runtime.CompilerServices;

    internal sealed class SSPPostClipboardRequestOperation : SSPRequestOperationBase
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPPostClipboardRequestOperation(string content, long milliseconds) : base(true)
        {
            SSPPostClipboardRequest.Builder builder = SSPPostClipboardRequest.CreateBuilder();
            builder.SetType(SSPRequestType.POST_CLIPBOARD_REQUEST);
            SSPClipboard.Builder clipboardBuilder = SSPClipboard.CreateBuilder();
            // ZipHelper compresses the text before it is copied into the protobuf bytes, so the
            // receiving side gets compressed content, not raw text.
            clipboardBuilder.Content = ByteString.CopyFrom(ZipHelper.ZipString(content));
            clipboardBuilder.Mstimestamp = milliseconds;
            builder.Clipboard = clipboardBuilder.Build();
            base._Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
            byte[] buffer = base._DataBuffer.ToArray();
            SSPPostClipboardResponse.Builder builder = SSPPostClipboardResponse.CreateBuilder();
            builder.MergeFrom(buffer);
            SSPPostClipboardResponse response = builder.Build();
            // There are no null checks here, unlike the photo sync operation, so a null data or
            // session manager throws before Done is reached.
            base.CurContext.CurDataMgr.PostClipboardResponse = response;
            // Remove runs only when the session id is still registered in OpeSessions.
            if (base.CurContext.CurSessionMgr.OpeSessions.ContainsKey(base.SessionId))
            {
                base.CurContext.CurSessionMgr.Remove(base.SessionId);
            }
            base.Done();
        }
    }
}
