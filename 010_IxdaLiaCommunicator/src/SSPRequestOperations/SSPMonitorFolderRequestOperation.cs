/*
 * Asks the device to start or stop watching a folder, depending on isRegister. On reply it checks
 * only whether the device accepted the request.
 */
using System;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class SSPMonitorFolderRequestOperation : SSPRequestOperationBase
    {

        private string _folderPath = string.Empty;

        public SSPMonitorFolderRequestOperation (string folderPath  , bool isRegister) : base (false)
        {
            _folderPath = folderPath;
            var request = ixdezo.SSPMonitorFolderRequest.CreateBuilder();
            request.Type = ixdezo.SSPRequestType.MONITOR_FOLDER_REQUEST;
            request.File = ixdezo.SSPFile.CreateBuilder()
                .SetPath(folderPath)
                .Build();
            request.Register = isRegister;
            _Request = request.Build();
        }

        public override void FinishBlock ()
        {
            var data = _DataBuffer.ToArray();
            var header = ixdezo.SSPMonitorFolderResponseHeader.CreateBuilder().MergeFrom(data).Build();
            // A refused request is only logged with the device's message, and FinishBlock does
            // nothing else in either case.
            if (!header.Succeed) {
                Log.Message("SSPMonitorFolderRequestOperation - line:76, FinishBlock occured, " + header.ErrorMessage);
            }
        }

    }
}
