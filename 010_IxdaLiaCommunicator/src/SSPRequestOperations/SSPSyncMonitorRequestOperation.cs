/*
 * Sends a sync-monitor request carrying one flag and handles the reply. The constructor builds the
 * protobuf request. Once the response bytes are buffered, FinishBlock parses them and passes the
 * response to the data manager. It then removes its session and marks itself done.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers;
using IxdaLia.Core;
using ixdezo;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public class SSPSyncMonitorRequestOperation : SSPRequestOperationBase
    {
        public SSPSyncMonitorRequestOperation(bool isSyncMonitor)
            : base(true)
        {
            SSPSyncMonitorRequest.Builder builder = SSPSyncMonitorRequest.CreateBuilder();
            builder.SetType(SSPRequestType.SYNC_MONITOR_REQUEST);
            builder.IsSyncMonitor = isSyncMonitor;
            _Request = builder.Build();
        }

        public override void FinishBlock()
        {
            SSPSyncMonitorResponse.Builder builder = SSPSyncMonitorResponse.CreateBuilder();
            byte[] data = _DataBuffer.ToArray();
            builder.MergeFrom(data);
            SSPSyncMonitorResponse response = builder.Build();

            // The null-conditional calls skip storing the response or removing the session when
            // the context lacks that manager; Done still runs.
            CurContext.CurDataMgr?.SetMonitorResponse(response);

            CurContext.CurSessionMgr?.Remove(SessionId);
            Done();
        }
    }
}
