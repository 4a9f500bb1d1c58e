/*
 * Sends each video query either to generated fixtures in TestVideoData or to VideoDataBridge,
 * depending on DataSource.Current.IsTestData. The flag is read on every call, so changing it
 * switches the source for the next query without rebuilding the manager. The class holds no state
 * of its own.
 */
using System.Collections.Generic;
using IxdaLia.Core;
using IxdaLia.Core.Model.Video;
using IxdaLia.Communicator.Event;
using System.Runtime.CompilerServices;

namespace IxdaLia.Video
{
    public class VideoManager : IVideoManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<IxdaLia.Core.Model.Video.SFVideoAlbumInfo> GetAllAlbumsVideos(bool isValvodexPhone = true)
        {
            if (IxdaLia.Communicator.Data.DataSource.Current.IsTestData)
            {
                // isValvodexPhone is ignored on this path; the test albums are the same whatever
                // its value.
                return D0EbYn49K4KFOgi61A.TestVideoData.CreateTestAlbums();
            }
            return VideoDataBridge.QueryAlbumVideos(isValvodexPhone);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<IxdaLia.Core.Model.Video.SFVideoInfo> QueryCameraVideos()
        {
            if (IxdaLia.Communicator.Data.DataSource.Current.IsTestData)
            {
                // In test mode, camera videos and all videos return the same kind of generated
                // list of 100 entries.
                return D0EbYn49K4KFOgi61A.TestVideoData.CreateTestVideos();
            }
            return VideoDataBridge.QueryCameraVideos();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<IxdaLia.Core.Model.Video.SFVideoInfo> QueryVideos()
        {
            if (IxdaLia.Communicator.Data.DataSource.Current.IsTestData)
            {
                return D0EbYn49K4KFOgi61A.TestVideoData.CreateTestVideos();
            }
            return VideoDataBridge.QueryAllVideos();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<int, byte[]> QueryThumbnails(List<int> mediaIds)
        {
            if (IxdaLia.Communicator.Data.DataSource.Current.IsTestData)
            {
                // The test path downloads images over the network, so it can be slow or throw even
                // though no device data is read.
                return D0EbYn49K4KFOgi61A.TestVideoData.CreateTestThumbnails(mediaIds);
            }
            return VideoDataBridge.QueryThumbnailsByIds(mediaIds);
        }
    }
}
