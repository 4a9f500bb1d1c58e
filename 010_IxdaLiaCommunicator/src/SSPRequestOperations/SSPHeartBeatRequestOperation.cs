/*
 * Sends a keep-alive that carries the host time. On reply it only parses the response and removes
 * the session, and the parsed response is not used further.
 */
using System;
using System.Collections.Generic;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class SSPHeartBeatRequestOperation : SSPRequestOperationBase
    {
        public SSPHeartBeatRequestOperation () : base (false)
        {
            var request = ixdezo.SSPHeartBeatRequest.CreateBuilder ();
            request.Type = ixdezo.SSPRequestType.HEART_BEAT_REQUEST;
            // DateTime.Now is passed as local time here, without the UTC conversion used in the
            // device-info request.
            request.HostTimestamp = DateTimeHelper.GetAbsoluteSeconds (System.DateTime.Now);
            _Request = request.Build ();
        }

        public override void FinishBlock ()
        {
            var data = _DataBuffer.ToArray();
            var response = ixdezo.SSPHeartBeatResponse.CreateBuilder ().MergeFrom (data).Build();

            CurContext.CurSessionMgr?.Remove (SessionId);
        }
    }
}
