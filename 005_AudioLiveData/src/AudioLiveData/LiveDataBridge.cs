/*
 * Forwards each audio library request to the query of the same kind on DataSource.Current and
 * returns its result unchanged. Each method is a static one-line pass-through with no caching or
 * filtering. AudioManager calls these methods only when the data source is not in test mode.
 */
using IxdaLia.Communicator.Data;
using IxdaLia.Core.Model.Audio;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace AudioLiveData
{
    internal class LiveDataBridge
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding this wrapper into its caller, so each live query
        /// runs in its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SFSongInfo> LoadSongs()
        {
            {
                return DataSource.Current.QuerySongs();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SFAlbumInfo> LoadAlbums()
        {
            {
                return DataSource.Current.QueryAlbums();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SFFoldInfo> LoadFolds()
        {
            {
                return DataSource.Current.QueryFolds();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SFArtistInfo> LoadArtists()
        {
            {
                return DataSource.Current.QueryArtistInfos();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SFArtistInfo> LoadGenres()
        {
            {
                return DataSource.Current.QueryGenreInfos();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, byte[]> LoadThumbnails(List<int> mediaIds)
        {
            {
                // The id list is passed on untouched, so the data source alone decides which
                // entries come back for null, empty or unknown ids.
                return DataSource.Current.QueryAudioThumbnails(mediaIds);
            }
        }
    }
}
