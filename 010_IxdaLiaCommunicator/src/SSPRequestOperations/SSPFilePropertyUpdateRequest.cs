/*
 * Sends one file's metadata to the device as an update request: path, checksum, size, creation
 * time and JSON extension data. On reply, FinishBlock decodes the response, passes it to
 * SetFilePropertyUpdateResopnse, removes the session and calls Done. FileSyncProxy later reads
 * this same ExtData JSON back when it converts incoming change items.
 */
using IxdaLia.Core.Data;
using IxdaLia.DataContract;
using IxdaLia.Infrastructure;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using ixdezo;
using Google.ProtocolBuffers;
using System.Collections.Generic;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    class SSPFilePropertyUpdateRequest : SSPRequestOperationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPFilePropertyUpdateRequest(IxdaLia.DataContract.FileItem item, bool isSync = true)
            : base(true)
        {
            SSPUpdateFileRequest.Builder builder = SSPUpdateFileRequest.CreateBuilder();
            builder.Type = SSPRequestType.UPDATE_FILE_INFO;
          
            SSPFile.Builder fileBuilder = SSPFile.CreateBuilder();
            fileBuilder.Path = item.RelativePathName;
            fileBuilder.Checksum = item.Checksum;
            fileBuilder.FileSize = item.Size;
            // Creation time is converted to UTC and sent as seconds, the unit FileSyncProxy reads
            // back from CreatedTimestamp with GetLocalDateTimeFromSeconds.
            fileBuilder.CreatedTimestamp = DateTimeHelper.GetAbsoluteSeconds(item.CreateTime.ToUniversalTime());
            // This writes into the caller's own ExtDataObj. updateTime is refreshed from
            // UpdateTime in milliseconds so the serialized JSON carries it, and the receiving
            // conversion rebuilds UpdateTime from that field.
            item.ExtDataObj.updateTime = DateTimeHelper.GetAbsoluteMilliseconds(item.ExtDataObj.UpdateTime.ToUniversalTime());
            fileBuilder.ExtData = JsonConvert.SerializeObject(item.ExtDataObj);
            Log.Message("SSPFilePropertyUpdateRequest path = {0}, checksum = {1}, fileize = {2}, createdTimestamp = {3}, extdata = {4}", item.RelativePathName, item.Checksum, item.Size, DateTimeHelper.GetAbsoluteSeconds(item.CreateTime.ToUniversalTime()), fileBuilder.ExtData);
            // The request holds exactly one file entry per operation.
            builder.AddFiles(fileBuilder.Build());
            builder.IsSync = isSync;
            _Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {

            SSPUpdateFileResponse.Builder builder = SSPUpdateFileResponse.CreateBuilder();
            byte[] data = _DataBuffer.ToArray();
            builder.MergeFrom(data);
            SSPUpdateFileResponse response = builder.Build();
            CurContext.CurDataMgr?.SetFilePropertyUpdateResopnse(response);
            CurContext.CurSessionMgr?.Remove(SessionId);
            Done();
        }
    }
}
