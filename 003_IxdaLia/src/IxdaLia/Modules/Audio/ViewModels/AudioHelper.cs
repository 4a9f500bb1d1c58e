/*
 * Builds the nested artist, album and song records that group songs, each wrapping a single song.
 * An artist or genre entry holds one album entry, and that album entry holds the song itself.
 * Album fields are copied from the song, and the song's Sort is set as it is added, so the passed
 * song object is changed.
 */
using IxdaLia.Core.Model.Audio;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
namespace IxdaLia.Modules.Audio.ViewModels
{
    public static class AudioHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SFArtistInfo CreatArtisInfo(SFSongInfo model)
        {
            // The entry is a directory with an empty path; its id and name come from the song's
            // artist.
            var artistInfo = new SFArtistInfo
            {
                Id = model.ArtistId,
                Name = model.ArtistName,
                IsDirectory = true,
                Path = "",
                albumInfo = new ObservableCollection<SFAlbumInfo>()
            };

            artistInfo.albumInfo.Add(CreatAlbumInfo(model));

            return artistInfo;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SFArtistInfo CreatGenreInfo(SFSongInfo model)
        {
            // Same shape as the artist entry, but keyed on the song's genre id and name, so genres
            // reuse SFArtistInfo.
            var artistInfo = new SFArtistInfo
            {
                Id = model.GenreId,
                Name = model.Genre,
                IsDirectory = true,
                Path = "",
                albumInfo = new ObservableCollection<SFAlbumInfo>()
            };

            artistInfo.albumInfo.Add(CreatAlbumInfo(model));

            return artistInfo;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SFAlbumInfo CreatAlbumInfo(SFSongInfo model)
        {
            // The year is stored as model.Year turned to text, and AlbumIcon starts null.
            var albumInfo = new SFAlbumInfo
            {
                Id = model.AlbumId,
                Name = model.AlbumName,
                AlbumIcon = null,
                year = model.Year.ToString(),
                ArtistId = model.ArtistId,
                ArtistName = model.ArtistName,
                IsDirectory = true,
                songInfos = new ObservableCollection<SFSongInfo>()
            };
            // songInfos was just created empty, so this always sets Sort to 1. On a list that
            // already held songs, it would give the last Sort plus 1.
            model.Sort = albumInfo.songInfos.LastOrDefault() == null ? 1 : albumInfo.songInfos.LastOrDefault().Sort + 1;
            albumInfo.songInfos.Add(model);

            return albumInfo;
        }

    }
}
