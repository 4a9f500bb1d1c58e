// Stand-in for the phone (see PhoneServer.cs): its storage and libraries, read from and written to
// the folder. Phone paths under RootPath are "phone/", under SDCardPath "sdcard/"; media ids and
// album ids are handed out per path and stay the same while the server runs.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Google.ProtocolBuffers;
using IxdaLia.Infrastructure;
using ixdezo;

namespace Phone
{
    public sealed partial class PhoneServer
    {
        public const string RootPath = "/storage/emulated/0/";
        public const string SDCardPath = "/storage/sdcard1/";
        const string ApkVersion = "300";
        const ulong MinHostVersionCode = 14;

        readonly ConcurrentDictionary<string, ulong> _ids = new ConcurrentDictionary<string, ulong>();
        readonly ConcurrentDictionary<string, SSPFile> _syncInfo = new ConcurrentDictionary<string, SSPFile>();
        readonly ConcurrentDictionary<string, bool> _syncedPcs = new ConcurrentDictionary<string, bool>();
        long _lastId;

        public string Folder { get; private set; }

        /// <summary>
        /// The internal storage's size as the phone reports it; the used part is what the folder holds.
        /// </summary>
        public ulong DiskSize { get; set; } = 32UL << 30;

        string PhoneDir
        {
            get { return Path.Combine(Folder, "phone"); }
        }

        string SDCardDir
        {
            get { return Path.Combine(Folder, "sdcard"); }
        }

        /// <summary>
        /// The file behind a phone path, or null for a path outside the storage; '\' separates
        /// as '/' does.
        /// </summary>
        string ToDisk(string phonePath)
        {
            string path = Regex.Replace(phonePath ?? "", @"[/\\]+", "/").TrimEnd('/') + "/";
            foreach (var root in new[] { Tuple.Create(RootPath, PhoneDir), Tuple.Create(SDCardPath, SDCardDir) })
            {
                if (!path.StartsWith(root.Item1))
                    continue;
                var parts = path.Substring(root.Item1.Length).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Contains("..") || parts.Contains("."))
                    return null;
                return parts.Aggregate(root.Item2, Path.Combine);
            }
            return null;
        }

        string ToPhone(string disk)
        {
            bool sdcard = disk.StartsWith(SDCardDir);
            string rest = disk.Substring((sdcard ? SDCardDir : PhoneDir).Length).Replace(Path.DirectorySeparatorChar, '/').TrimStart('/');
            return (sdcard ? SDCardPath : RootPath) + rest;
        }

        ulong IdOf(string phonePath)
        {
            return _ids.GetOrAdd(phonePath, p => (ulong)System.Threading.Interlocked.Increment(ref _lastId));
        }

        string PathOfId(ulong id)
        {
            return _ids.Where(p => p.Value == id).Select(p => p.Key).FirstOrDefault();
        }

        static ulong Seconds(DateTime utc)
        {
            return (ulong)new DateTimeOffset(utc).ToUnixTimeSeconds();
        }

        SSPFile FileOf(string disk)
        {
            bool isDirectory = Directory.Exists(disk);
            var file = SSPFile.CreateBuilder().SetPath(ToPhone(disk)).SetIsDirectory(isDirectory);
            if (File.Exists(disk))
            {
                var info = new FileInfo(disk);
                file.SetFileSize((ulong)info.Length).SetCreatedTimestamp(Seconds(info.CreationTimeUtc)).SetModifiedTimestamp(Seconds(info.LastWriteTimeUtc));
            }
            else if (isDirectory)
            {
                var info = new DirectoryInfo(disk);
                file.SetCreatedTimestamp(Seconds(info.CreationTimeUtc)).SetModifiedTimestamp(Seconds(info.LastWriteTimeUtc));
            }
            return file.Build();
        }

        /// <summary>
        /// Every file under the storage (internal, then SD card), as disk paths.
        /// </summary>
        string[] AllFiles()
        {
            return Directory.GetFiles(PhoneDir, "*", SearchOption.AllDirectories)
                .Concat(Directory.GetFiles(SDCardDir, "*", SearchOption.AllDirectories)).OrderBy(p => p, StringComparer.Ordinal).ToArray();
        }

        static ulong SizeOf(string[] files)
        {
            return (ulong)files.Sum(f => new FileInfo(f).Length);
        }

        /// <summary>
        /// The phone's identity and what its storage holds: sizes by kind (music, pictures and
        /// videos, other downloads, the rest).
        /// </summary>
        IMessage DeviceInfo()
        {
            var files = Directory.GetFiles(PhoneDir, "*", SearchOption.AllDirectories);
            var sdFiles = Directory.GetFiles(SDCardDir, "*", SearchOption.AllDirectories);
            string download = Path.Combine(PhoneDir, "Download") + Path.DirectorySeparatorChar;
            long audio = 0, picVideo = 0, downloads = 0, other = 0;
            foreach (var file in files.Concat(sdFiles))
            {
                long size = new FileInfo(file).Length;
                if (MediaHelper.IsAudio(file))
                    audio += size;
                else if (MediaHelper.IsImageOrVideo(file))
                    picVideo += size;
                else if (file.StartsWith(download))
                    downloads += size;
                else
                    other += size;
            }
            // The battery always reads 100 here, the SD card's size is the internal DiskSize, and
            // the model, brand, manufacturer and version strings are fixed. A real phone reports
            // its own battery level, card size and identity.
            return SSPGetDeviceInfoResponse.CreateBuilder()
                .SetType(SSPRequestType.GET_DEVICE_INFO_REQUEST)
                .SetClientTimestamp((ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                .SetApkVersion(ApkVersion)
                .SetApkVersionName("3.0.0")
                .SetClientMinHostVersionCode((long)MinHostVersionCode)
                .SetPhoneName(DeviceName)
                .SetPhoneId(DeviceUuid)
                .SetPhoneModel("Phone")
                .SetPhoneColor("Black")
                .SetProductBrand("Phone")
                .SetProductManufacturer("Phone")
                .SetValvodexVersion("3.1.0")
                .SetBatteryPercentage(100)
                .SetRootPath(RootPath)
                .SetDiskSize(DiskSize)
                .SetUsedDiskSize(SizeOf(files))
                .SetExternalStoragePath(SDCardPath)
                .SetExtDiskSize(DiskSize)
                .SetExtUsedDiskSize(SizeOf(sdFiles))
                .SetAudioSize(audio)
                .SetPicVideoSize(picVideo)
                .SetDownloadSize(downloads)
                .SetOtherSize(other)
                .Build();
        }

        /// <summary>
        /// The entries of a folder down to maxdepth levels (1: its own entries).
        /// </summary>
        IMessage DirFiles(SSPGetDirFilesRequest request)
        {
            var response = SSPGetDirFilesResponse.CreateBuilder().SetType(request.Type).SetDir(request.Dir).SetMaxdepth(request.Maxdepth);
            string disk = ToDisk(request.Dir.Path);
            if (disk != null && Directory.Exists(disk))
                AddEntries(response, disk, request.Maxdepth);
            return response.Build();
        }

        void AddEntries(SSPGetDirFilesResponse.Builder response, string dir, uint depth)
        {
            if (depth == 0)
                return;
            foreach (var entry in Directory.GetFileSystemEntries(dir).OrderBy(p => p, StringComparer.Ordinal))
            {
                response.AddFile(FileOf(entry));
                if (Directory.Exists(entry))
                    AddEntries(response, entry, depth - 1);
            }
        }

        /// <summary>
        /// The number of files down to maxdepth levels, leaving out folders whose phone path
        /// matches an exclusion pattern.
        /// </summary>
        IMessage FileCount(SSPGetFileCountRequest request)
        {
            string disk = ToDisk(request.Dir.Path);
            ulong count = disk != null && Directory.Exists(disk) ? CountFiles(disk, request.Maxdepth, request.ExclusionPatternList.ToArray()) : 0;
            return SSPGetFileCountResponse.CreateBuilder().SetType(request.Type).SetDir(request.Dir).SetMaxdepth(request.Maxdepth).SetCount(count).Build();
        }

        ulong CountFiles(string dir, uint depth, string[] exclusions)
        {
            if (depth == 0 || exclusions.Any(p => Regex.IsMatch(ToPhone(dir).TrimEnd('/'), p)))
                return 0;
            return (ulong)Directory.GetFiles(dir).Length
                + Directory.GetDirectories(dir).Aggregate(0UL, (sum, d) => sum + CountFiles(d, depth - 1, exclusions));
        }

        IMessage FileExist(SSPFileExistRequest request)
        {
            string disk = ToDisk(request.File.Path);
            bool exist = disk != null && (File.Exists(disk) || Directory.Exists(disk));
            return SSPFileExistResponse.CreateBuilder().SetType(request.Type).SetFile(request.File).SetExist(exist).Build();
        }

        IMessage CreateFolder(SSPCreateFolderRequest request)
        {
            var response = SSPCreateFolderResponse.CreateBuilder().SetType(request.Type).SetFile(request.File);
            string disk = ToDisk(request.File.Path);
            if (disk == null)
                return response.SetSucceed(false).SetErrorCode(SSPFileIOError.FILE_IO_INVALID_NAME).Build();
            if (File.Exists(disk) || Directory.Exists(disk))
                return response.SetSucceed(false).SetErrorCode(SSPFileIOError.FILE_IO_TARGET_ALREADY_EXIST).Build();
            Directory.CreateDirectory(disk);
            return response.SetFile(FileOf(disk)).SetSucceed(true).Build();
        }

        IMessage Rename(SSPRenameFileRequest request)
        {
            var response = SSPRenameFileResponse.CreateBuilder().SetType(request.Type).SetSourceFile(request.SourceFile).SetTargetFile(request.TargetFile);
            string source = ToDisk(request.SourceFile.Path);
            string target = ToDisk(request.TargetFile.Path);
            if (source == null || !(File.Exists(source) || Directory.Exists(source)))
                return response.SetSucceed(false).SetErrorCode(SSPFileIOError.FILE_IO_INVALID_SOURCE).SetErrorMessage("no such file").Build();
            if (target == null)
                return response.SetSucceed(false).SetErrorCode(SSPFileIOError.FILE_IO_INVALID_NAME).SetErrorMessage("invalid name").Build();
            if (File.Exists(target) || Directory.Exists(target))
                return response.SetSucceed(false).SetErrorCode(SSPFileIOError.FILE_IO_TARGET_ALREADY_EXIST).SetErrorMessage("target exists").Build();
            if (Directory.Exists(source))
                Directory.Move(source, target);
            else
                File.Move(source, target);
            return response.SetTargetFile(FileOf(target)).SetSucceed(true).Build();
        }

        /// <summary>
        /// Deletes each file or folder (with its content); a missing one fails the request.
        /// </summary>
        IMessage Delete(SSPDeleteFileRequest request)
        {
            var response = SSPDeleteFileResponse.CreateBuilder().SetType(request.Type).SetSucceed(true);
            foreach (var file in request.FileList)
            {
                string disk = ToDisk(file.Path);
                if (disk != null && Directory.Exists(disk))
                    Directory.Delete(disk, true);
                else if (disk != null && File.Exists(disk))
                    File.Delete(disk);
                else
                    response.SetSucceed(false).SetErrorCode(SSPFileIOError.FILE_IO_INVALID_SOURCE);
                response.AddFile(file);
            }
            return response.Build();
        }

        SSPImageFile.Builder ImageOf(string disk)
        {
            var file = FileOf(disk);
            return SSPImageFile.CreateBuilder().SetPath(file.Path).SetFileSize(file.FileSize)
                .SetCreatedTimestamp((uint)file.CreatedTimestamp).SetModifiedTimestamp((uint)file.ModifiedTimestamp)
                .SetDateTaken(file.ModifiedTimestamp * 1000).SetTitle(Path.GetFileNameWithoutExtension(disk))
                .SetMediaId(IdOf(file.Path)).SetAlbumId(IdOf(AlbumPathOf(disk)));
        }

        SSPVideoFile.Builder VideoOf(string disk)
        {
            var file = FileOf(disk);
            return SSPVideoFile.CreateBuilder().SetPath(file.Path).SetFileSize(file.FileSize)
                .SetCreatedTimestamp((uint)file.CreatedTimestamp).SetModifiedTimestamp((uint)file.ModifiedTimestamp)
                .SetMimeType("video/" + Path.GetExtension(disk).TrimStart('.').ToLowerInvariant())
                .SetMediaId(IdOf(file.Path)).SetAlbumId(IdOf(AlbumPathOf(disk)));
        }

        /// <summary>
        /// A media file's album is its folder, written with a trailing '/'.
        /// </summary>
        string AlbumPathOf(string disk)
        {
            return ToPhone(Path.GetDirectoryName(disk)).TrimEnd('/') + "/";
        }

        IMessage PhotoLibrary()
        {
            var images = AllFiles().Where(MediaHelper.IsImage).ToArray();
            var response = SSPGetPhotoLibraryResponse.CreateBuilder().SetType(SSPRequestType.GET_PHOTO_LIB_REQUEST)
                .SetCameraAlbumId(IdOf(RootPath + "DCIM/Camera/"));
            foreach (var image in images)
                response.AddImage(ImageOf(image));
            foreach (var album in images.Select(AlbumPathOf).Distinct())
                response.AddAlbum(SSPImageAlbum.CreateBuilder().SetAlbumId(IdOf(album)).SetAlbumPath(album).SetAlbumName(FilePathHelper.GetFileName(album.TrimEnd('/'))));
            return response.Build();
        }

        IMessage VideoLibrary()
        {
            var videos = AllFiles().Where(MediaHelper.IsVideo).ToArray();
            var response = SSPGetVideoLibraryResponse.CreateBuilder().SetType(SSPRequestType.GET_VIDEO_LIB_REQUEST);
            foreach (var video in videos)
                response.AddVideo(VideoOf(video));
            foreach (var album in videos.Select(AlbumPathOf).Distinct())
                response.AddAlbum(SSPVideoAlbum.CreateBuilder().SetAlbumId(IdOf(album)).SetAlbumPath(album).SetAlbumName(FilePathHelper.GetFileName(album.TrimEnd('/'))));
            return response.Build();
        }

        /// <summary>
        /// Songs: the title is the file name, the album the folder; the file holds no other tags here.
        /// </summary>
        IMessage AudioLibrary()
        {
            var songs = AllFiles().Where(MediaHelper.IsAudio).ToArray();
            var response = SSPGetAudioLibraryResponse.CreateBuilder().SetType(SSPRequestType.GET_AUDIO_LIB_REQUEST);
            foreach (var song in songs)
            {
                var file = FileOf(song);
                response.AddAudio(SSPAudioFile.CreateBuilder().SetPath(file.Path).SetFileSize(file.FileSize)
                    .SetMediaId(IdOf(file.Path)).SetAlbumId(IdOf(AlbumPathOf(song))).SetTitle(Path.GetFileNameWithoutExtension(song))
                    .SetArtist("").SetGenreName(""));
            }
            foreach (var album in songs.Select(AlbumPathOf).Distinct())
                response.AddAlbum(SSPAudioAlbum.CreateBuilder().SetAlbumId(IdOf(album)).SetAlbumPath(album).SetAlbumName(FilePathHelper.GetFileName(album.TrimEnd('/'))).SetArtist(""));
            return response.Build();
        }

        /// <summary>
        /// A photo is its own thumbnail, an album's is the first picture in its folder; a video has
        /// none here (GetThumbnailError). Items are named by media id or by path.
        /// </summary>
        IMessage Thumbnails(SSPGetThumbnailRequest request)
        {
            var response = SSPGetThumbnailResponse.CreateBuilder().SetType(request.Type);
            foreach (var image in request.ImageList)
            {
                string path = image.HasPath && image.Path != "" ? image.Path : PathOfId(image.MediaId);
                string disk = ToDisk(path);
                var bytes = disk != null && File.Exists(disk) ? File.ReadAllBytes(disk) : new byte[0];
                response.AddImage(image.ToBuilder().SetPath(path ?? "").SetThumbnail(ByteString.CopyFrom(bytes)));
            }
            foreach (var video in request.VideoList)
                response.AddVideo(video.ToBuilder().SetGetThumbnailError(true));
            foreach (var album in request.AudioAlbumList)
            {
                string disk = ToDisk(PathOfId(album.AlbumId));
                string cover = disk != null && Directory.Exists(disk) ? Directory.GetFiles(disk).Where(MediaHelper.IsImage).OrderBy(p => p, StringComparer.Ordinal).FirstOrDefault() : null;
                response.AddAudioAlbum(album.ToBuilder().SetThumbnail(ByteString.CopyFrom(cover != null ? File.ReadAllBytes(cover) : new byte[0])));
            }
            return response.Build();
        }

        /// <summary>
        /// Keeps what the PC tells of a file (its checksum and extra data), keyed by its path
        /// relative to the internal storage; the PC names it by that path or by its full one.
        /// </summary>
        void KeepSyncInfo(SSPFile file)
        {
            string path = file.Path.Replace('\\', '/');
            if (path.StartsWith(RootPath))
                path = path.Substring(RootPath.Length);
            _syncInfo["/" + path.TrimStart('/')] = file;
        }

        /// <summary>
        /// The photo sync's file list: the pictures and videos of the internal storage, by path
        /// relative to it, with the checksum and extra data last kept for the file while its
        /// size is unchanged. The first request of a PC is flagged as its first sync.
        /// </summary>
        IMessage PhotoSync(SSPPhotoSyncRequest request)
        {
            var response = SSPPhotoSyncResponse.CreateBuilder().SetType(request.Type).SetIsSuccess(true)
                .SetIsFirst(_syncedPcs.TryAdd(request.PcId, true));
            foreach (var disk in Directory.GetFiles(PhoneDir, "*", SearchOption.AllDirectories).Where(MediaHelper.IsImageOrVideo).OrderBy(p => p, StringComparer.Ordinal))
            {
                var file = FileOf(disk).ToBuilder();
                file.SetPath("/" + file.Path.Substring(RootPath.Length));
                SSPFile kept;
                if (_syncInfo.TryGetValue(file.Path, out kept) && kept.FileSize == file.FileSize)
                    file.SetChecksum(kept.Checksum).SetExtData(kept.ExtData);
                response.AddFiles(file);
            }
            return response.Build();
        }

        IMessage UpdateFileInfo(SSPUpdateFileRequest request)
        {
            foreach (var file in request.FilesList)
                KeepSyncInfo(file);
            return SSPUpdateFileResponse.CreateBuilder().SetType(SSPRequestType.UPDATE_FILE_INFO_RESPONSE).Build();
        }

        string ClipboardDir
        {
            get { return Path.Combine(Folder, "clipboard"); }
        }

        /// <summary>
        /// The clipboard items, newest first: one file each, named by its time in milliseconds,
        /// holding the text. The PC sends and gets the text zipped.
        /// </summary>
        IMessage Clipboard()
        {
            var response = SSPGetClipboardResponse.CreateBuilder().SetType(SSPRequestType.GET_CLIPBOARD_REQUEST);
            foreach (var item in Directory.GetFiles(ClipboardDir).OrderByDescending(f => long.Parse(Path.GetFileNameWithoutExtension(f))))
                response.AddClipboard(SSPClipboard.CreateBuilder()
                    .SetContent(ByteString.CopyFrom(ZipHelper.ZipString(File.ReadAllText(item, Encoding.UTF8))))
                    .SetMstimestamp(long.Parse(Path.GetFileNameWithoutExtension(item))));
            return response.Build();
        }

        string ClipboardFile(SSPClipboard item)
        {
            return Path.Combine(ClipboardDir, item.Mstimestamp + ".txt");
        }

        IMessage PostClipboard(SSPPostClipboardRequest request)
        {
            File.WriteAllText(ClipboardFile(request.Clipboard), ZipHelper.UnzipString(request.Clipboard.Content.ToByteArray()), Encoding.UTF8);
            return SSPPostClipboardResponse.CreateBuilder().SetType(request.Type).SetSucceed(true).Build();
        }

        /// <summary>
        /// Removes the item with that time and text; false when there is none.
        /// </summary>
        IMessage DeleteClipboard(SSPDeleteClipboardRequest request)
        {
            string file = ClipboardFile(request.Clipboard);
            bool found = File.Exists(file) && File.ReadAllText(file, Encoding.UTF8) == ZipHelper.UnzipString(request.Clipboard.Content.ToByteArray());
            if (found)
                File.Delete(file);
            return SSPDeleteClipboardResponse.CreateBuilder().SetType(request.Type).SetSucceed(found).Build();
        }

        IMessage ClearClipboard()
        {
            foreach (var item in Directory.GetFiles(ClipboardDir))
                File.Delete(item);
            return SSPClearClipboardResponse.CreateBuilder().SetType(SSPRequestType.CLEAR_CLIPBOARD_REQUEST).SetSucceed(true).Build();
        }
    }
}
