/*
 * Builds a device-info request that also asks for device, audio, photo and video library
 * callbacks. It stores the parsed reply in the data manager, removes the session and finishes.
 */
using System;
using System.Collections.Generic;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class SSPGetDeviceInfoRequestOperation : SSPRequestOperationBase
    {
        public SSPGetDeviceInfoRequestOperation () : base (true)
        {
            var request = ixdezo.SSPGetDeviceInfoRequest.CreateBuilder ();
            request.Type = ixdezo.SSPRequestType.GET_DEVICE_INFO_REQUEST;
            // The host timestamp is the current time converted to UTC and then to absolute
            // seconds.
            request.HostTimestamp = DateTimeHelper.GetAbsoluteSeconds (DateTime.Now.ToUniversalTime ());
            request.SetHostIxdeZoProtocolVersion (@"2.0.0");
            request.SetNeedDeviceInfoCallback (true);
            request.SetNeedAudioLibraryCallback(true);
            request.SetNeedPhotoLibraryCallback(true);
            request.SetNeedVideoLibraryCallback(true);
            request.SetHostAppVersion(@"3.2.19");
            request.SetHostAppVersionCode((uint)14);
            request.SetHostMinClientVersion(@"3.2.5");
            request.SetHostType((uint)2);
            _Request = request.Build ();
        }

        public override void FinishBlock ()
        {
            var data = _DataBuffer.ToArray ();
            var response = ixdezo.SSPGetDeviceInfoResponse.CreateBuilder ().MergeFrom (data).Build ();
            CurContext.CurDataMgr?.SetDeviceInfo (response);
            CurContext.CurSessionMgr?.Remove (SessionId);
            Done ();        //return
        }
    }
}
