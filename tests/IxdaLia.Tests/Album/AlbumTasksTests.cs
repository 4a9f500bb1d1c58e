using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AppCore;
using FileSync.Service;
using IxdaLia.Album.Core;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.Tests.FileSync;
using StarTasks;
using Xunit;

namespace IxdaLia.Tests.Album
{
    /// <summary>
    /// The album's tasks on a temporary copy of the phone's folders (DevicePaths.RootDir).
    /// </summary>
    [Collection("DevicePaths")]
    public class AlbumTasksTests
    {
        static AlbumTasksTests()
        {
            PresentationCoreStandIn.Register();
        }

        /// <summary>
        /// Clears PhotoRepository's static images and albums fields so the next query does not
        /// reuse them; albums is not public, so it is set by reflection.
        /// </summary>
        private static void ResetLibrary()
        {
            PhotoRepository.images = null;
            typeof(PhotoRepository).GetField("albums", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Polls up to 100 times, 50 ms apart (about 5 s), then returns the condition's final
        /// value.
        /// </summary>
        private static bool WaitFor(System.Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            return condition();
        }

        [Fact]
        public void TheStarTaskStarsAndUnstarsTheItemsInTheModelAndTheSyncStore()
        {
            // A fresh name means no star state left from an earlier run can affect this test.
            string name = System.Guid.NewGuid().ToString("N") + ".jpg";
            var image = new SFImageInfo { Path = "/sdcard/DCIM/Camera", Name = name };
            new StarItemsTask(new List<BaseModel> { image }, true).Execute();
            Assert.True(image.IsStar);
            // The sync store may update after the model does, so this polls.
            Assert.True(WaitFor(() => SyncClient.Instance.IsStar("/sdcard/DCIM/Camera/" + name)));

            new StarItemsTask(new List<BaseModel> { image }, false).Execute();
            Assert.False(image.IsStar);
            Assert.True(WaitFor(() => !SyncClient.Instance.IsStar("/sdcard/DCIM/Camera/" + name)));
        }

        [Fact]
        public void ThePictureManagerListsTheImagesNewestFirst()
        {
            using (var root = new TempDeviceRoot())
            {
                DevicePaths._rootDir = root.Dir;
                root.Write("sdcard/FromWin/new.png", "n");
                // Dating old.jpg two days back makes it sort after new.png, and notes.txt is
                // expected to be left out.
                File.SetLastWriteTime(root.Write("sdcard/DCIM/Camera/old.jpg", "o"), System.DateTime.Now.AddDays(-2));
                root.Write("sdcard/FromWin/notes.txt", "t");
                ResetLibrary();
                var pictures = ShutdownGuard.Instance.GetPictures();

                Assert.Equal(new[] { "new.png", "old.jpg" }, pictures.QueryPhotos().Select(p => p.Name));
                ResetLibrary();
            }
        }

        [Fact]
        public void OneRefusingShutdownCheckRefusesShutdown()
        {
            ShutdownGuard.ShutdownCheck refuse = () => false;
            ShutdownGuard.ShutdownCheck allow = () => true;
            // One refusing check is enough, even with an allowing one present.
            // ShutdownGuard.Instance is shared, so both checks are removed in finally.
            ShutdownGuard.Instance.AddShutdownCheck(refuse);
            ShutdownGuard.Instance.AddShutdownCheck(allow);
            try
            {
                Assert.False(ShutdownGuard.Instance.CanShutdown());
            }
            finally
            {
                ShutdownGuard.Instance.RemoveShutdownCheck(refuse);
                ShutdownGuard.Instance.RemoveShutdownCheck(allow);
            }
        }

        [Fact]
        public void ADisconnectOfAnotherDeviceKeepsThePhoneConnected()
        {
            // The finally block disconnects device-1 so the shared SyncClient is not left
            // connected for other tests.
            SyncClient.Instance.PhoneConnectStatusChange(true, "device-1", "Phone A", false);
            try
            {
                SyncClient.Instance.PhoneConnectStatusChange(false, "device-2", "Phone B", false);
                Assert.True(SyncClient.Instance.IsPhoneConnected());
            }
            finally
            {
                SyncClient.Instance.PhoneConnectStatusChange(false, "device-1", "Phone A", false);
            }
        }
    }
}
