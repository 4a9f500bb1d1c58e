using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using IdeaPillsServer;
using IxdaLia.Common;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.DataContract.IdeaPillsShared;
using IxdaLia.Framework.Network;
using IxdaLia.IdeaPills.Cloud;
using IxdaLia.IdeaPills.DB;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.ConfigSettings;
using Valvodex.Cloud.Ideapills;
using Xunit;

namespace IxdaLia.Tests.Valvodex
{
    /// <summary>
    /// The notes cloud against the replacement server on loopback. The controllers are singletons and
    /// the notes database path is static, so these tests run alone, one after another.
    /// </summary>
    [CollectionDefinition("NotesCloud", DisableParallelization = true)]
    public class NotesCloudCollection : ICollectionFixture<NotesCloudFixture>
    {
    }

    public class NotesCloudFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "IxdaLiaCloudTests-" + Guid.NewGuid().ToString("N"));
        private readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        public readonly NotesServer Server;
        // Alice's uid and token, as the settings window's sign-in saves them.
        public readonly string Uid, Token;

        static NotesCloudFixture()
        {
            // The share model keeps invite entities, which hold a WPF field.
            PresentationCoreStandIn.Register();
        }

        public NotesCloudFixture()
        {
            Directory.CreateDirectory(Dir);
            // The program's files (settings, log, attachment cache) go to the user's application data: here a temp folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "config"));
            Log.SetLogFileName("cloud.log");
            typeof(IdeaPillsDbContext).GetField("dbfile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(Dir, "IdeaPills.db"));
            SFConfigAccessor.SetIdeaPillSync(true);
            Server = new NotesServer(0, Path.Combine(Dir, "storage"));
            Environment.SetEnvironmentVariable("IDEAPILLS_SERVER", "127.0.0.1:" + Server.Port);
            new ValvodexService().LoginValvodex("alice", "secret", string.Empty);
            Uid = SFNetworkAgent.Ins.Uid;
            Token = SFNetworkAgent.Ins.Token;
        }

        /// <summary>
        /// Alice's account on the server, which her first call made.
        /// </summary>
        public Account Alice
        {
            get { return Server.AccountOf(long.Parse(Uid)); }
        }

        public void Dispose()
        {
            IdeaPillSyncController.Ins.Stop(false);
            // A pass still running ends before the next tests point the notes database elsewhere.
            lock (typeof(IdeaPillSyncController).GetField("obj_check_status", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
            {
            }
            Server.Dispose();
            Environment.SetEnvironmentVariable("IDEAPILLS_SERVER", null);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
        }
    }

    [Collection("NotesCloud")]
    public class NotesCloudTests
    {
        private readonly NotesCloudFixture f;

        public NotesCloudTests(NotesCloudFixture fixture)
        {
            f = fixture;
        }

        /// <summary>
        /// Signs in on the first call, as the program does when sync is switched on, and syncs
        /// again on later calls; returns once a pass that started after the call has finished
        /// (passes other code asked for may be running or waiting, and end first).
        /// </summary>
        private void Sync()
        {
            var controller = IdeaPillSyncController.Ins;
            using (var done = new ManualResetEventSlim())
            {
                bool started = false;
                EventHandler onStarted = (s, e) => started = true;
                EventHandler onFinished = (s, e) => { if (started) done.Set(); };
                controller.NotifyCloudSyncDataStarted += onStarted;
                controller.NotifyCloudSyncDataChanged += onFinished;
                try
                {
                    if (controller.CurrentUid == f.Uid)
                        controller.Sync();
                    else
                        controller.Start(f.Uid, f.Token, "desktop", "test");
                    Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "no sync pass finished");
                }
                finally
                {
                    controller.NotifyCloudSyncDataStarted -= onStarted;
                    controller.NotifyCloudSyncDataChanged -= onFinished;
                }
            }
        }

        private static int AddLocalPill(string text)
        {
            int id = 0;
            Assert.True(IdeaPillDB.Ins.AddIdeaPill(new IdeaPillEntity { text = text, position = -1, time_stamp = 1700000000, modified = 1700000000, need_sync = 1 }, ref id) >= 0);
            return id;
        }

        private static Metadata SignedIn(Account account)
        {
            return new Metadata { { "authorization", "bearer " + account.Token } };
        }

        [Fact]
        public void SyncUploadsALocalNoteAndBringsItIntoAnEmptyDatabase()
        {
            int localId = AddLocalPill("written here");
            Sync();

            var uploaded = IdeaPillDB.Ins.GetIdealPillById(localId);
            Assert.NotEqual(0, uploaded.syncId);
            Assert.Equal(0, uploaded.need_sync);

            // Another computer, with no notes yet.
            typeof(IdeaPillsDbContext).GetField("dbfile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(f.Dir, "IdeaPills2.db"));
            Sync();

            Assert.Equal("written here", IdeaPillDB.Ins.GetPillBySyncId(uploaded.syncId).text);
        }

        [Fact]
        public void AnAttachmentIsUploadedEncryptedAndFetchedBack()
        {
            int pillId = AddLocalPill("with a picture");
            // The sync takes attachments whose path holds a drive colon, as on Windows.
            string folder = Path.Combine(f.Dir, "C:");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "photo.jpg");
            File.WriteAllText(file, "picture bytes");
            int attachId = 0;
            Assert.True(IdeaPillDB.Ins.AddIdeaPillAttachment(new IdeaPillAttachment { name = "photo.jpg", url = file, attach_type = 2, need_sync = 1, time_stamp = 1700000000, Pill = new IdeaPillEntity { _id = pillId } }, ref attachId));

            Sync();

            var local = IdeaPillDB.Ins.GetAttachmentById(attachId);
            Assert.Equal(0, local.need_sync);
            Assert.Equal(AttachmentType.Jpg, f.Server.GetAttachment(f.Alice, local.syncId).Type);
            string stored = Path.Combine(f.Server.StorageRoot, "ideapills", f.Uid, local.syncId.ToString());
            Assert.NotEqual("picture bytes", File.ReadAllText(stored));

            string fetched = null;
            Assert.True(IdeaPillSyncController.Ins.DownloadIdeaPillAttachment(pillId, attachId, ref fetched));
            Assert.Equal("picture bytes", File.ReadAllText(fetched));
        }

        [Fact]
        public void AnInvitationIsSentListedAndAccepted()
        {
            var bob = f.Server.SignIn("bob");
            var carol = f.Server.SignIn("carol");
            var channel = new Channel("127.0.0.1", f.Server.Port, ChannelCredentials.Insecure);
            var model = IdeaPillsShareModel.Ins;
            try
            {
                IdeaPillShareController.Ins.AttachGrpcChannel(channel, new Metadata { { "authorization", "bearer " + f.Token } }, f.Uid);

                object sent = null;
                IdeaPillsCallback onSent = o => sent = o;
                model.StartInviteCallback += onSent;
                IdeaPillShareController.Ins.StartInvite("bob");
                model.StartInviteCallback -= onSent;
                var invite = Assert.IsType<SharedIdeaPillInviteEntity>(sent);
                Assert.Equal(bob.Id, invite.Invitee.Id);
                Assert.Equal(SharedIdeaPillInviteStatusEnum.INVITE_Operating, invite.InviteStatus);

                // Carol invites Alice from her own device.
                var fromCarol = new global::Valvodex.Cloud.Ideapills.ShareService.ShareServiceClient(channel).startInvite(new StartInviteRequest { UserAlias = "alice" }, SignedIn(carol));

                List<SharedIdeaPillInviteEntity> listed = null;
                IdeaPillsCallback onListed = o => listed = o as List<SharedIdeaPillInviteEntity>;
                model.ListInviteCallback += onListed;
                IdeaPillShareController.Ins.ListInvites();
                model.ListInviteCallback -= onListed;
                Assert.Equal(2, listed.Count);
                Assert.Contains(listed, i => i.Inviter.Id == carol.Id && i.InviteStatus == SharedIdeaPillInviteStatusEnum.INVITE_Operating);

                IdeaPillShareController.Ins.AcceptInvition(carol.Id, fromCarol.Id);

                Assert.Equal(SharedIdeaPillInviteStatusEnum.INVITE_ACCEPT, model.GetInviteStatus());
                Assert.Equal(carol.Id, model.GetDefaultShareRelationShip().Id);
            }
            finally
            {
                channel.ShutdownAsync().Wait();
            }
        }

        [Fact]
        public void ASharedNoteWhoseAttachmentsFailedToComeGetsThemAtTheNextPull()
        {
            var server = new NotesServer(0, Path.Combine(f.Dir, "shared"));
            var erin = server.SignIn("erin");
            var frank = server.SignIn("frank");
            var channel = new Channel("127.0.0.1", server.Port, ChannelCredentials.Insecure);
            var model = IdeaPillsShareModel.Ins;
            // The share service stops once the note is in, before its attachments are asked for.
            IdeaPillsCallback onPills = o => IdeaPillShareController.Ins.Stop();
            try
            {
                var shares = new global::Valvodex.Cloud.Ideapills.ShareService.ShareServiceClient(channel);
                shares.startInvite(new StartInviteRequest { UserAlias = "erin" }, SignedIn(frank));
                shares.handleInvite(new HandleInviteRequest { InviterId = frank.Id, InviteStatus = InviteStatus.InviteAccept }, SignedIn(erin));
                server.PutPill(frank, new PillProto { Id = 7001, Body = "shared with erin" });
                shares.addParticipants(new AddParticipantsRequest { OwnerId = frank.Id, PillId = 7001, ParticipantIds = { erin.Id } }, SignedIn(frank));
                shares.updateSharedAttachment(new UpdateSharedAttachmentRequest { Attachment = new AttachmentProto { Id = 7002, PillId = 7001, UserId = frank.Id, Type = AttachmentType.Jpg, Name = "photo.jpg" } }, SignedIn(frank));
                IdeaPillShareController.Ins.AttachGrpcChannel(channel, SignedIn(erin), erin.Id.ToString());

                model.GetSharedPillsCallback += onPills;
                model.GetSharedPills();
                model.GetSharedPillsCallback -= onPills;
                Assert.Null(IdeaPillDB.Ins.GetAttachmentBySyncId(7002));

                IdeaPillShareController.Ins.AttachGrpcChannel(channel, SignedIn(erin), erin.Id.ToString());
                model.GetSharedPills();
                Assert.NotNull(IdeaPillDB.Ins.GetAttachmentBySyncId(7002));
            }
            finally
            {
                model.GetSharedPillsCallback -= onPills;
                channel.ShutdownAsync().Wait();
                server.Dispose();
            }
        }

        [Fact]
        public void LogoutWithNoListenerStillResetsTheSyncVersion()
        {
            var dbfile = typeof(IdeaPillsDbContext).GetField("dbfile", BindingFlags.NonPublic | BindingFlags.Static);
            object db = dbfile.GetValue(null);
            // No listener to the shared-pills-updated event, as before the plug-in starts.
            var updated = typeof(IdeaPillsShareModel).GetField("GetSharedPillsUpdatedCallback", BindingFlags.NonPublic | BindingFlags.Instance);
            object listeners = updated.GetValue(IdeaPillsShareModel.Ins);
            try
            {
                dbfile.SetValue(null, Path.Combine(f.Dir, "LoggedOut.db"));
                updated.SetValue(IdeaPillsShareModel.Ins, null);
                IdeaPillsShareModel.Ins.HandleLogout();
                Assert.Equal("default", IdeaPillDB.Ins.GetCurrentSyncVersion().LastLoginUserId);
            }
            finally
            {
                updated.SetValue(IdeaPillsShareModel.Ins, listeners);
                dbfile.SetValue(null, db);
            }
        }

        /// <summary>
        /// A share server that lists one accepted invite and answers each pull with empty pages
        /// that are not the last; the third page is.
        /// </summary>
        private class EmptyPagesShareService : global::Valvodex.Cloud.Ideapills.ShareService.ShareServiceBase
        {
            public int Pulls;

            public override Task<ListInvitesResponse> listInvites(ListInvitesRequest request, ServerCallContext context)
            {
                var invite = new ShareInviteProto { Id = 1, Inviter = new PillUserProto { Id = 1 }, Invitee = new PillUserProto { Id = 2 }, InviteStatus = InviteStatus.InviteAccept };
                return Task.FromResult(new ListInvitesResponse { ShareInvites = { invite } });
            }

            public override Task<GetPillsResponse> getSharedPills(GetPillsRequest request, ServerCallContext context)
            {
                return Task.FromResult(new GetPillsResponse { IsDone = ++Pulls == 3, NextPageVersion = request.StartVersion });
            }
        }

        [Fact]
        public async Task AnEmptySharedPageEndsThePull()
        {
            var service = new EmptyPagesShareService();
            var server = new Server { Services = { global::Valvodex.Cloud.Ideapills.ShareService.BindService(service) }, Ports = { new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure) } };
            server.Start();
            var channel = new Channel("127.0.0.1", server.Ports.First().BoundPort, ChannelCredentials.Insecure);
            try
            {
                IdeaPillShareController.Ins.AttachGrpcChannel(channel, new Metadata(), "1");
                IdeaPillsShareModel.Ins.GetSharedPills();
                Assert.Equal(1, service.Pulls);
            }
            finally
            {
                await channel.ShutdownAsync();
                await server.ShutdownAsync();
            }
        }

        [Fact]
        public void ACallToAStoppedServerTakesTheErrorPath()
        {
            var server = new NotesServer(0, Path.Combine(f.Dir, "stopped"));
            var user = server.SignIn("dave");
            var channel = new Channel("127.0.0.1", server.Port, ChannelCredentials.Insecure);
            var model = IdeaPillsShareModel.Ins;
            try
            {
                IdeaPillShareController.Ins.AttachGrpcChannel(channel, SignedIn(user), user.Id.ToString());
                server.Dispose();

                object error = null, sent = null;
                IdeaPillsCallback onError = o => error = o;
                IdeaPillsCallback onSent = o => sent = o;
                model.IdeaPillsErrorCallback += onError;
                model.StartInviteCallback += onSent;
                IdeaPillShareController.Ins.StartInvite("alice");
                model.IdeaPillsErrorCallback -= onError;
                model.StartInviteCallback -= onSent;

                Assert.Contains("Unavailable", Assert.IsType<string>(error));
                Assert.Null(sent);
            }
            finally
            {
                channel.ShutdownAsync().Wait();
            }
        }
    }
}
