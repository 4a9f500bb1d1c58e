using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using FileSyncActions;
using FileSyncQueuing;
using IxdaLia.Communicator.Sync;
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;
using IxdaLia.FileSync.DB;
using IxdaLia.FileSync.Sync;
using StarredFileSync;
using Xunit;

namespace IxdaLia.Tests.FileSync
{
    [Collection("DevicePaths")]
    public class SyncQueueExecutorTests
    {
        static SyncQueueExecutorTests()
        {
            PresentationCoreStandIn.Register();
        }

        private static FileSyncAction Action(FileSyncActionType type, string path, FileExtData remoteExt = null, ulong size = 1)
        {
            return new FileSyncAction
            {
                Type = type,
                LocalFile = new FileChangeStatusItem { file = new FileItem { RelativePathName = path, Size = size } },
                RemoteFile = new FileChangeStatusItem { file = new FileItem { RelativePathName = path, Size = size, ExtDataObj = remoteExt } },
            };
        }

        [Fact]
        public void QueueHandsOutActionsInOrderAndWakesAWaitingWorker()
        {
            using (var queue = new FileSyncActionQueue())
            {
                int emptied = 0;
                queue.AddQueueEmptyHandler((s, e) => Interlocked.Increment(ref emptied));
                var first = Action(FileSyncActionType.Upload, "/a.jpg");
                var second = Action(FileSyncActionType.Download, "/b.jpg");
                queue.EnqueueActions(new List<FileSyncAction> { first, second });
                Assert.Same(first, queue.Dequeue());
                Assert.Same(second, queue.Dequeue());

                var worker = Task.Run(() => queue.Dequeue());
                SpinWait.SpinUntil(() => emptied == 1, 5000);
                Thread.Sleep(200);
                var third = Action(FileSyncActionType.Delete, "/c.jpg");
                queue.EnqueueActions(new List<FileSyncAction> { third });
                Assert.True(worker.Wait(5000));
                Assert.Null(worker.Result);
                Assert.Same(third, queue.Dequeue());
                Assert.Equal(1, emptied);
            }
        }

        [Fact]
        public void AnEmptyHandlerThatEnqueuesWakesTheWaitingWorker()
        {
            using (var queue = new FileSyncActionQueue())
            {
                var next = Action(FileSyncActionType.Upload, "/d.jpg");
                queue.AddQueueEmptyHandler((s, e) => queue.EnqueueActions(new List<FileSyncAction> { next }));
                var worker = Task.Run(() => queue.Dequeue());
                Assert.True(worker.Wait(5000));
                Assert.Same(next, queue.Dequeue());
            }
        }

        [Fact]
        public void ExecutorAppliesPhoneMarksAndLeavesFilesWhenThePhoneFails()
        {
            string dbFile = Path.Combine(Path.GetTempPath(), "IxdaLiaExec" + Guid.NewGuid().ToString("N") + ".db");
            using (var root = new TempDeviceRoot())
            using (var db = new SFSyncDbContext("phone1", dbFile))
            {
                // A proxy with no phone behind it: every transfer to or from the phone fails.
                var proxy = (FileSyncProxy)FormatterServices.GetUninitializedObject(typeof(FileSyncProxy));
                var snapshot = new FileSnapshot(db);
                var executor = new ActionExecutor(new PhoneOperator(proxy), snapshot);

                string starred = "/sdcard/DCIM/" + Guid.NewGuid().ToString("N") + ".jpg";
                var marks = new FileExtData { star = true, orientation = 90, UpdateTime = DateTime.Now };
                Assert.True(executor.Execute(Action(FileSyncActionType.InfoModified, starred, marks)).IsSuccessful);
                var star = StarredFileRepository.Instance().FindStar(starred);
                Assert.True(star.IsStar);
                Assert.Equal(90, star.Orientation);

                var download = executor.Execute(Action(FileSyncActionType.Download, "/sdcard/DCIM/new.jpg", size: 5));
                Assert.False(download.IsSuccessful);
                Assert.Equal(FileSyncErrorCode.OTHER, download.ErrorCode);
                Assert.False(File.Exists(root.Full("sdcard/DCIM/new.jpg")));

                string kept = root.Write("sdcard/DCIM/kept.jpg", "x");
                snapshot.AddOrUpdate("/sdcard/DCIM/kept.jpg", "phone1", "c", DateTime.Now, 1);
                Assert.False(executor.Execute(Action(FileSyncActionType.Delete, "/sdcard/DCIM/kept.jpg")).IsSuccessful);
                Assert.True(File.Exists(kept));
                Assert.Single(snapshot.GetAll());
            }
            File.Delete(dbFile);
        }

        [Fact]
        public void APageBufferedForOneDeviceIsNotPushedToAnother()
        {
            var controller = SyncController.Instance;
            string first = Guid.NewGuid().ToString("N"), second = Guid.NewGuid().ToString("N");
            var contexts = (ConcurrentDictionary<string, FileTransferContext>)typeof(SyncController)
                .GetField("TransferContexts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
            contexts.TryAdd(second, new FileTransferContext(second, controller));
            int pushed = -1;
            controller.TransferProgressUpdated += (p, device, client) => { if (device == second) pushed = p.TotalFilesCount; };

            controller.UploadFiles(Enumerable.Range(0, 100).Select(i => new FileTransferItem()).ToList(), first, "c");
            controller.UploadFiles(new List<FileTransferItem>(), second, "c");

            for (int i = 0; i < 40 && pushed < 0; i++)
                Thread.Sleep(50);
            Assert.Equal(0, pushed);
        }
    }
}
