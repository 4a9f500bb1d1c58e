// Stand-in for the phone: its side of the Wi-Fi protocol that the Communicator (010: WifiClient,
// WifiDevice, SFSocketDevice) speaks. It listens on loopback, answers the two-step handshake and the
// `ixdezo` requests in the client's framing, and computes every answer from a folder on disk (see
// PhoneStorage.cs): "phone/" is the internal storage, "sdcard/" the SD card, "clipboard/" the
// clipboard; the photo, music and video libraries are the media files found there. The user on
// the handset accepts every PC.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using ixdezo;

namespace Phone
{
    public sealed partial class PhoneServer : IDisposable
    {
        readonly TcpListener _listener;
        readonly List<Connection> _connections = new List<Connection>();

        public int Port { get; private set; }
        public string DeviceUuid { get; set; }
        public string DeviceName { get; set; }

        /// <summary>
        /// Serves on 127.0.0.1:port (0 picks a free port), with folder as the phone's storage.
        /// </summary>
        public PhoneServer(string folder, int port = 0)
        {
            Folder = folder;
            Directory.CreateDirectory(Path.Combine(folder, "phone"));
            Directory.CreateDirectory(Path.Combine(folder, "sdcard"));
            Directory.CreateDirectory(Path.Combine(folder, "clipboard"));
            DeviceUuid = "phone-" + Guid.NewGuid().ToString("N");
            DeviceName = "Phone";
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The tag the PC dials: "127.0.0.1:port".
        /// </summary>
        public string Address
        {
            get { return "127.0.0.1:" + Port; }
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var connection = new Connection(this, _listener.AcceptTcpClient());
                    lock (_connections)
                        _connections.Add(connection);
                    new Thread(connection.Run) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // the listener was stopped
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_connections)
            {
                foreach (var c in _connections)
                    c.Close();
                _connections.Clear();
            }
        }

        /// <summary>
        /// One PC link: first the handshake frames, then the session frames.
        /// </summary>
        sealed partial class Connection
        {
            readonly PhoneServer _phone;
            readonly TcpClient _client;
            readonly NetworkStream _stream;
            readonly object _sendLock = new object();
            readonly ConcurrentDictionary<int, CancellationTokenSource> _downloads = new ConcurrentDictionary<int, CancellationTokenSource>();
            readonly Dictionary<int, Upload> _uploads = new Dictionary<int, Upload>();
            HostKey _hostKey;
            int _phoneSession;
            FileSystemWatcher _watcher;

            public Connection(PhoneServer phone, TcpClient client)
            {
                _phone = phone;
                _client = client;
                _stream = client.GetStream();
            }

            public void Run()
            {
                try
                {
                    if (Handshake())
                        Serve();
                }
                catch (Exception)
                {
                    // the PC closed the link
                }
                Close();
            }

            public void Close()
            {
                if (_watcher != null)
                    _watcher.Dispose();
                foreach (var d in _downloads.Values)
                    d.Cancel();
                lock (_uploads)
                {
                    foreach (var u in _uploads.Values)
                        u.Stream.Dispose();
                    _uploads.Clear();
                }
                _client.Close();
            }

            /// <summary>
            /// Handshake frames: type (4, big-endian), a zero byte, body length (4, big-endian),
            /// body. Request 01 is answered with the phone's identity, as often as the PC asks;
            /// request 02 with the trust verdict. True once the PC is trusted.
            /// </summary>
            bool Handshake()
            {
                while (true)
                {
                    var header = ReadExact(9);
                    int type = BigEndian32(header, 0);
                    var body = ReadExact(BigEndian32(header, 5));
                    if (type == 1)
                    {
                        var request = SSPIxdaLiaequest01.CreateBuilder().MergeFrom(body).Build();
                        _hostKey = HostKey.FromHandshake(request);
                        SendHandshake(SSPIxdaLiaesponse01.CreateBuilder()
                            .SetType(SSPRequestType.HANDSHAKE_RESPONSE_01)
                            .SetApkVersion(ApkVersion)
                            .SetApkVersionName("3.0.0")
                            .SetClientTimestamp((ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                            .SetClientIxdeZoProtocolVersion(request.HostIxdeZoProtocolVersion)
                            .SetClientMinHostVersion(request.HostMinClientVersion)
                            .SetClientMinHostVersionCode(MinHostVersionCode)
                            .SetDeviceUuid(_phone.DeviceUuid)
                            .SetDeviceName(_phone.DeviceName)
                            .SetUsbSerial(_phone.DeviceUuid.Substring(6, 16))
                            .SetIsValvodexDevice(true)
                            .Build().ToByteArray());
                    }
                    else if (type == 2)
                    {
                        return Trust();
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            /// <summary>
            /// The user accepts the host: it gets a new derived key and the verdict OK encrypted with
            /// its public key.
            /// </summary>
            bool Trust()
            {
                var key = new byte[32];
                using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
                    rng.GetBytes(key);
                var response = SSPIxdaLiaesponse02.CreateBuilder()
                    .SetType(SSPRequestType.HANDSHAKE_RESPONSE_02)
                    .SetDeviceUuid(_phone.DeviceUuid)
                    .SetDeviceName(_phone.DeviceName)
                    .SetTrustType(TrustAccepted).SetDerivedKey(ByteString.CopyFrom(key))
                    .SetResult(_hostKey.Encrypt(VerdictOk));
                SendHandshake(response.Build().ToByteArray());
                return true;
            }

            /// <summary>
            /// Handshake answers: message length (4), status (2), body length (8), all big-endian,
            /// then the body, in one write.
            /// </summary>
            void SendHandshake(byte[] body)
            {
                var frame = BigEndian(body.Length, 4).Concat(new byte[2]).Concat(BigEndian(body.Length, 8)).Concat(body).ToArray();
                lock (_sendLock)
                    _stream.Write(frame, 0, frame.Length);
            }

            /// <summary>
            /// Session frames from the PC: session id (4), kind (1), length (4), body; kind 1 is a
            /// request (signature, then message), 2 cancels the session named in the body, 3 is a
            /// block of an upload. Quit and cancel-connection come as the bare message.
            /// </summary>
            void Serve()
            {
                while (true)
                {
                    var first = ReadExact(1);
                    if (first[0] == 0x08)
                    {
                        // A bare SSPQuitRequest / SSPCancelRequest (field 1, the type): the PC leaves.
                        ReadExact(1);
                        return;
                    }
                    var header = first.Concat(ReadExact(8)).ToArray();
                    int session = BigEndian32(header, 0);
                    var body = ReadExact(BigEndian32(header, 5));
                    switch (header[4])
                    {
                        case 1:
                            Answer(session, body.Skip(_hostKey.SignatureLength).ToArray());
                            break;
                        case 2:
                            Cancel(BigEndian32(body, 0));
                            break;
                        case 3:
                            UploadBlock(session, body);
                            break;
                    }
                }
            }

            void Answer(int session, byte[] message)
            {
                var type = SSPRequest.CreateBuilder().MergeFrom(message).Build().Type;
                IMessage response = null;
                switch (type)
                {
                    case SSPRequestType.HEART_BEAT_REQUEST:
                        response = SSPHeartBeatResponse.CreateBuilder().SetType(type).Build();
                        break;
                    case SSPRequestType.GET_DEVICE_INFO_REQUEST:
                        response = _phone.DeviceInfo();
                        break;
                    case SSPRequestType.GET_DIR_FILES_REQUEST:
                        response = _phone.DirFiles(SSPGetDirFilesRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.GET_FILE_COUNT_REQUEST:
                        response = _phone.FileCount(SSPGetFileCountRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.GET_FILE_EXIST_REQUEST:
                        response = _phone.FileExist(SSPFileExistRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.GET_CREATE_FOLDER_REQUEST:
                        response = _phone.CreateFolder(SSPCreateFolderRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.GET_RENAME_FILE_REQUEST:
                        response = _phone.Rename(SSPRenameFileRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.GET_DELETE_FILE_REQUEST:
                        response = _phone.Delete(SSPDeleteFileRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.GET_DOWNLOAD_FILE_REQUEST:
                        Download(session, SSPDownloadFileRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.GET_UPLOAD_FILE_REQUEST_HEADER:
                        response = StartUpload(session, SSPUploadFileRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.GET_THUMBNAIL_REQUEST:
                        response = _phone.Thumbnails(SSPGetThumbnailRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.GET_PHOTO_LIB_REQUEST:
                        response = _phone.PhotoLibrary();
                        break;
                    case SSPRequestType.GET_AUDIO_LIB_REQUEST:
                        response = _phone.AudioLibrary();
                        break;
                    case SSPRequestType.GET_VIDEO_LIB_REQUEST:
                        response = _phone.VideoLibrary();
                        break;
                    case SSPRequestType.GET_CLIPBOARD_REQUEST:
                        response = _phone.Clipboard();
                        break;
                    case SSPRequestType.POST_CLIPBOARD_REQUEST:
                        response = _phone.PostClipboard(SSPPostClipboardRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.DELETE_CLIPBOARD_REQUEST:
                        response = _phone.DeleteClipboard(SSPDeleteClipboardRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.CLEAR_CLIPBOARD_REQUEST:
                        response = _phone.ClearClipboard();
                        break;
                    case SSPRequestType.MONITOR_FOLDER_REQUEST:
                        response = Monitor(SSPMonitorFolderRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.PHOTO_SYNC_REQUEST:
                        response = _phone.PhotoSync(SSPPhotoSyncRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                    case SSPRequestType.SYNC_MONITOR_REQUEST:
                        response = SSPSyncMonitorResponse.CreateBuilder().SetType(type).Build();
                        break;
                    case SSPRequestType.UPDATE_FILE_INFO:
                        response = _phone.UpdateFileInfo(SSPUpdateFileRequest.CreateBuilder().MergeFrom(message).Build());
                        break;
                }
                if (response != null)
                    Send(session, response.ToByteArray());
            }

            /// <summary>
            /// A message to the PC: its length (8, big-endian) then the message, cut into frames of
            /// session id (4), data length (2) and data.
            /// </summary>
            void Send(int session, byte[] message)
            {
                SendRaw(session, BigEndian(message.Length, 8).Concat(message).ToArray(), message.Length + 8);
            }

            void SendRaw(int session, byte[] data, int count)
            {
                for (int offset = 0; offset < count; offset += ushort.MaxValue)
                {
                    int size = Math.Min(ushort.MaxValue, count - offset);
                    var frame = BigEndian(session, 4).Concat(BigEndian(size, 2)).Concat(data.Skip(offset).Take(size)).ToArray();
                    lock (_sendLock)
                        _stream.Write(frame, 0, frame.Length);
                }
            }

            /// <summary>
            /// The header (ready, with the size that follows, or the error), then the file's bytes
            /// as they are, until the file ends or the PC cancels the session.
            /// </summary>
            void Download(int session, SSPDownloadFileRequest request)
            {
                string disk = _phone.ToDisk(request.File.Path);
                var header = SSPDownloadFileResponseHeader.CreateBuilder()
                    .SetType(SSPRequestType.GET_DOWNLOAD_FILE_RESPONSE_HEADER);
                if (disk == null || !File.Exists(disk))
                {
                    Send(session, header.SetFile(request.File).SetReady(false)
                        .SetErrorCode(SSPFileIOError.FILE_IO_INVALID_SOURCE).Build().ToByteArray());
                    return;
                }
                var stream = File.OpenRead(disk);
                ulong offset = Math.Min(request.Range.Offset, (ulong)stream.Length);
                ulong length = (ulong)stream.Length - offset;
                if (request.Range.Length > 0)
                    length = Math.Min(length, request.Range.Length);
                stream.Position = (long)offset;
                Send(session, header.SetFile(_phone.FileOf(disk).ToBuilder().SetFileSize(length))
                    .SetRange(SSPDataRange.CreateBuilder().SetOffset(offset).SetLength(length))
                    .SetReady(true).Build().ToByteArray());
                var cancel = new CancellationTokenSource();
                _downloads[session] = cancel;
                Task.Run(() =>
                {
                    using (stream)
                    {
                        var block = new byte[32 * 1024];
                        while (length > 0 && !cancel.IsCancellationRequested)
                        {
                            int read = stream.Read(block, 0, (int)Math.Min((ulong)block.Length, length));
                            if (read <= 0)
                                break;
                            SendRaw(session, block, read);
                            length -= (ulong)read;
                        }
                    }
                    CancellationTokenSource done;
                    _downloads.TryRemove(session, out done);
                });
            }

            sealed class Upload
            {
                public FileStream Stream;
                public string Path;
                public ulong Left;
            }

            /// <summary>
            /// Opens the target (its folder is made when missing) and answers ready; the blocks
            /// that follow are written to it until the announced size has come.
            /// </summary>
            IMessage StartUpload(int session, SSPUploadFileRequest request)
            {
                string disk = _phone.ToDisk(request.File.Path);
                var header = SSPUploadFileResponseHeader.CreateBuilder()
                    .SetType(SSPRequestType.GET_UPLOAD_FILE_RESPONSE_HEADER).SetFile(request.File);
                if (disk == null || Directory.Exists(disk))
                    return header.SetReady(false).SetErrorCode(SSPFileIOError.FILE_IO_INVALID_NAME).Build();
                Directory.CreateDirectory(Path.GetDirectoryName(disk));
                if (request.File.Checksum != "")
                    _phone.KeepSyncInfo(request.File);
                var upload = new Upload { Stream = File.Create(disk), Path = disk, Left = request.File.FileSize };
                if (upload.Left == 0)
                    upload.Stream.Dispose();
                else
                    lock (_uploads)
                        _uploads[session] = upload;
                return header.SetReady(true).Build();
            }

            void UploadBlock(int session, byte[] block)
            {
                Upload upload;
                lock (_uploads)
                    if (!_uploads.TryGetValue(session, out upload))
                        return;
                upload.Stream.Write(block, 0, block.Length);
                upload.Left -= Math.Min(upload.Left, (ulong)block.Length);
                if (upload.Left == 0)
                {
                    upload.Stream.Dispose();
                    lock (_uploads)
                        _uploads.Remove(session);
                }
            }

            /// <summary>
            /// Stops a download being sent, or drops an upload being received with its part file.
            /// </summary>
            void Cancel(int session)
            {
                CancellationTokenSource download;
                if (_downloads.TryGetValue(session, out download))
                    download.Cancel();
                Upload upload;
                lock (_uploads)
                {
                    if (!_uploads.TryGetValue(session, out upload))
                        return;
                    _uploads.Remove(session);
                }
                upload.Stream.Dispose();
                File.Delete(upload.Path);
            }

            /// <summary>
            /// Watches one folder (a new registration replaces the old one) and tells the PC of each
            /// entry made or removed there, each in a session of the phone's own.
            /// </summary>
            IMessage Monitor(SSPMonitorFolderRequest request)
            {
                var header = SSPMonitorFolderResponseHeader.CreateBuilder().SetType(SSPRequestType.MONITOR_FOLDER_RESPONSE_HEADER);
                if (_watcher != null)
                {
                    _watcher.Dispose();
                    _watcher = null;
                }
                if (!request.Register)
                    return header.SetSucceed(true).Build();
                string disk = _phone.ToDisk(request.File.Path);
                if (disk == null || !Directory.Exists(disk))
                    return header.SetSucceed(false).SetErrorMessage("no such folder: " + request.File.Path).Build();
                _watcher = new FileSystemWatcher(disk);
                _watcher.Created += (s, e) => FolderEvent(Directory.Exists(e.FullPath) ? SSPFileEventType.EventCreated : SSPFileEventType.FILE_EVENT_CREATE, e.FullPath);
                _watcher.Deleted += (s, e) => FolderEvent(SSPFileEventType.FILE_EVENT_DELETE, e.FullPath);
                _watcher.Renamed += (s, e) =>
                {
                    FolderEvent(SSPFileEventType.FILE_EVENT_DELETE, e.OldFullPath);
                    FolderEvent(Directory.Exists(e.FullPath) ? SSPFileEventType.EventCreated : SSPFileEventType.FILE_EVENT_CREATE, e.FullPath);
                };
                _watcher.EnableRaisingEvents = true;
                return header.SetSucceed(true).Build();
            }

            void FolderEvent(SSPFileEventType type, string disk)
            {
                try
                {
                    var file = _phone.FileOf(disk);
                    var change = SSPMonitorFolderResponse.CreateBuilder().SetType(SSPRequestType.MONITOR_FOLDER_RESPONSE)
                        .AddEvent(SSPFileEvent.CreateBuilder().SetEvent(type).SetFile(file)).Build();
                    Send(unchecked((int)0x80000000) | Interlocked.Increment(ref _phoneSession), change.ToByteArray());
                }
                catch (Exception)
                {
                    // the link is gone
                }
            }

            byte[] ReadExact(int count)
            {
                var buffer = new byte[count];
                for (int read = 0; read < count;)
                {
                    int n = _stream.Read(buffer, read, count - read);
                    if (n <= 0)
                        throw new EndOfStreamException();
                    read += n;
                }
                return buffer;
            }
        }

        static int BigEndian32(byte[] bytes, int offset)
        {
            return (bytes[offset] << 24) | (bytes[offset + 1] << 16) | (bytes[offset + 2] << 8) | bytes[offset + 3];
        }

        static byte[] BigEndian(long value, int size)
        {
            var bytes = new byte[size];
            for (int i = size - 1; i >= 0; i--, value >>= 8)
                bytes[i] = (byte)value;
            return bytes;
        }
    }
}
