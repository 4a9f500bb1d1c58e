/*
 * Contract for reading an audio library as songs, albums, folders, artists and genres. Genre
 * queries reuse the artist info type, and thumbnail bytes are keyed by integer media id.
 */
using IxdaLia.Core.Model.Audio;
using System.Collections.Generic;

namespace IxdaLia.Core
{
    public interface IAudioManager
    {
        List<SFSongInfo> QuerySongs();

        List<SFAlbumInfo> QueryAlbums();

        List<SFFoldInfo> QueryFolds();

        List<SFArtistInfo> QueryArtistInfos();

        List<SFArtistInfo> QueryGenreInfos();

        Dictionary<int, byte[]> QueryThumbnails(List<int> mediaIds);
    }
}
