/*
 * Groups the objects tied to one remote client (device, data, sessions, operator, general info,
 * heartbeat and error handling) as settable properties with no logic of their own, so whoever
 * creates a context must assign each part it needs.
 */
using IxdaLia.Communicator.Interface;
using IxdaLia.Communicator.SSPRequestOperations;
using IxdaLia.Communicator.SSPResponseOperations;
using IxdaLia.Communicator.Common;
using IxdaLia.Communicator.SSPResponseObjects.DeviceInfos;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.Common
{
    public sealed class SFClientContext
    {
        public SFRemoteClient CurRemoteClient { get; set; }

        public SFDevice CurDevice { get; set; }

        public SFDataManager CurDataMgr { get; set; }

        public SFSessionManager CurSessionMgr { get; set; }

        public SFDeviceOperater CurOperater { get; set; }

        public SFGerneralInfo CurGeneralInfo { get; set; }

        public SFHeartBeatController CurHeartBeatController { get; set; }

        public SFErrorHandler CurErrorHandler { get; set; }
    }
}
