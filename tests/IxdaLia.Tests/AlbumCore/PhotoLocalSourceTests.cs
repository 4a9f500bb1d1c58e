using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using IxdaLia.Album.Core;
using IxdaLia.Core.Enum;
using IxdaLia.Tests.FileSync;
using Xunit;

namespace IxdaLia.Tests.AlbumCore
{
    /// <summary>
    /// The album's local source holds the photos under DevicePaths.RootDir, newest first.
    /// </summary>
    [Collection("DevicePaths")]
    public class PhotoLocalSourceTests
    {
        /// <summary>
        /// PhotoLocalSource.Instance and PhotoRepository.images are shared statics, so each test
        /// that reads the library clears the cache first and again before leaving. Otherwise it
        /// would see photos from another root.
        /// </summary>
        [Fact]
        public void PhotosCopiedInJoinTheLibraryNewestFirstUntilRemoved()
        {
            using (var root = new TempDeviceRoot())
            {
                DevicePaths._rootDir = root.Dir;
                PhotoRepository.images = null;
                // Core's FileHelper.CreateDirectory splits Windows paths only, so the folder is made here.
                Directory.CreateDirectory(root.Full("sdcard/DCIM/Camera"));
                string sources = root.Full("pc");
                Directory.CreateDirectory(sources);
                var album = PhotoLocalSource.Instance;
                album.LoadAllImages();

                foreach (var name in new[] { "older.jpg", "newer.jpg" })
                {
                    File.WriteAllText(Path.Combine(sources, name), name);
                    Assert.True(album.CopyToDevice(SFModelType.PictureType, new List<string> { Path.Combine(sources, name) }, "/sdcard/DCIM/Camera"));
                    // Keeps the two copies more than a second apart, so newest-first order has
                    // distinct times to sort on even where times are kept to the second.
                    Thread.Sleep(1100);
                }
                Assert.Equal(new[] { "newer.jpg", "older.jpg" }, album.QueryPhotos().Select(p => p.Name));
                Assert.Equal("/sdcard/DCIM/Camera", album.QueryPhotos()[0].Path);
                Assert.True(File.Exists(root.Full("sdcard/DCIM/Camera/older.jpg")));

                // A target that climbs above the root with ".." must not create anything beside
                // it. Only that is checked, not the returned result.
                album.CopyToDevice(SFModelType.PictureType, new List<string> { Path.Combine(sources, "older.jpg") }, "/../outside");
                Assert.False(Directory.Exists(Path.Combine(Path.GetDirectoryName(root.Dir), "outside")));

                album.RemovePhoto("/sdcard/DCIM/Camera/older.jpg");
                Assert.Equal(new[] { "newer.jpg" }, album.QueryPhotos().Select(p => p.Name));
                PhotoRepository.images = null;
            }
        }

        [Fact]
        public void ACopyOntoAFileAlreadyOnTheDeviceIsReportedAsFailed()
        {
            using (var root = new TempDeviceRoot())
            {
                // The file already exists, so the copy does not overwrite it and reports false.
                root.Write("sdcard/DCIM/Camera/a.jpg", "on the device");
                string source = root.Write("pc/a.jpg", "from the pc");

                Assert.False(PhotoLocalSource.Instance.CopyToDevice(SFModelType.PictureType, new List<string> { source }, "/sdcard/DCIM/Camera"));
            }
        }

        [Fact]
        public void AFolderMadeOnTheDeviceLiesUnderTheDeviceRoot()
        {
            using (var root = new TempDeviceRoot())
            {
                // DCIMDir resolves under the temporary root, so the new folder lands at
                // sdcard/DCIM there.
                Assert.True(PhotoLocalSource.Instance.MkdirOnDevice(SFModelType.PictureType, DevicePaths.DCIMDir, "FromWindows"));
                Assert.True(Directory.Exists(root.Full("sdcard/DCIM/FromWindows")));
            }
        }

        [Fact]
        public void APhotoAddedBeforeTheLibraryIsReadJoinsIt()
        {
            using (var root = new TempDeviceRoot())
            {
                DevicePaths._rootDir = root.Dir;
                PhotoRepository.images = null;
                root.Write("sdcard/DCIM/Camera/a.jpg", "a");

                // The library has not been loaded yet (images is null), so AddPhoto has to cope
                // with an empty cache.
                PhotoLocalSource.Instance.AddPhoto("/sdcard/DCIM/Camera/a.jpg");
                Assert.Equal(new[] { "a.jpg" }, PhotoLocalSource.Instance.QueryPhotos().Select(p => p.Name));
                PhotoRepository.images = null;
            }
        }
    }
}
