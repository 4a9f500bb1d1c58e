using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxdaLia.Communicator.Common;
using IxdaLia.Communicator.Data;
using IxdaLia.Communicator.Services;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Clipboard;
using IxdaLia.DataContract;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.InterfaceContract.WcfInterfaceContract;
using Phone;
using Xunit;

namespace IxdaLia.Tests.Phone
{
    /// <summary>
    /// The stand-in phone on a fresh folder, joined over Wi-Fi as the program joins a phone: its
    /// address goes to the client service, the ready phone is connected, and DataSource.Current
    /// is pointed at it. The Communicator holds one phone at a time, so the tests share it.
    /// </summary>
    public sealed class PhoneLink : IDisposable
    {
        /// <summary>
        /// A new folder per fixture, so files left by earlier runs never show up in listings;
        /// Dispose deletes it.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N"));
        public readonly PhoneServer Phone;

        /// <summary>What the program's receiver does with the notifications these tests wait for.</summary>
        internal sealed class Receiver : ISFClientServiceCallback
        {
            /// <summary>
            /// Only this notification is passed on, because it fills DataSource.Current.PhoneInfo,
            /// which the joins wait on. The method name must keep the interface's spelling.
            /// </summary>
            public void NotifyDeviceInfoDataLoded(DeviceInfoEventArgs args = null) { DataSource.Current.NotifyDeviceInfoDataLoaded(args); }
            public void NotifyDeviceInfoChanged(DeviceInfoEventArgs args = null) { }
            public void NotifyPictureDataUpdate(PictureDataEventArgs args) { }
            public void NotifyAudioDataUpdate(AudioDataEventArgs args = null) { }
            public void NotifyVideoDataUpdate(VideoDataEventArgs args = null) { }
            public void NotifyClipboardDataUpdate(ClipboardDataEventArgs args = null) { }
            public void NotifyFolderDataUpdate(FileDataEventArgs args = null) { }
            public void NotifyPictureThumbnailDataUpdate() { }
            public void NotifyAudioThumbnailDataUpdate() { }
            public void NotifyVideoThumbnailDataUpdate() { }
            public void NotifyFileThumbnailDataUpdate() { }
            public void NotifyUpdateCount(UpdateCountType counttype, int? count) { }
            public void FileTransferProgressReport(ProgressArgs arg) { }
            public void FileOperationDecisionRequire(string fileName) { }
            public void CanFileOverSize() { }
            public void PopupErrorInfo(LastErrorInfo errorinfo) { }
            public void PopupErrorInfo_Audio(BaseModel info) { }
            public void ThrowoutErrorEventArgs(SFRemoteClientBaseInfo client, IxdaLia.Core.Data.ErrorEventArgs args) { }
            public void ThrowoutException(Exception exp) { }
            public void PushoutPhone() { }
            public void WifiDeviceDettached(string clientTag) { }
            /// <summary>As SFUIDetector.ConnectByQuickWifi does with a phone its quick handshake readied.</summary>
            public void DoQuickWifiConnection(string devUUID)
            {
                // The connect runs on a pool thread and this callback returns at once. Callers
                // learn of the join only when PhoneInfo changes.
                Task.Run(() =>
                {
                    // The UUID is set before FinalConnect, in the same order the constructor uses.
                    DataSource.Current.CurRemoteClientUUID = devUUID;
                    SFClientService.Ins.FinalConnect(ConnectionTypeEnum.QUICKWIFI, devUUID);
                });
            }
        }

        public PhoneLink()
        {
            Phone = new PhoneServer(Folder);
            // Five bytes. DeviceInfoComesFromThePhone expects free space to be the disk size minus
            // exactly this, so keep the length.
            File.WriteAllText(OnPhone("hello.txt"), "hello");
            // The receiver is set before any address is offered, so the device-info notification
            // of this join reaches it.
            SFClientService.Ins.SetCallBack(new Receiver());
            // After an earlier phone has left, the communicator takes addresses again only once its
            // search restarts, so the address is offered until the phone is listed.
            Until(() =>
            {
                SFClientService.Ins.AddWifiRmoteClientTag(ConnectionTypeEnum.WIFI, Phone.Address);
                return SFClientService.Ins.GetReadyWifiRemoteClients().ContainsKey(Phone.DeviceUuid);
            });
            // The info of a phone joined earlier stays until this one's has loaded.
            var earlier = DataSource.Current.PhoneInfo;
            DataSource.Current.CurRemoteClientUUID = Phone.DeviceUuid;
            SFClientService.Ins.FinalConnect(ConnectionTypeEnum.WIFI, Phone.DeviceUuid);
            // Compared by reference with the info captured before the connect, so a leftover
            // object from an earlier phone does not count.
            Until(() => DataSource.Current.PhoneInfo != null && DataSource.Current.PhoneInfo != earlier);
        }

        public string OnPhone(string relative)
        {
            // Paths are given with forward slashes below the "phone" subfolder, as the tests name
            // them relative to the phone's root.
            return Path.Combine(Folder, "phone", relative);
        }

        public static void Until(Func<bool> done)
        {
            // 200 tries, 50 ms apart, allow about ten seconds before the last check.
            for (int i = 0; i < 200; i++)
            {
                try
                {
                    // A throw counts as not done yet, for example reading a file the copy has not
                    // written.
                    if (done())
                        return;
                }
                catch (Exception)
                {
                    // not there yet
                }
                Thread.Sleep(50);
            }
            // This final call is outside the try, so its exception or false result fails the test.
            Assert.True(done());
        }

        public void Dispose()
        {
            // The connection is closed while the phone still answers. The folder goes last, once
            // the phone has stopped.
            SFClientService.Ins.ClosePhoneConnection(Phone.DeviceUuid);
            Phone.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// One PhoneLink serves every test in the class, so each test writes under its own subfolder
    /// and picks names no other test uses.
    /// </summary>
    public class PhoneLinkTests : IClassFixture<PhoneLink>
    {
        private readonly PhoneLink _link;
        private static DataSource Source { get { return DataSource.Current; } }

        public PhoneLinkTests(PhoneLink link)
        {
            _link = link;
        }

        private string PhoneFile(string relative, string content)
        {
            string path = _link.OnPhone(relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void DeviceInfoComesFromThePhone()
        {
            Assert.Equal(_link.Phone.DeviceName, Source.PhoneInfo.device_name);
            Assert.Equal(PhoneServer.RootPath, Source.PhoneInfo.sdcard_root);
            // The phone held five bytes when it was joined.
            Assert.Equal(_link.Phone.DiskSize - 5, Source.PhoneInfo.FreeSpaceB);
            Assert.Equal(PhoneServer.SDCardPath, Source.SDCardDir);
        }

        /// <summary>
        /// DataSource.QueryFiles hands the listing out as SFFileShowModel, which holds WPF fields and
        /// does not load here, so the listing is read where that call reads it: the client's data manager.
        /// </summary>
        [Fact]
        public void ListsAFolder()
        {
            PhoneFile("List/a.txt", "a");
            PhoneFile("List/b.txt", "bb");
            var client = SFRemoteClientManager.Ins.GetConnectedClientByUUID(Source.CurRemoteClientUUID);
            // The listing is read right after the request, with no wait. Paths are RootPath joined
            // directly to the relative name.
            client.RequestDirFileDataInfo(PhoneServer.RootPath + "List", 1);
            var files = client.CurDataMgr.FileData.FileList;
            // Expected in name order: a.txt, then b.txt.
            Assert.Equal(new[] { PhoneServer.RootPath + "List/a.txt", PhoneServer.RootPath + "List/b.txt" }, files.Select(f => f.Path).ToArray());
            // "bb" is 2 bytes.
            Assert.Equal(2UL, files[1].FileSize);
        }

        [Fact]
        public void DownloadsAFile()
        {
            // 100000 'x' bytes plus "end" makes 100003 bytes. A copy cut short fails the
            // comparison on its tail.
            string phoneFile = PhoneFile("Down/d.bin", new string('x', 100000) + "end");
            string pc = Path.Combine(_link.Folder, "pc");
            // The path is from the phone's root with a leading slash, not RootPath.
            var item = new BaseModel { Path = "/Down/d.bin", Name = "d.bin", Size = new FileInfo(phoneFile).Length };
            Assert.True(Source.CopyFromDevice(SFModelType.FileType, new List<BaseModel> { item }, pc + "\\"));
            // The copy runs in the background and writes Windows paths: the file lands at pc\d.bin.
            PhoneLink.Until(() => File.ReadAllBytes(pc + "\\d.bin").SequenceEqual(File.ReadAllBytes(phoneFile)));
        }

        /// <summary>
        /// The file view's paste: the shown folder as the view names it, relative to the phone's root.
        /// </summary>
        [Fact]
        public void UploadsAFile()
        {
            string local = Path.Combine(_link.Folder, "up.bin");
            // The cast wraps, so bytes run 0..255 and repeat; index 256 is 0 again. A misplaced or
            // repeated block breaks the comparison.
            File.WriteAllBytes(local, Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray());
            // "Up" does not exist beforehand; the file is expected at Up/up.bin.
            Assert.True(Source.CopyToDevice(SFModelType.FileType, new List<string> { local }, "/Up/"));
            PhoneLink.Until(() => File.ReadAllBytes(_link.OnPhone("Up/up.bin")).SequenceEqual(File.ReadAllBytes(local)));
        }

        [Fact]
        public void CreatesRenamesAndDeletesAFolder()
        {
            Assert.True(Source.MkdirOnDevice(SFModelType.FileType, "/", "Made"));
            Assert.True(Directory.Exists(_link.OnPhone("Made")));
            Assert.True(Source.RenameFileOnDevice(SFModelType.FileType, "/Made", "Renamed"));
            Assert.True(Directory.Exists(_link.OnPhone("Renamed")) && !Directory.Exists(_link.OnPhone("Made")));
            // IsDirectory marks it as a folder for the delete.
            Assert.True(Source.DeleteFileOnDevice(SFModelType.FileType, new BaseModel { Path = "/Renamed", IsDirectory = true }));
            Assert.False(Directory.Exists(_link.OnPhone("Renamed")));
        }

        [Fact]
        public void RenameOntoAnExistingNameFails()
        {
            PhoneFile("Clash/one.txt", "1");
            PhoneFile("Clash/two.txt", "2");
            Assert.False(Source.RenameFileOnDevice(SFModelType.FileType, "/Clash/one.txt", "two.txt"));
            var error = Source.GetLastErrorInfo(OperationType.Rename);
            Assert.Equal(ErrorCode.ErrorCodeFileIOError, error.ErrCode);
            // ErrInfo names the full phone path of the source, not the clashing target.
            Assert.Equal(PhoneServer.RootPath + "Clash/one.txt", error.ErrInfo);
            // The target keeps its content: nothing was overwritten.
            Assert.Equal("2", File.ReadAllText(_link.OnPhone("Clash/two.txt")));
        }

        [Fact]
        public void ReadsThePhotoLibraryAndAThumbnail()
        {
            string photo = PhoneFile("DCIM/Camera/p.jpg", "jpeg bytes");
            Source.RequestPictureData();
            // Photos are named without their extension.
            PhoneLink.Until(() => Source.QueryPhotos().Any(p => p.Name == "p"));
            var info = Source.QueryPhotos().Single(p => p.Name == "p");
            Assert.Equal(PhoneServer.RootPath + "DCIM/Camera/p.jpg", info.Path);
            // The album takes the name of the photo's folder.
            Assert.Contains(Source.QueryPhotoAlbums(), a => a.Name == "Camera" && a.imageInfos.Count == 1);
            Source.RequestPictureThumbnailData(new List<int> { info.Id });
            // Indexing may throw before the entry exists; Until counts that as not yet.
            PhoneLink.Until(() => Source.QueryPhotoThumbnails(new List<int> { info.Id })[info.Id] != null);
            Assert.Equal(File.ReadAllBytes(photo), Source.QueryPhotoThumbnails(new List<int> { info.Id })[info.Id]);
        }

        [Fact]
        public void CameraRollHoldsTheCameraFolderOnly()
        {
            PhoneFile("DCIM/Camera/c.jpg", "camera");
            PhoneFile("Pictures/o.jpg", "other");
            Source.RequestPictureData();
            // Both photos are awaited, so the camera roll is not read before "o" is in the
            // library.
            PhoneLink.Until(() => Source.QueryPhotos().Count(p => p.Name == "c" || p.Name == "o") == 2);
            var camera = Source.QueryCameraPhotos().Select(p => p.Name).ToList();
            Assert.Contains("c", camera);
            Assert.DoesNotContain("o", camera);
        }

        /// <summary>
        /// PhotoView's paste target for an open album: the album's path and a backslash.
        /// </summary>
        [Fact]
        public void PastesIntoAnAlbum()
        {
            PhoneFile("Pictures/Trip/a.jpg", "a");
            Source.RequestPictureData();
            PhoneLink.Until(() => Source.QueryPhotoAlbums().Any(a => a.Name == "Trip"));
            string local = Path.Combine(_link.Folder, "b.jpg");
            File.WriteAllText(local, "b");
            // The album's path plus a backslash, as PhotoView builds its paste target.
            Assert.True(Source.CopyToDevice(SFModelType.PictureType, new List<string> { local }, Source.QueryPhotoAlbums().Single(a => a.Name == "Trip").Path + @"\"));
            PhoneLink.Until(() => File.ReadAllText(_link.OnPhone("Pictures/Trip/b.jpg")) == "b");
        }

        /// <summary>
        /// The folder sync's phone list: its pictures and videos by path from its root, with what
        /// the PC last told of them.
        /// </summary>
        [Fact]
        public void ListsThePhoneFilesForSync()
        {
            PhoneFile("DCIM/Sync/s.jpg", "sync");
            var client = SFRemoteClientManager.Ins.GetConnectedClientByUUID(Source.CurRemoteClientUUID);
            // A new PC id each run, so the first listing finds no earlier record for it.
            string pc = "pc-" + Guid.NewGuid().ToString("N");
            List<FileItem> files;
            bool before;
            Assert.True(client.RequestFileList(new List<FileItem>(), pc, out files, out before));
            Assert.False(before);
            var synced = files.Single(f => f.RelativePathName == "/DCIM/Sync/s.jpg");
            // "sync" is 4 bytes.
            Assert.Equal(4UL, synced.Size);
            // Only pictures and videos are listed, so hello.txt and other .txt files stay out.
            Assert.DoesNotContain(files, f => f.RelativePathName.EndsWith(".txt"));

            synced.Checksum = "sum";
            synced.ExtDataObj = new FileExtData { star = true, UpdateTime = DateTime.Now };
            client.UpdateExtData(synced, true);
            Assert.True(client.RequestFileList(new List<FileItem>(), pc, out files, out before));
            // The same PC id now finds the record written just above.
            Assert.True(before);
            synced = files.Single(f => f.RelativePathName == "/DCIM/Sync/s.jpg");
            Assert.True(synced.Checksum == "sum" && synced.ExtDataObj.star);
        }

        [Fact]
        public void ReadsTheMusicLibrary()
        {
            PhoneFile("Music/Album/song.mp3", "mp3 bytes");
            Source.RequestAudioData();
            PhoneLink.Until(() => Source.QuerySongs().Any(s => s.Name == "song"));
            Assert.Contains(Source.QueryAlbums(), a => a.Name == "Album" && a.songInfos.Count == 1);
        }

        [Fact]
        public void ReadsTheVideoLibrary()
        {
            PhoneFile("Movies/clip.mp4", "mp4 bytes");
            Source.RequestVideoData();
            PhoneLink.Until(() => Source.QueryVideos().Any(v => v.Path == PhoneServer.RootPath + "Movies/clip.mp4"));
        }

        [Fact]
        public void ReadsAndPostsClipboardItems()
        {
            var when = new DateTime(2024, 5, 1, 8, 30, 0, DateTimeKind.Utc);
            // Cleared first, since the class's other tests leave clipboard items on the shared
            // phone.
            Source.ClearClipboards();
            // The file name is read as milliseconds since the Unix epoch, which the expected
            // CreateDate below equals.
            File.WriteAllText(Path.Combine(_link.Folder, "clipboard", "1700000000000.txt"), "on the phone");
            var item = Source.QueryClipboards().Single();
            Assert.Equal("on the phone", item.Content);
            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20, DateTimeKind.Utc), item.CreateDate.ToUniversalTime());

            Assert.True(Source.PostClipboard(new SFClipboardShowModel { Content = "from the PC", CreateDate = when }));
            // Newest first: the PC's item is dated after the phone's.
            Assert.Equal(new[] { "from the PC", "on the phone" }, Source.QueryClipboards().Select(c => c.Content).ToArray());
        }

        [Fact]
        public void DeletesAndClearsClipboardItems()
        {
            Source.ClearClipboards();
            // A minute apart, so the two items have a fixed order.
            Assert.True(Source.PostClipboard(new SFClipboardShowModel { Content = "one", CreateDate = DateTime.Now.AddMinutes(-1) }));
            Assert.True(Source.PostClipboard(new SFClipboardShowModel { Content = "two", CreateDate = DateTime.Now }));
            Assert.True(Source.DeleteClipboard(Source.QueryClipboards().Single(c => c.Content == "one")));
            Assert.Equal(new[] { "two" }, Source.QueryClipboards().Select(c => c.Content).ToArray());
            Assert.True(Source.ClearClipboards());
            Assert.Empty(Source.QueryClipboards());
        }
    }
}
