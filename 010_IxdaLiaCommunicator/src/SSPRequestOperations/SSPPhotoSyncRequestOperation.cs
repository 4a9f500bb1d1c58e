/*
 * Sends a photo sync request with a PC id and a list of file entries, then on completion parses
 * the buffered reply, gives it to the data manager, drops the session and calls Done.
 */
namespace IxdaLia.Communicator.SSPRequestOperations
{
    using ixdezo;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class SSPPhotoSyncRequestOperation : SSPRequestOperationBase
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPPhotoSyncRequestOperation(string pcId, List<SSPFile> snapshots) : base(true)
        {
            SSPPhotoSyncRequest.Builder builder = SSPPhotoSyncRequest.CreateBuilder();
            builder.SetType(SSPRequestType.PHOTO_SYNC_REQUEST);
            builder.PcId = pcId;
            // Files are added in list order, and an empty list gives a request with no files.
            builder.AddRangeFiles(snapshots);
            base._Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
            byte[] buffer = base._DataBuffer.ToArray();
            SSPPhotoSyncResponse.Builder builder = SSPPhotoSyncResponse.CreateBuilder();
            builder.MergeFrom(buffer);
            SSPPhotoSyncResponse response = builder.Build();
            // With a null data or session manager that step is skipped, yet Done still runs.
            base.CurContext.CurDataMgr?.SetPhotoSyncInfo(response);
            base.CurContext.CurSessionMgr?.Remove(base.SessionId);
            base.Done();
        }
    }
}
