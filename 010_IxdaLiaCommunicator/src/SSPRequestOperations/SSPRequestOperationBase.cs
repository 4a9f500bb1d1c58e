/*
 * Turns length-prefixed byte chunks sent by the phone into Protocol Buffers messages and applies
 * them to the shared client context. AppendData collects chunks until the announced length
 * arrives, then FinishBlock reads the request type and sends the same bytes to one Handle method.
 * Each handler parses its own message type, updates CurContext.CurDataMgr and reports the change
 * through CurContext.CurRemoteClient. Wait and Done let one thread block until a response or
 * cancel signals the operation, and HandleCancelRequest signals other operations found by session
 * id in CurContext.CurSessionMgr.
 */
using Google.ProtocolBuffers;
using IxdaLia.Communicator.Common;
using IxdaLia.Core;
using IxdaLia.Core.Data;
using IxdaLia.Core.Model.Audio;
using IxdaLia.Core.Model.Clipboard;
using IxdaLia.Core.Model.File;
using IxdaLia.Core.Model.Image;
using IxdaLia.Core.Model.Video;
using IxdaLia.Infrastructure;
using ixdezo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    /// <summary>
    /// Handler type for RaiseApkReq; it receives the operation that raised it, so a subscriber can
    /// read that operation's SspReqType.
    /// </summary>
    public delegate void RaiseApkPushedOperation(SSPRequestOperationBase osop);

    public class SSPRequestOperationBase
    {
        /// <summary>
        /// Body length read from the 8-byte header of the first chunk; the block is complete once
        /// _DataBuffer holds at least this many bytes.
        /// </summary>
        protected long _DataLen;
        /// <summary>
        /// Holds the body only, without the length header, across all chunks of one block.
        /// </summary>
        protected List<byte> _DataBuffer;
        /// <summary>
        /// Exists only when the operation was built with canWait true; Wait clears it, so an
        /// operation can be waited on once.
        /// </summary>
        private AutoResetEvent _FinishEvent;
        private int _SessionId;
        /// <summary>
        /// RequestToByteArray serializes this field, so it must be set before that method is
        /// called.
        /// </summary>
        protected IMessage _Request;

        /// <summary>
        /// With canWait false no event is created, so Wait returns false at once and Done does
        /// nothing.
        /// </summary>
        public SSPRequestOperationBase(bool canWait = false)
        {
            _DataBuffer = new List<byte>();
            if (canWait)
            {
                _FinishEvent = new AutoResetEvent(false);
            }
        }

        /// <summary>
        /// Raised only by HandleQuitRequest in this class, with the operation itself as the
        /// argument.
        /// </summary>
        public event RaiseApkPushedOperation RaiseApkReq;

        public int SessionId
        {
            get { return _SessionId; }
            set { _SessionId = value; }
        }

        public bool HasError { get; set; }

        public SSPFileIOError SSPErrorCode { get; set; }

        internal SFClientContext CurContext { get; set; }
        public SSPRequestType SspReqType { get; set; }

        #region 响应处理

        /// <summary>
        /// Parses the whole accumulated buffer, which holds the same bytes FinishBlock passes in as
        /// data. The stored SD card directory is compared before it is overwritten, so a change in
        /// either direction produces event args and a file count refresh; with no change args stays
        /// null and NotifyDeviceInfoChanged receives null.
        /// </summary>
        private void HandleDeviceInfoChange(byte[] data)
        {
            var builder = SSPGetDeviceInfoResponse.CreateBuilder();
            byte[] bodyBytes = _DataBuffer.ToArray();
            builder.MergeFrom(bodyBytes);
            SSPGetDeviceInfoResponse response = builder.Build();

            DeviceInfoEventArgs args = null;
            if (CurContext.CurDataMgr.SDCardDir != response.ExternalStoragePath)
            {
                args = new DeviceInfoEventArgs();
                // An empty path after a different stored one means the card was removed; any other
                // new path means a card was inserted.
                if (string.IsNullOrEmpty(response.ExternalStoragePath))
                {
                    args.SDCardTakeOut = true;
                    Log.Message("SD Card Take Out");
                }
                else
                {
                    args.SDCardTakeOut = false;
                    Log.Message("SD Card TakeIn");
                }

                CurContext.CurRemoteClient.RequestFilesFileCount();
            }

            CurContext.CurDataMgr.SDCardDir = response.ExternalStoragePath;
           
            // Free space is total minus used, so 64 GB total with 20 GB used is formatted from 44
            // GB; without a card both strings are emptied.
            if (!string.IsNullOrEmpty(response.ExternalStoragePath))
            {
               
                CurContext.CurDataMgr.PhoneInfo.SDCard_TotalSpace = Utils.FormatDiskSize(response.ExtDiskSize);
                CurContext.CurDataMgr.PhoneInfo.SDCard_FreeSpace = Utils.FormatDiskSize(response.ExtDiskSize - response.ExtUsedDiskSize);

            }
            else
            {
                CurContext.CurDataMgr.PhoneInfo.SDCard_TotalSpace = "";
                CurContext.CurDataMgr.PhoneInfo.SDCard_FreeSpace = "";
            }

            CurContext.CurDataMgr.PhoneInfo.screen_locked = ((response.PhoneLocked == true) ? 1 : 0);
            CurContext.CurDataMgr.PhoneInfo.device_name = response.PhoneName;
            CurContext.CurDataMgr.PhoneInfo.battery_level = (int)response.BatteryPercentage;
            CurContext.CurDataMgr.PhoneInfo.TotalSpace = Utils.FormatDiskSize(response.DiskSize);
            CurContext.CurDataMgr.PhoneInfo.FreeSpace = Utils.FormatDiskSize(response.DiskSize - response.UsedDiskSize);
            // Raw free byte count, kept beside the formatted string for numeric comparisons
            // elsewhere.
            CurContext.CurDataMgr.PhoneInfo.FreeSpaceB = response.DiskSize - response.UsedDiskSize;
            // Each category size goes through FomatStoreSize together with its presence flag, so a
            // field the phone left unset can be formatted differently from a real zero.
            CurContext.CurDataMgr.PhoneInfo.Audio_Space = Utils.FomatStoreSize(response.AudioSize, response.HasAudioSize);
            CurContext.CurDataMgr.PhoneInfo.Pic_Video_Space = Utils.FomatStoreSize(response.PicVideoSize, response.HasPicVideoSize);
            CurContext.CurDataMgr.PhoneInfo.Download_Space = Utils.FomatStoreSize(response.DownloadSize, response.HasDownloadSize);
            CurContext.CurDataMgr.PhoneInfo.Other_Space = Utils.FomatStoreSize(response.OtherSize, response.HasOtherSize);
            CurContext.CurDataMgr.PhoneInfo.App_Space = Utils.FomatStoreSize(response.AppSize, response.HasAppSize);
            CurContext.CurDataMgr.PhoneInfo.Cache_Space = Utils.FomatStoreSize(response.CacheSize, response.HasCacheSize);
            Log.Message("Apk debug build time" + response.DebugBuildTime);
            Log.Message("Apk version:" + response.ApkVersion);
            CurContext.CurRemoteClient.NotifyDeviceInfoChanged(args);
        }

        /// <summary>
        /// Builds added and deleted image models, lets the data manager apply them, and only then
        /// reads picture_number so the notified count reflects this change.
        /// </summary>
        private void HandlePhotoLibraryChange(byte[] data)
        {
            var builder = SSPPhotoLibraryChange.CreateBuilder();
            builder.MergeFrom(data);
            SSPPhotoLibraryChange response = builder.Build();
            Log.Message("图片变动,新增：" + response.AddedImageCount + "删除:" + response.DeletedImageCount);

            PictureDataEventArgs args = new PictureDataEventArgs();
            Log.Message("addedImageList:" + response.AddedImageList.Count);
            foreach (var file in response.AddedImageList)
            {
                SFImageInfo image = SFGerneralInfo.SSPImageFile_SFImageInfo(file, CurContext.CurDataMgr.RootDir);
                args.Added.Add(image);

            }

            Log.Message("deletedImageList:" + response.DeletedImageList.Count);
            foreach (var file in response.DeletedImageList)
            {
                SFImageInfo image = SFGerneralInfo.SSPImageFile_SFImageInfo(file, CurContext.CurDataMgr.RootDir);
                args.Deleted.Add(image);
            }
            // ReloadAll false tells listeners to apply the lists as an increment rather than
            // reload the whole library.
            args.ReloadAll = false;
            CurContext.CurDataMgr.UpdatePhotoLibaryInfo(args);
            args.PictureCount = CurContext.CurDataMgr.PhoneInfo.picture_number;
            CurContext.CurRemoteClient.NotifyPictureDataUpdate(args);
        }

        /// <summary>
        /// Converts added and deleted songs and keeps the audio count locally instead of asking the
        /// data manager to recount.
        /// </summary>
        private void HandleAudioLibraryChange(byte[] data)
        {
            var builder = SSPAudioLibraryChange.CreateBuilder();
            builder.MergeFrom(data);
            SSPAudioLibraryChange response = builder.Build();

            AudioDataEventArgs args = new AudioDataEventArgs();
            foreach (var file in response.AddedAudioList)
            {
                string albumName = "";

                // Album names come from the albums sent in the same message, matched by album id
                // with a linear scan; a song whose album is not listed keeps an empty name.
                if (response.AddedAlbumCount > 0)
                {
                    foreach (var album in response.AddedAlbumList)
                    {
                        if (file.AlbumId == album.AlbumId)
                        {
                            albumName = album.AlbumName;
                            break;
                        }
                    }
                }
                SFSongInfo song = SFGerneralInfo.SSPAudioFile_SFSongInfo(file, albumName, CurContext.CurDataMgr.RootDir);
                Log.Message("added album id:" + song.AlbumId);
                args.Added.Add(song);

            }
            foreach (var file in response.DeletedAudioList)
            {

                // Deleted songs need no album name, so an empty one is passed.
                SFSongInfo song = SFGerneralInfo.SSPAudioFile_SFSongInfo(file, "",CurContext.CurDataMgr.RootDir);
                args.Deleted.Add(song);
            }
            // The count is clamped at zero: 10 stored, 2 added and 15 deleted gives -3, which
            // becomes 0.
            var newNum = CurContext.CurDataMgr.PhoneInfo.audio_number + response.AddedAudioCount - response.DeletedAudioCount;
            CurContext.CurDataMgr.PhoneInfo.audio_number = (newNum < 0) ? 0 : (int)newNum;
            args.AudioCount = CurContext.CurDataMgr.PhoneInfo.audio_number;
            CurContext.CurRemoteClient.NotifyAudioDataUpdate(args);
        }

        /// <summary>
        /// Filters and converts added videos, keeps the AddedVideos path list in step with this
        /// message, then lets the data manager update before reading video_number.
        /// </summary>
        private void HandleVideoLibraryChange(byte[] data)
        {
            var builder = SSPVideoLibraryChange.CreateBuilder();
            builder.MergeFrom(data);
            SSPVideoLibraryChange response = builder.Build();

            VideoDataEventArgs args = new VideoDataEventArgs();
            args.ReloadAll = false;
            foreach (var file in response.AddedVideoList)
            {
                // Videos shorter than 0.1 seconds, zero included, are skipped entirely: they are
                // neither notified nor recorded in AddedVideos.
                if (file.Duration == 0)
                {
                    continue;
                }
                if (file.Duration < 0.1)
                {
                    continue;
                }
                // The Contains check keeps each path in AddedVideos only once when the same video
                // is reported again.
                if (!CurContext.CurDataMgr.AddedVideos.Contains(file.Path))
                {
                    CurContext.CurDataMgr.AddedVideos.Add(file.Path);
                }
                SFVideoInfo video = SFGerneralInfo.SSPVideoFile_SFVideoInfo(file, CurContext.CurDataMgr.RootDir);
                args.Added.Add(video);
            }
            foreach (var file in response.DeletedVideoList)
            {
                SFVideoInfo video = SFGerneralInfo.SSPVideoFile_SFVideoInfo(file, CurContext.CurDataMgr.RootDir);
                args.Deleted.Add(video);
                // Deleted paths are removed from AddedVideos so a later add of the same path is
                // recorded again.
                if (CurContext.CurDataMgr.AddedVideos.Contains(file.Path))
                {
                    CurContext.CurDataMgr.AddedVideos.Remove(file.Path);
                }
            }

            CurContext.CurDataMgr.UpdateVideoLibaryInfo(args);
            args.VideoCount = CurContext.CurDataMgr.PhoneInfo.video_number;
            CurContext.CurRemoteClient.NotifyVideoDataUpdate(args);
        }
        /// <summary>
        /// Replaces the clipboard view with the list in this message; clipboard_num is set to that
        /// list's size, not added to the old one.
        /// </summary>
        private void HandleClipboardChange(byte[] data)
        {
            var builder = SSPClipboardChange.CreateBuilder();
            builder.MergeFrom(data);
            SSPClipboardChange response = builder.Build();
            ClipboardDataEventArgs args = new ClipboardDataEventArgs();
            foreach (var item in response.ClipboardList)
            {
                SFClipboardShowModel model = new SFClipboardShowModel();
                // Item content arrives compressed and the timestamp in milliseconds, so each is
                // converted before display.
                model.Content = ZipHelper.UnzipString(item.Content.ToArray());
                model.CreateDate = DateTimeHelper.GetDateTimeFromMilliSeconds(item.Mstimestamp);
                args.ClipboardList.Add(model);
            }
            CurContext.CurDataMgr.PhoneInfo.clipboard_num = args.ClipboardList.Count;
            CurContext.CurRemoteClient.NotifyClipboardDataUpdate(args);
        }

        /// <summary>
        /// Only the first event in the message is handled; the rest of EventList is not read.
        /// </summary>
        private void HandleMonitorFolderChange(byte[] data)
        {
            var builder = SSPMonitorFolderResponse.CreateBuilder();
            builder.MergeFrom(data);
            SSPMonitorFolderResponse response = builder.Build();

            SSPFileEvent fileEvent = response.EventList[0];
            var p = fileEvent.File.Path;

            // Changes under the APK file path or its temp path are dropped before any
            // notification.
            string apkPath = Utils.GetApkFilePath(false);
            string apkTempPath = Utils.GetApkTempFilePath(false);
            if (p.StartsWith(apkPath) || p.StartsWith(apkTempPath))
                return;

            // Moved-from and moved-to events fall through without action.
            if (fileEvent.Event != SSPFileEventType.FILE_EVENT_MOVED_FROM && fileEvent.Event != SSPFileEventType.FILE_EVENT_MOVED_TO)
            {
                if (fileEvent.Event == SSPFileEventType.EventCreated || fileEvent.Event == SSPFileEventType.FILE_EVENT_CREATE
                    || fileEvent.Event == SSPFileEventType.EventRename || fileEvent.Event == SSPFileEventType.EventChanging || fileEvent.Event == SSPFileEventType.FILE_EVENT_DELETE)
                {
                    if (fileEvent.File != null && fileEvent.File.Path != null)
                    {
                        Log.Message("folder change:" + fileEvent.File.Path);
                        // A file name starting with "~" marks a temporary file, which is not
                        // reported.
                        if (FilePathHelper.GetFileName(fileEvent.File.Path).StartsWith("~")) //临时文件忽略
                        {
                            return;
                        }
                    }
                    FileDataEventArgs args = new FileDataEventArgs();
                    // A created event is reported only for directories, while a create event
                    // reports any file; rename and changing events pass the filter above but add
                    // nothing, so no notification follows.
                    if (fileEvent.Event == SSPFileEventType.EventCreated)
                    {
                        Log.Message("Folder Change Created:" + fileEvent.File.Path);
                        if (fileEvent.File.IsDirectory)
                        {
                            SFFileShowModel model = CurContext.CurOperater.SSPFile_SFFileShowModel(fileEvent.File);
                            args.Added.Add(model);
                        }
                    }
                    else if (fileEvent.Event == SSPFileEventType.FILE_EVENT_CREATE)   //如果是文件Creating，进行监控
                    {
                        Log.Message("Folder Change Created:" + fileEvent.File.Path);
                        SFFileShowModel model = CurContext.CurOperater.SSPFile_SFFileShowModel(fileEvent.File);
                        args.Added.Add(model);
                    }
                    else if (fileEvent.Event == SSPFileEventType.FILE_EVENT_DELETE)
                    {
                        Log.Message("Folder Change Del:" + fileEvent.File.Path);
                        SFFileShowModel model = CurContext.CurOperater.SSPFile_SFFileShowModel(fileEvent.File);
                        args.Deleted.Add(model);
                    }
                    // Notification runs on a worker task so the receive path is not held up by
                    // listeners; IsApkNotification marks the change as coming from the phone.
                    if (args.Added.Count > 0 || args.Deleted.Count > 0)
                    {
                        Task.Run(() =>
                        {
                            args.IsApkNotification = true;
                            CurContext.CurRemoteClient.NotifyFolderDataUpdate(args);
                        });

                    }
                }
                else if (fileEvent.Event == SSPFileEventType.EventDriveMounted)
                {
                    Log.Message("SD Card Take IN，Mounted:");
                    // Listing the mounted drive with GetDirFiles(dirPath, 1) may be slow, so it
                    // runs on a worker task; nothing is sent when the listing is empty.
                    Task.Run(() =>
                    {
                        FileDataEventArgs args = new FileDataEventArgs();
                        string dirPath = fileEvent.File.Path;
                        var files = CurContext.CurOperater.GetDirFiles(dirPath, 1);
                        foreach (SFFileShowModel model in files)
                        {
                            args.Added.Add(model);
                        }
                        if (args.Added.Count > 0)
                        {
                            args.IsApkNotification = true;
                            args.IsSDCardChange = true;
                            CurContext.CurRemoteClient.NotifyFolderDataUpdate(args);
                        }
                    });
                }
            }
        }


        /// <summary>
        /// Cancels another operation, found by the session id in this message; an unknown id is
        /// ignored.
        /// </summary>
        private void HandleCancelRequest(byte[] data)
        {
            var builder = SSPCancelRequest.CreateBuilder();
            builder.MergeFrom(data);
            SSPCancelRequest request = builder.Build();
            int sesionid = (int)request.SessionId;
            if (CurContext.CurSessionMgr.OpeSessions.ContainsKey(sesionid))
            {
                var operation = CurContext.CurSessionMgr.OpeSessions[sesionid];
                operation.HasError = true;
                // Running out of disk space on the phone gets its own error code; every other
                // cancel reason maps to the unknown error.
                if (request.ErrorCode == SSPCancelErrorCode.ErrorNoSpaceLeft) //磁盘空间不足
                {
                    Log.Message("磁盘空间不足");
                    operation.SSPErrorCode = SSPFileIOError.FILE_IO_INSUFFICIENT_DISK_SPACE_ERROR;

                }
                else
                {
                    operation.SSPErrorCode = SSPFileIOError.FILE_IO_UNKNOW_ERROR;
                }
                // Done wakes any thread blocked in that operation's Wait, which can then read
                // HasError and SSPErrorCode.
                operation.Done();
            }
        }

        /// <summary>
        /// Sets this operation's own type to QUIT_REQUEST before raising the event so the
        /// subscriber can tell why it was raised.
        /// </summary>
        private void HandleQuitRequest()
        {
            this.SspReqType = SSPRequestType.QUIT_REQUEST;
            Log.Message("Mobile have Halt IO,begin quit");
            if (RaiseApkReq != null)
            {
                RaiseApkReq(this);
            }
        }
        /// <summary>
        /// Passes the phone's file change items straight to listeners, after logging path,
        /// checksum, size, status, timestamps and extra data for each one.
        /// </summary>
        private void HandleSyncFileChange(byte[] data)
        {
            var builder = SSPFileChange.CreateBuilder();
            builder.MergeFrom(data);
            SSPFileChange request = builder.Build();
            FileSyncDataEventArgs e = new FileSyncDataEventArgs();
            e.FileList.AddRange(request.FileChangeItemsList);
           
            StringBuilder sb=new StringBuilder();
            sb.Append("SyncFile Change");
            e.FileList.ForEach(f =>
            {
                sb.AppendLine(f.File.Path + ";" + f.File.Checksum + ";" + f.File.FileSize + ";" + f.Status.ToString()
                        + ";" + f.File.ModifiedTimestamp + ";" + f.File.CreatedTimestamp + ";" + f.File.ExtData);
            });
            Log.Message(sb.ToString());
            CurContext.CurRemoteClient.NotifySyncFileChange(e);
        }


        #endregion


        #region 辅助功能


        /// <summary>
        /// Blocks until Done signals or the timeout passes; -1 waits with no limit. Returns false
        /// on timeout or when no event was created. If Done ran earlier, the event stays set and
        /// the wait returns true at once.
        /// </summary>
        internal bool Wait(int milliseconds = -1)
        {
            bool result = false;
            try
            {
                if (_FinishEvent != null)
                {
                    result = _FinishEvent.WaitOne(milliseconds);
                }
            }
            finally
            {
                try
                {
                    // The field is cleared before disposing so Done cannot Set a closed event
                    // afterwards; any exception while disposing is swallowed so the wait result is
                    // still returned.
                    AutoResetEvent tempVar = _FinishEvent;
                    _FinishEvent = null;
                    tempVar.Close();
                    ((IDisposable)tempVar).Dispose();
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Set releases one waiter; without an event, from canWait false or after Wait, nothing
        /// happens.
        /// </summary>
        internal virtual void Done()
        {
            if (_FinishEvent != null)
            {
                _FinishEvent.Set();
            }
        }

        public virtual byte[] RequestToByteArray()
        {
            return _Request.ToByteArray();
        }

        /// <summary>
        /// The first chunk must carry the full 8-byte big-endian length header before the body
        /// starts; later chunks are pure body.
        /// </summary>
        public virtual void AppendData(byte[] data)
        {
            if (_DataBuffer.Count == 0)
            {
                byte[] lenghtBytes = data.Take(8).ToArray();
                // Reversing turns the big-endian header into the order BitConverter reads on a
                // little-endian machine: bytes 00 00 00 00 00 00 01 00 give 256.
                Array.Reverse(lenghtBytes);
                _DataLen = BitConverter.ToInt64(lenghtBytes, 0);
                _DataBuffer.AddRange(data.Skip(8));
            }
            else
            {
                _DataBuffer.AddRange(data);
            }

            // Once enough bytes arrive the block is processed; a zero length completes on the
            // first chunk.
            if (_DataBuffer.Count >= _DataLen)
            {
                try
                {

                    this.FinishBlock();

                }
                catch (Exception ex)
                {
                    Log.Message("FinishBlock error" + ex.ToString());
                    Log.Message("FinishBlock Buffer" + BitConverter.ToString(_DataBuffer.ToArray()));
                    Done();
                }
            }
        }

        /// <summary>
        /// Parses the body as SSPRequest only to read Type; each handler parses the same bytes
        /// again as its own message type. Types not listed here are ignored.
        /// </summary>
        public virtual void FinishBlock()
        {

            var builder = SSPRequest.CreateBuilder();

            byte[] bodyBytes = _DataBuffer.ToArray();
            builder.MergeFrom(bodyBytes);
            Log.Message("Recv phone Req:" + builder.Type);
            switch (builder.Type)
            {
                case SSPRequestType.GET_DEVICE_INFO_REQUEST://'手机电量,信息(存储容量,名称等)变化请求
                    this.HandleDeviceInfoChange(bodyBytes);
                    break;
                case SSPRequestType.AUDIO_LIB_CHANGE: //音频库更新
                    this.HandleAudioLibraryChange(bodyBytes);
                    break;
                case SSPRequestType.PHOTO_LIB_CHANGE: //照片库更新
                    this.HandlePhotoLibraryChange(bodyBytes);
                    break;
                case SSPRequestType.VIDEO_LIB_CHANGE://视频库更新
                    this.HandleVideoLibraryChange(bodyBytes);
                    break;
                case SSPRequestType.CLIPBOARD_CHANGE://剪切板同步
                    this.HandleClipboardChange(bodyBytes);
                    break;
                case SSPRequestType.MONITOR_FOLDER_RESPONSE:
                    HandleMonitorFolderChange(bodyBytes);
                    break;
                case SSPRequestType.CANCEL_REQUEST:
                    HandleCancelRequest(bodyBytes);
                    break;
                case SSPRequestType.QUIT_REQUEST:
                    HandleQuitRequest();
                    break;
                case SSPRequestType.FILE_CHANGE:
                    HandleSyncFileChange(bodyBytes);
                    break;

            }

            // The session entry is removed whatever type was handled; the null check covers only
            // the session manager, so CurContext must be set.
            this.CurContext.CurSessionMgr?.Remove(this.SessionId);

        }

        #endregion
    }
}
