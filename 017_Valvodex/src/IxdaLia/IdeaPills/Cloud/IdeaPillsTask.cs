/*
 * Wraps two one-shot gRPC calls on the IdeaPills cloud service: fetching an STS token and fetching
 * the server's stats. Both use the controller's shared channel and request metadata, block the
 * calling thread until the reply arrives, and then pass the response headers to the controller's
 * request-id logger.
 */
using Grpc.Core;
using IxdaLia.Infrastructure;
using Valvodex.Cloud.Ideapills;
using static Valvodex.Cloud.Ideapills.IdeaPills;

namespace IxdaLia.IdeaPills.Cloud
{
    // Cloud task methods
    class IdeaPillsTask
    {
        IdeaPillSyncController syncController;
        public IdeaPillsTask(IdeaPillSyncController c)
        {
            syncController = c;
        }

        public StsToken GetSTSToken()
        {
            var client = new Valvodex.Cloud.Ideapills.IdeaPills.IdeaPillsClient(syncController.SyncChannel);
            var call = client.generateStsTokenAsync(new Valvodex.Cloud.Ideapills.TokenRequest(), syncController.Metadata);
            // This blocks until the reply arrives, and there is no catch, so a failed call
            // surfaces as an exception to the caller.
            var reply = call.GetAwaiter().GetResult();
            if (call.ResponseHeadersAsync != null)
                syncController.Log_XRequestId("GetTokenAsync", call.ResponseHeadersAsync.Result);
            return reply;
        }

        /// <summary>
        /// Despite its name, this method is synchronous. SyncMethod.Sync calls it to read
        /// SortVersion and decide whether a second download pass is needed.
        /// </summary>
        public GetStatsResponse GetStatsAsync()
        {
            var client = new IdeaPillsClient(syncController.SyncChannel);
            var call = client.getStatsAsync(new GetStatsRequest(), syncController.Metadata);
            var response = call.GetAwaiter().GetResult();

            if (call.ResponseHeadersAsync != null)
                syncController.Log_XRequestId("GetStatsAsync", call.ResponseHeadersAsync.Result);

            return response;
        }
    }

}
