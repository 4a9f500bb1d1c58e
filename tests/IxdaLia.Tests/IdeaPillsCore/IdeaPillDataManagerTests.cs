using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Grpc.Core;
using IdeaPillsServer;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.Cloud;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.Core.Interface;
using IxdaLia.IdeaPills.DB;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.InterfaceContract;
using Valvodex.Cloud.Ideapills;
using Xunit;

namespace IxdaLia.Tests.IdeaPillsCore
{
    /// <summary>
    /// The notes' data manager as the IdeaPills plug-in uses it, on a real database and the replacement
    /// notes server on loopback. Its singletons hold one signed-in session, so these tests run alone.
    /// </summary>
    [CollectionDefinition("IdeaPillsPlugin", DisableParallelization = true)]
    public class IdeaPillsPluginCollection : ICollectionFixture<IdeaPillsPluginFixture>
    {
    }

    /// <summary>
    /// Alice has shared with Bob (he accepted her invitation) and signed in from the settings; the
    /// plug-in then starts the manager with Init(), which reads her sign-in and connects.
    /// </summary>
    public class IdeaPillsPluginFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "IxdaLiaPluginTests-" + Guid.NewGuid().ToString("N"));
        private readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        public readonly NotesServer Server;
        public readonly Account Alice, Bob;
        public readonly IdeaPillDataManagerInterface Manager;

        public IdeaPillsPluginFixture()
        {
            PresentationCoreStandIn.Register();
            // The user's application data, in a folder whose name holds a drive colon: the sync takes
            // only attachments whose path has one, as on Windows.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "C:"));
            Log.SetLogFileName("plugin.log");
            typeof(IdeaPillsDbContext).GetField("dbfile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(Dir, "IdeaPills.db"));
            Assert.NotNull(IdeaPillDB.Ins.GetCurrentSyncVersion());
            SFConfigAccessor.SetIdeaPillSync(true);

            Server = new NotesServer(0, Path.Combine(Dir, "storage"));
            Alice = Server.SignIn("alice");
            Bob = Server.SignIn("bob");
            var channel = new Channel("127.0.0.1", Server.Port, ChannelCredentials.Insecure);
            Action<RpcException> fail = e => Assert.Null(e);
            var alice = new IdeaPillsCloud();
            alice.AttachGrpcChannel(channel, new Metadata { { "authorization", "bearer " + Alice.Token } });
            alice.StartInvite(new StartInviteRequest { UserAlias = "bob" }, fail);
            var bob = new IdeaPillsCloud();
            bob.AttachGrpcChannel(channel, new Metadata { { "authorization", "bearer " + Bob.Token } });
            bob.HandleInvite(new HandleInviteRequest { InviterId = Alice.Id, InviteStatus = InviteStatus.InviteAccept }, fail);
            channel.ShutdownAsync().Wait();

            Environment.SetEnvironmentVariable("IDEAPILLS_SERVER", "127.0.0.1:" + Server.Port);
            new ValvodexTokenHelper().SaveValvodexTokenSetting(new Dictionary<string, string> { { "token", Alice.Token }, { "uid", Alice.Id.ToString() } });

            Manager = IdeaPillDataService.Get();
            Manager.Init();
            Assert.True(Manager.IsLoggedIn());
            // Signed in once the server has answered and a sync asked of the manager reports its end.
            var controller = IdeaPillSyncController.Ins;
            for (int i = 0; i < 300 && (controller.Metadata == null || !controller.Metadata.Any(e => e.Key == "x-protocol-time")); i++)
            {
                Thread.Sleep(100);
            }
            for (int i = 0; i < 30 && !SyncedThroughManager(1000); i++)
            {
            }
        }

        /// <summary>
        /// Asks the manager for a sync, as the plug-in's refresh does; true when it finished in time.
        /// </summary>
        public bool SyncedThroughManager(int milliseconds)
        {
            using (var finished = new ManualResetEventSlim())
            {
                EventHandler onFinished = (s, e) => finished.Set();
                Manager.NotifySyncFinished += onFinished;
                Manager.StartSync();
                bool done = finished.Wait(milliseconds);
                Manager.NotifySyncFinished -= onFinished;
                return done;
            }
        }

        public void Dispose()
        {
            // The manager stays subscribed to the sync switch for the process's life: taken off here,
            // so that later tests turning the switch on start no sign-in with this session's account.
            typeof(SFConfigAccessor).GetField("_idea_pill_sync", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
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

    [Collection("IdeaPillsPlugin")]
    public class IdeaPillDataManagerTests
    {
        private readonly IdeaPillsPluginFixture f;

        public IdeaPillDataManagerTests(IdeaPillsPluginFixture fixture)
        {
            f = fixture;
        }

        private IdeaPillShowModel Find(SearchConditions sc, int id)
        {
            return f.Manager.QueryIdeaPillsAdvanced(sc).SingleOrDefault(p => p.Id == id);
        }

        private IdeaPillShowModel Add(string text, PillColor color)
        {
            var pill = new IdeaPillShowModel(color) { Text = text };
            Assert.True(f.Manager.AddIdeaPill(pill));
            return pill;
        }

        [Fact]
        public void ANoteIsCreatedEditedColouredDoneFoundAndDeleted()
        {
            IdeaPillShowModel added = null;
            EventHandler<IdeaPillShowModel> onAdded = (s, m) => added = m;
            f.Manager.NotifyIdeaPillAdded += onAdded;
            var pill = Add("buy milk", PillColor.PillColorRed);
            f.Manager.NotifyIdeaPillAdded -= onAdded;
            Assert.Same(pill, added);
            Assert.Equal("buy milk", Find(new SearchConditions(), pill.Id).Text);

            pill.Text = "buy oat milk";
            Assert.True(f.Manager.UpdateIdeaPill(pill));
            pill.Color = PillColor.PillColorBlue;
            Assert.True(f.Manager.SetIdeaPillColor(pill));
            var blue = Find(new SearchConditions { IdeaPillColor = PillColor.PillColorBlue }, pill.Id);
            Assert.Equal("buy oat milk", blue.Text);
            Assert.Equal(PillContainer.PillContainerColor, blue.Container);
            Assert.Null(Find(new SearchConditions { IdeaPillColor = PillColor.PillColorRed }, pill.Id));

            Assert.True(f.Manager.FinishIdeaPill(pill));
            var done = Find(new SearchConditions { IsDone = true }, pill.Id);
            Assert.True(done.Is_Done);
            Assert.Equal(PillContainer.PillContainerFinished, done.Container);
            Assert.Equal(PillContainer.PillContainerSearchByText, Find(new SearchConditions { SearchText = "oat" }, pill.Id).Container);

            Assert.True(f.Manager.RemoveIdeaPill(pill));
            Assert.NotNull(Find(new SearchConditions { IsInRecycleBin = true }, pill.Id).RemovedTime);
            Assert.Null(Find(new SearchConditions { SearchText = "oat" }, pill.Id));
            Assert.True(f.Manager.ClearRemovedIdeaPills());
            Assert.Null(Find(new SearchConditions { IsInRecycleBin = true }, pill.Id));
        }

        [Fact]
        public void AnEditWritesOnlyChangedTextOfAKnownNote()
        {
            var pill = Add("same", PillColor.PillColorYellow);
            Assert.False(f.Manager.UpdateIdeaPill(pill));
            Assert.False(f.Manager.UpdateIdeaPill(new IdeaPillShowModel { Id = int.MaxValue, Text = "nobody's" }));

            pill.Text = new string('x', 5001);
            Assert.True(f.Manager.UpdateIdeaPill(pill));
            Assert.Equal(5000, Find(new SearchConditions(), pill.Id).Text.Length);
        }

        [Fact]
        public void AnAttachmentIsAddedAsACopyAndRemoved()
        {
            var pill = Add("with a file", PillColor.PillColorGreen);
            // A file the user picks; the attachment model keeps only paths that hold its folder marker.
            string folder = Path.Combine(f.Dir, @"\48d30596-2ae8-415f-9988-2a32ec97cf59\");
            Directory.CreateDirectory(folder);
            string picked = Path.Combine(folder, "list.txt");
            File.WriteAllText(picked, "eggs");
            var file = new AccessoryInfo { FullFileName = picked, Type = AccessoryInfo.GetAttachmentTypeByExtName(picked) };

            Assert.True(f.Manager.AddIdeaPillAttachment(pill, file));
            var copy = IdeaPillDB.Ins.GetAttachmentById(file.Id);
            Assert.NotEqual(picked, copy.url);
            Assert.Equal("eggs", File.ReadAllText(copy.url));
            var listed = Find(new SearchConditions { HasAttachment = true }, pill.Id).Attachments.Single();
            Assert.Equal("list.txt", listed.FileName);
            Assert.True(listed.NeedDownload);

            Assert.True(f.Manager.RemoveIdeaPillAttachment(pill, listed));
            Assert.Empty(Find(new SearchConditions(), pill.Id).Attachments);
            Assert.Null(Find(new SearchConditions { HasAttachment = true }, pill.Id));
        }

        [Fact]
        public void ASyncThroughTheManagerSendsANoteAndBringsBackItsChange()
        {
            var pill = Add("written on the pc", PillColor.PillColorPurple);
            PillProto onServer = null;
            for (int i = 0; i < 100 && onServer == null; i++)
            {
                Thread.Sleep(100);
                long syncId = IdeaPillDB.Ins.GetIdealPillById(pill.Id).syncId;
                onServer = syncId == 0 ? null : f.Server.GetPill(f.Alice, syncId);
            }
            Assert.Equal("written on the pc", onServer.Body);

            // The phone edits it.
            onServer.Body = "edited on the phone";
            f.Server.PutPill(f.Alice, onServer);
            // A finish still queued from an earlier sync can come first: the next sync brings the edit.
            bool finished = f.SyncedThroughManager(10000);
            for (int i = 0; i < 5 && Find(new SearchConditions(), pill.Id).Text != "edited on the phone"; i++)
            {
                finished |= f.SyncedThroughManager(10000);
            }
            Assert.True(finished);
            Assert.Equal("edited on the phone", Find(new SearchConditions(), pill.Id).Text);
        }

        [Fact]
        public void CallbacksFromSeveralThreadsAreAllDelivered()
        {
            var moved = new Dictionary<int, int> { { 1, 2 } };
            int delivered = 0;
            EventHandler<Dictionary<int, int>> onMoved = (s, d) => { if (d == moved) Interlocked.Increment(ref delivered); };
            f.Manager.NotifyIdeaPillsPositionChanged += onMoved;
            var callback = (IIdeaPillServiceCallback)f.Manager;
            var threads = Enumerable.Range(0, 4).Select(_ => new Thread(() => { for (int i = 0; i < 5000; i++) callback.OnIdeaPillPositionChanged(moved); })).ToList();
            threads.ForEach(t => t.Start());
            threads.ForEach(t => t.Join());
            for (int i = 0; i < 100 && Volatile.Read(ref delivered) < 20000; i++)
            {
                Thread.Sleep(100);
            }
            f.Manager.NotifyIdeaPillsPositionChanged -= onMoved;
            Assert.Equal(20000, delivered);
        }

        [Fact]
        public void TheShareRelationIsKeptAndColouringPinkSharesWithTheFriend()
        {
            Assert.Equal(ShareRelationShip.RELATION_CREATED, f.Manager.ShareRelationStatus);
            var pill = Add("for bob too", PillColor.PillColorRed);
            pill.Color = PillColor.PillColorShared;
            Assert.True(f.Manager.SetIdeaPillColor(pill));

            var stored = IdeaPillDB.Ins.GetIdealPillById(pill.Id);
            Assert.Equal(f.Bob.Id.ToString(), stored.share_pending_participants);
            Assert.Equal((long)PillColor.PillColorRed, stored.color);
            var shared = Find(new SearchConditions { IdeaPillColor = PillColor.PillColorShared }, pill.Id);
            Assert.Equal(SharedPillStatus.ShareStatusSharedFromMe, shared.SharedStatus);
            Assert.Equal(PillColor.PillColorShared, shared.Color);
            Assert.Equal(PillContainer.PillContainerShared, shared.Container);
            Assert.Null(Find(new SearchConditions { IdeaPillColor = PillColor.PillColorRed }, pill.Id));
        }
    }
}
