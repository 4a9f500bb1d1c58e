extern alias program;
using IxdaLia.DataContract.FileSync;
using IxdaLia.FileSync;
using program::IxdaLia.SyncClient;
using IxdaLia.Tests.FileSync;
using Xunit;

namespace IxdaLia.Tests.Program
{
    /// <summary>
    /// The photo sync client's state as the sync service's callbacks set it.
    /// </summary>
    [Collection("DevicePaths")]
    public class PhotoSyncClientTests
    {
        /// <summary>
        /// Instance is created once. TempDeviceRoot is disposed right after that first use, so the
        /// service clears a download folder under a temporary root and not the real data folder.
        /// The DevicePaths collection keeps this from running alongside MigrationTests, which
        /// changes that root.
        /// </summary>
        private static PhotoSyncClient Client()
        {
            // The first use starts the sync service, which clears its download folder under the data root.
            using (new TempDeviceRoot())
            {
                return PhotoSyncClient.Instance;
            }
        }

        [Fact]
        public void FollowsThePhonesConnection()
        {
            var client = Client();
            client.PhoneConnectStatusChange(true, "uuid-1", "Phone A", true);
            Assert.Equal("Phone A", client.ConnectedDeviceName);

            client.IsAutoSync = true;
            // A disconnect turns auto sync off and sets the disconnect status, even when auto sync
            // was on.
            client.PhoneConnectStatusChange(false, "uuid-1", "Phone A", true);
            Assert.False(client.IsAutoSync);
            Assert.Equal(FileSyncStatus.Sync_Error_Disconnet, client.SyncStatus);
            Assert.Equal(string.Empty, client.ConnectedDeviceName);
            // No phone is known to the sync service.
            Assert.Equal(FileSyncStatus.Sync_Error_Disconnet, client.GetStatus());
            Assert.False(client.GetSetting().IsAutoSync);
        }

        [Fact]
        public void ProgressSetsStatusAndReachesSubscribers()
        {
            var client = Client();
            var got = new System.Threading.ManualResetEventSlim();
            // Subscribers may be called on another thread, so the test waits on an event with a
            // five-second limit.
            System.Action<SyncProgress> seen = p => { if (p.Current == 3) got.Set(); };
            client.SyncProgressUpdated += seen;
            try
            {
                client.Report(new SyncProgress { Current = 3, Total = 9, Status = FileSyncStatus.Transferring }, "uuid-1");
                // A transferring report turns auto sync on.
                Assert.True(client.IsAutoSync);
                Assert.Equal(FileSyncStatus.Transferring, client.SyncStatus);
                Assert.True(got.Wait(5000));

                // An error report turns it off again.
                client.Report(new SyncProgress { Status = FileSyncStatus.Sync_Error }, "uuid-1");
                Assert.False(client.IsAutoSync);
            }
            finally
            {
                // Instance outlives the test, so the handler is removed.
                client.SyncProgressUpdated -= seen;
            }
        }
    }
}
