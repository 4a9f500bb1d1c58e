/*
 * Passes each video query unchanged to DataSource.Current. Current is fetched again on every call,
 * so whichever source is current at that moment answers. VideoManager calls these methods when
 * test data is off.
 */
using IxdaLia.Communicator.Data;
using IxdaLia.Core.Model.Video;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

class VideoDataBridge
{
    /// <summary>
    /// isValvodexPhone defaults to true and is passed through as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static System.Collections.Generic.List<IxdaLia.Core.Model.Video.SFVideoAlbumInfo> QueryAlbumVideos(bool isValvodexPhone = true)
    {
        return DataSource.Current.QuerySFAlbumsVideos(isValvodexPhone);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static System.Collections.Generic.List<IxdaLia.Core.Model.Video.SFVideoInfo> QueryCameraVideos()
    {
        return DataSource.Current.QueryCameraVideos();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static System.Collections.Generic.List<IxdaLia.Core.Model.Video.SFVideoInfo> QueryAllVideos()
    {
        return DataSource.Current.QueryVideos();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static System.Collections.Generic.Dictionary<int, byte[]> QueryThumbnailsByIds(List<int> mediaIds)
    {
        return DataSource.Current.QueryVideoThumbnails(mediaIds);
    }
}
