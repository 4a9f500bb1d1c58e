using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.ProtocolBuffers;
using IxdaLia.Communicator.Common;
using IxdaLia.Communicator.SFFileOperation;
using IxdaLia.Communicator.SSPRequestOperations;
using IxdaLia.Core.Data;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using ixdezo;
using Xunit;

namespace IxdaLia.Tests.Communicator
{
    /// <summary>
    /// The phone link without a phone: frames are fed to the receive path as a transport hands
    /// them over, and requests and replies are built with the protocol's own messages.
    /// </summary>
    public class CommunicatorTests
    {
        /// <summary>The receive path of a transport, fed by hand.</summary>
        private sealed class Receiver : SFSSPDataController
        {
            public void Receive(IEnumerable<byte> bytes)
            {
                HandlePackage(bytes.ToList(), remainData);
            }
        }

        private static SFClientContext NewContext()
        {
            return new SFClientContext { CurSessionMgr = new SFSessionManager(), CurDataMgr = new SFDataManager() };
        }

        private static byte[] BigEndian(long value, int size)
        {
            return BitConverter.GetBytes(value).Take(size).Reverse().ToArray();
        }

        /// <summary>A frame as the phone sends it: session id, frame length, then the message length and body.</summary>
        private static byte[] Frame(int sessionId, byte[] message)
        {
            byte[] body = BigEndian(message.Length, 8).Concat(message).ToArray();
            return BigEndian(sessionId, 4).Concat(BigEndian(body.Length, 2)).Concat(body).ToArray();
        }

        [Fact]
        public void ReplyReachesTheOperationThatAskedEvenWhenSplitAcrossReads()
        {
            SFClientContext context = NewContext();
            var receiver = new Receiver { CurContext = context };
            var rename = new SSPRenameFileRequestOperation("/sdcard/a.txt", "/sdcard/b.txt") { SessionId = 7, CurContext = context };
            var other = new SSPRenameFileRequestOperation("/sdcard/c.txt", "/sdcard/d.txt") { SessionId = 8, CurContext = context };
            context.CurSessionMgr.Add(rename);
            context.CurSessionMgr.Add(other);
            Assert.False(context.CurSessionMgr.Add(new SSPRenameFileRequestOperation("x", "y") { SessionId = 7 }));

            byte[] reply = SSPRenameFileResponse.CreateBuilder().SetType(SSPRequestType.GET_RENAME_FILE_REQUEST).SetSucceed(true).Build().ToByteArray();
            byte[] frame = Frame(7, reply);
            // A frame for a session nobody opened is dropped.
            receiver.Receive(Frame(99, reply).Concat(frame.Take(10)));
            Assert.Null(context.CurDataMgr.RenameFileResponse);
            receiver.Receive(frame.Skip(10));

            Assert.True(context.CurDataMgr.RenameFileResponse.Succeed);
            Assert.True(rename.Wait(0));
            Assert.Equal(new[] { 8 }, context.CurSessionMgr.OpeSessions.Keys.ToArray());
        }

        [Fact]
        public void HandshakeFramesAreWrittenAndReadWithTheirHeaders()
        {
            ByteString key = ByteString.CopyFrom(new byte[] { 1, 2, 3 });
            byte[] request = CommunicationDataHelper.IxdaLiaequest02Create(SSPHandShakeTrustType.ZeroT, key);
            Assert.Equal(new byte[] { 0, 0, 0, 2, 0 }, request.Take(5).ToArray());
            Assert.Equal(BigEndian(request.Length - 9, 4), request.Skip(5).Take(4).ToArray());
            SSPIxdaLiaequest02 sent = SSPIxdaLiaequest02.ParseFrom(request.Skip(9).ToArray());
            Assert.Equal(SSPHandShakeTrustType.ZeroT, sent.TrustType);
            Assert.Equal(key.ToByteArray(), sent.DerivedKey.ToByteArray());

            // Without a saved key the request falls back to a full round trip and sends no key.
            sent = SSPIxdaLiaequest02.ParseFrom(CommunicationDataHelper.IxdaLiaequest02Create(SSPHandShakeTrustType.ZeroT, null).Skip(9).ToArray());
            Assert.Equal(SSPHandShakeTrustType.RT, sent.TrustType);
            Assert.False(sent.HasDerivedKey);

            byte[] reply = SSPIxdaLiaesponse02.CreateBuilder().SetTrustType(SSPHandShakeTrustType.TRUST_ALWAYS).SetResult("sealed").Build().ToByteArray();
            byte[] replyFrame = BigEndian(reply.Length, 4).Concat(new byte[2]).Concat(BigEndian(reply.Length, 8)).Concat(reply).ToList().ToArray();
            SSPIxdaLiaesponse02 read = CommunicationDataHelper.HandleIxdaLiaesponse02(replyFrame.ToList());
            Assert.Equal(SSPHandShakeTrustType.TRUST_ALWAYS, read.TrustType);
            Assert.Equal("sealed", read.Result);
        }

        [Fact]
        public void LibraryFilesBecomeCoreModels()
        {
            const string root = "/storage/emulated/0/";
            var image = SFGerneralInfo.SSPImageFile_SFImageInfo(SSPImageFile.CreateBuilder()
                .SetPath(root + "DCIM/a.jpg").SetTitle("a").SetFileSize(2048).SetMediaId(5).SetAlbumId(9)
                .SetCreatedTimestamp(1500000000).SetModifiedTimestamp(1500000000).SetDateTaken(1500000000123UL).Build(), root);
            Assert.Equal(".jpg", image.Mime_type);
            Assert.Equal(5, image.Id);
            Assert.Equal(9, image.AlbumID);
            Assert.False(image.IsFromSDCard);
            // The date taken comes in milliseconds, the other timestamps in seconds.
            Assert.Equal(image.CreatedDate, image.TakeDate);

            var song = SFGerneralInfo.SSPAudioFile_SFSongInfo(SSPAudioFile.CreateBuilder()
                .SetPath("/storage/sdcard1/Music/s.mp3").SetTitle("s").SetDuration(3.5).SetGenre(2).Build(), "Album", root);
            Assert.Equal(3500, song.Duration);
            Assert.Equal("Album", song.AlbumName);
            Assert.Equal("Country", song.Genre);
            Assert.True(song.IsFromSDCard);
            song = SFGerneralInfo.SSPAudioFile_SFSongInfo(SSPAudioFile.CreateBuilder()
                .SetPath(root + "s.mp3").SetGenre(2).SetGenreName("Chanson").Build(), "", root);
            Assert.Equal("Chanson", song.Genre);

            var video = SFGerneralInfo.SSPVideoFile_SFVideoInfo(SSPVideoFile.CreateBuilder()
                .SetPath(root + "Movies/v.mp4").SetDuration(1.25).SetCreatedTimestamp(1500000000).SetModifiedTimestamp(1500000000).Build(), root);
            Assert.Equal("v.mp4", video.Name);
            Assert.Equal(1250, video.Duration);
        }

        [Fact]
        public void EachF03VariantAndTheW031AreToldApartByName()
        {
            Assert.Equal(SFDeviceProductType.ValvodexF03, SFGerneralInfo.GetDeviceProductType("F03"));
            Assert.Equal(SFDeviceProductType.ValvodexF03P, SFGerneralInfo.GetDeviceProductType("F03 Pro"));
            Assert.Equal(SFDeviceProductType.ValvodexF03S, SFGerneralInfo.GetDeviceProductType("F03 S"));
            Assert.Equal(SFDeviceProductType.ValvodexF03UP, SFGerneralInfo.GetDeviceProductType("F03UP"));
            // The parallel F03 is named as the F03UP type is shown.
            Assert.Equal(SFDeviceProductType.ValvodexF03UP, SFGerneralInfo.GetDeviceProductType(SFGerneralInfo.GetValvodexProductName(SFDeviceProductType.ValvodexF03UP)));
            Assert.Equal(SFDeviceProductType.ValvodexW031, SFGerneralInfo.GetDeviceProductType("W031"));
        }

        [Fact]
        public void WhiteGoldAndWhiteSilverAreToldApartFromWhite()
        {
            Assert.Equal(SFDeviceColorType.WhiteGold, SFGerneralInfo.GetDeviceColorType("White_Gold"));
            Assert.Equal(SFDeviceColorType.WhiteSilver, SFGerneralInfo.GetDeviceColorType("white_silver"));
            Assert.Equal(SFDeviceColorType.SFDeviceColorTypeWhite, SFGerneralInfo.GetDeviceColorType("white"));
        }

        [Fact]
        public void PhoneCancelFailsTheWaitingOperationWithItsReason()
        {
            SFClientContext context = NewContext();
            var receiver = new Receiver { CurContext = context };
            var full = new SSPRenameFileRequestOperation("a", "b") { SessionId = 3, CurContext = context };
            var other = new SSPRenameFileRequestOperation("c", "d") { SessionId = 4, CurContext = context };
            context.CurSessionMgr.Add(full);
            context.CurSessionMgr.Add(other);

            receiver.Receive(Frame(unchecked((int)0x80000001), SSPCancelRequest.CreateBuilder().SetType(SSPRequestType.CANCEL_REQUEST)
                .SetSessionId(3).SetErrorCode(SSPCancelErrorCode.ErrorNoSpaceLeft).Build().ToByteArray()));
            receiver.Receive(Frame(unchecked((int)0x80000002), SSPCancelRequest.CreateBuilder().SetType(SSPRequestType.CANCEL_REQUEST)
                .SetSessionId(4).SetErrorCode(SSPCancelErrorCode.ERROR_CODE_SDCARD_REMOVED).Build().ToByteArray()));

            Assert.True(full.HasError && full.Wait(0));
            Assert.Equal(SSPFileIOError.FILE_IO_INSUFFICIENT_DISK_SPACE_ERROR, full.SSPErrorCode);
            Assert.True(other.HasError && other.Wait(0));
            Assert.Equal(SSPFileIOError.FILE_IO_UNKNOW_ERROR, other.SSPErrorCode);
            // The phone's own cancel sessions are closed once handled.
            Assert.Equal(new[] { 3, 4 }, context.CurSessionMgr.OpeSessions.Keys.OrderBy(k => k).ToArray());
        }

        [Fact]
        public void UnreadableReplyStillReleasesTheWaiter()
        {
            SFClientContext context = NewContext();
            var rename = new SSPRenameFileRequestOperation("a", "b") { SessionId = 5, CurContext = context };
            context.CurSessionMgr.Add(rename);
            new Receiver { CurContext = context }.Receive(Frame(5, new byte[] { 0xFF, 0xFF, 0xFF }));
            Assert.True(rename.Wait(0));
            Assert.Null(context.CurDataMgr.RenameFileResponse);
        }

        [Fact]
        public void ADownloadWhoseFileCannotBeCreatedEndsWithAnError()
        {
            SFClientContext context = NewContext();
            string target = Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid().ToString("N"), "f.bin");
            var download = new SSPDownloadFileRequestOperation("/sdcard/f.bin", target) { SessionId = 6, CurContext = context, SFFileOpTask = new SFFileDownloadTask() };
            context.CurSessionMgr.Add(download);
            new Receiver { CurContext = context }.Receive(Frame(6, SSPDownloadFileResponseHeader.CreateBuilder().SetReady(true)
                .SetFile(SSPFile.CreateBuilder().SetPath("/sdcard/f.bin").SetFileSize(10)).Build().ToByteArray()));
            Assert.True(download.HasError && download.Wait(0));
            Assert.Equal(SSPFileIOError.SSPFILEIO_CREATE_FAIL, download.SSPErrorCode);
        }

        [Fact]
        public void ATrustedDeviceDeniedLaterIsNoLongerTrusted()
        {
            string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string dir = Path.Combine(Path.GetTempPath(), "trust-" + Guid.NewGuid().ToString("N"));
            string uuid = Guid.NewGuid().ToString("N");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            try
            {
                CommunicationDataHelper.SaveTrustRecord(uuid, "phone", "derived key 1", SSPHandShakeTrustType.TRUST_ALWAYS);
                CommunicationDataHelper.UpdateTrustedRecord(uuid, true);
                Assert.True(CommunicationDataHelper.IsDeviceTrusted(uuid));

                CommunicationDataHelper.SaveTrustRecord(uuid, "phone", "derived key 2", SSPHandShakeTrustType.TRUST_NO);
                Assert.False(CommunicationDataHelper.IsDeviceTrusted(uuid));
                Assert.DoesNotContain(uuid, File.ReadAllText(Directory.GetFiles(dir, "*.xml", SearchOption.AllDirectories).Single()));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FailedFileOperationLeavesOneErrorToRead()
        {
            var errors = new SFErrorHandler();
            errors.AddLastFileIOError(OperationType.Upload, SSPFileIOError.FILE_IO_INSUFFICIENT_DISK_SPACE_ERROR, "/sdcard/a");
            errors.AddLastFileIOError(OperationType.Download, SSPFileIOError.FILE_IO_CANCEL_ACTION, "b");
            errors.AddLastFileIOError(OperationType.Rename, SSPFileIOError.FILE_IO_PERMISSION_ERROR, "c");

            Assert.Equal(ErrorCode.eDiskFull, errors.GetLastErrorInfo(OperationType.Upload).ErrCode);
            Assert.Null(errors.GetLastErrorInfo(OperationType.Upload));
            Assert.Equal(ErrorCode.eTransFileCancelled, errors.GetLastErrorInfo(OperationType.Download).ErrCode);
            Assert.Equal(ErrorCode.ErrorCodeFileIOError, errors.GetLastErrorInfo(OperationType.Rename).ErrCode);
        }
    }
}
