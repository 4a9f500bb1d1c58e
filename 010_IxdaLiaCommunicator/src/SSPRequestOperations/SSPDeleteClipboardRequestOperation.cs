/*
 * Asks the device to delete one clipboard entry, identified by its content and a millisecond
 * timestamp. FinishBlock decodes the reply, stores it on DeleteClipboardResponse, removes the
 * session and calls Done.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using IxdaLia.Core.Enum;
using IxdaLia.Infrastructure;
using ixdezo;
using Google.ProtocolBuffers;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    internal sealed class SSPDeleteClipboardRequestOperation : SSPRequestOperationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPDeleteClipboardRequestOperation(string content,long milliseconds)
            : base(true)
        {
            SSPDeleteClipboardRequest.Builder builder =
                SSPDeleteClipboardRequest.CreateBuilder();
            builder.Type = SSPRequestType.DELETE_CLIPBOARD_REQUEST;

            SSPClipboard.Builder clipboardBuilder = SSPClipboard.CreateBuilder();
            // The content is compressed with ZipHelper.ZipString and those bytes are copied into a
            // ByteString, so the request carries compressed text rather than the raw string.
            clipboardBuilder.Content = ByteString.CopyFrom(ZipHelper.ZipString(content));
            // The timestamp is passed through as given, with no unit conversion.
            clipboardBuilder.Mstimestamp = milliseconds;
            builder.Clipboard = clipboardBuilder.Build();

            _Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
            SSPDeleteClipboardResponse.Builder builder = SSPDeleteClipboardResponse.CreateBuilder();
            byte[] data = _DataBuffer.ToArray();
            builder.MergeFrom(data);
            SSPDeleteClipboardResponse response = builder.Build();
            // Neither manager is null-checked, so both must be set before FinishBlock runs.
            CurContext.CurDataMgr.DeleteClipboardResponse = response;
            CurContext.CurSessionMgr.Remove(SessionId);
            Done();
        }
    }
}
