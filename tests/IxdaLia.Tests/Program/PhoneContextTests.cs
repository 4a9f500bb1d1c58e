extern alias program;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxdaLia.Communicator.Data;
using program::IxdaLia.Context;
using IxdaLia.Tests.Phone;
using Phone;
using Xunit;

namespace IxdaLia.Tests.Program
{
    /// <summary>
    /// The managers the program creates for a connected phone (SFPhoneContextFactory), read through
    /// their bridges to DataSource.Current on the phone stand-in.
    /// </summary>
    public class PhoneContextTests : IClassFixture<PhoneLink>
    {
        private readonly PhoneLink _link;

        public PhoneContextTests(PhoneLink link)
        {
            _link = link;
        }

        /// <summary>
        /// Names such as ctx, ctxsong and ctxclip are not used by other tests sharing this phone,
        /// so the waits find only these files.
        /// </summary>
        private void PhoneFile(string relative, string content)
        {
            string path = _link.OnPhone(relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
        }

        [Fact]
        public void ManagersReadThePhonesLibraries()
        {
            PhoneFile("DCIM/Camera/ctx.jpg", "jpeg bytes");
            PhoneFile("Music/CtxAlbum/ctxsong.mp3", "mp3 bytes");
            PhoneFile("Movies/ctxclip.mp4", "mp4 bytes");
            // The context is made before the data is asked for. Its managers read through
            // DataSource.Current, so they see data that arrives later.
            var context = SFPhoneContextFactory.CreateContext(DataSource.Current.PhoneInfo);
            DataSource.Current.RequestPictureData();
            DataSource.Current.RequestAudioData();
            DataSource.Current.RequestVideoData();

            // Each library loads in the background, so each is awaited before its results are
            // checked.
            PhoneLink.Until(() => context.PictureManager.QueryPhotos().Any(p => p.Name == "ctx"));
            Assert.Contains(context.PictureManager.GetAllAlbumsPhotos(), a => a.Name == "Camera");
            PhoneLink.Until(() => context.AudioManager.QuerySongs().Any(s => s.Name == "ctxsong"));
            Assert.Contains(context.AudioManager.QueryAlbums(), a => a.Name == "CtxAlbum" && a.songInfos.Count == 1);
            PhoneLink.Until(() => context.VideoManager.QueryVideos().Any(v => v.Path == PhoneServer.RootPath + "Movies/ctxclip.mp4"));
            // Each phone gets its own managers.
            Assert.NotSame(context.AudioManager, SFPhoneContextFactory.CreateContext(DataSource.Current.PhoneInfo).AudioManager);
        }

        [Fact]
        public void PictureManagerHandsOnThumbnails()
        {
            PhoneFile("DCIM/Camera/thumb.jpg", "thumb bytes");
            var photos = SFPhoneContextFactory.CreateContext(DataSource.Current.PhoneInfo).PictureManager;
            DataSource.Current.RequestPictureData();
            PhoneLink.Until(() => photos.QueryPhotos().Any(p => p.Name == "thumb"));
            int id = photos.QueryPhotos().Single(p => p.Name == "thumb").Id;
            DataSource.Current.RequestPictureThumbnailData(new List<int> { id });
            // Indexing may throw until the entry arrives; Until treats that as not yet.
            PhoneLink.Until(() => photos.QueryThumbnails(new List<int> { id })[id] != null);
            // The thumbnail comes back as the photo file's own bytes.
            Assert.Equal("thumb bytes", System.Text.Encoding.ASCII.GetString(photos.QueryThumbnails(new List<int> { id })[id]));
        }
    }
}
