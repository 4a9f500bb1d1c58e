/*
 * Builds in-memory fake audio library data for test mode: songs, albums, artists, a two-level
 * folder tree and an empty thumbnail map. Song, album and child-folder counts are random on each
 * call, while the artist and root-folder counts are fixed. Text fields are a fixed prefix plus the
 * loop index. Ids start at 1 within each list, so child ids start again at 1 under every root
 * folder.
 */
using IxdaLia.Core.Model.Audio;
using System;
using System.Collections.Generic;

namespace AudioTestData
{
    internal class TestDataGenerator
    {
        public static List<SFSongInfo> CreateSongs()
        {
            List<SFSongInfo> songs = new List<SFSongInfo>();
            Random random = new Random();
            // The upper bound is redrawn on every check, so the loop stops the first time a fresh
            // draw in 9..29 is not above i. The result is always at least 9 and at most 29 songs;
            // for example, a draw of 10 when i is 12 ends the loop with 12 songs.
            for (int i = 0; i < random.Next(9, 30); i++)
            {
                SFSongInfo song = new SFSongInfo()
                {
                    Id = i + 1,
                    Sort = i + 1,
                    Name = "歌曲" + i,
                    ImagePath = "歌曲图片路径" + i,
                    ArtistName = "未知歌手",
                    Duration = 4,
                    AlbumName = "未知相册",
                };
                songs.Add(song);
            }
            return songs;
        }

        public static List<SFAlbumInfo> CreateAlbums()
        {
            List<SFAlbumInfo> albums = new List<SFAlbumInfo>();
            // Unlike the song count, this count is drawn once, which gives 3 to 19 albums.
            int albumCount = new Random().Next(3, 20);
            for (int i = 0; i < albumCount; i++)
            {
                SFAlbumInfo album = new SFAlbumInfo()
                {
                    Id = i + 1,
                    Name = "相册" + i,
                    AlbumIcon = null,
                    year = "2016",
                    ArtistName = "未知歌手"
                };
                albums.Add(album);
            }
            return albums;
        }

        public static List<SFArtistInfo> CreateArtists()
        {
            List<SFArtistInfo> artists = new List<SFArtistInfo>();
            for (int i = 0; i < 3; i++)
            {
                SFArtistInfo artist = new SFArtistInfo()
                {
                    Id = i + 1,
                    Name = "未知歌手" + i 
                };
                artists.Add(artist);
            }
            return artists;
        }

        public static List<SFFoldInfo> CreateFolds()
        {
            List<SFFoldInfo> folds = new List<SFFoldInfo>();
            for (int i = 0; i < 2; i++)
            {
                SFFoldInfo model = new SFFoldInfo()
                {
                    Id = i + 1,
                    Name = "根目录",
                    SongCount = 7,
                    Size = 29,
                    Path = "/mtp_root/internal_use/WALKMAN",
                    ImagePath = null,
                };
                // Each root calls CreateChildFolds anew, so the two roots get separate child lists
                // that may differ in size. This step relies on Children being non-null on a newly
                // created SFFoldInfo.
                CreateChildFolds().ForEach(child => model.Children.Add(child));
                folds.Add(model);
            }
            return folds;
        }

        public static List<SFFoldInfo> CreateChildFolds()
        {
            List<SFFoldInfo> folds = new List<SFFoldInfo>();
            Random random = new Random();
            // This uses the same redrawn bound as CreateSongs, which yields 9 to 29 children.
            for (int i = 0; i < random.Next(9, 30); i++)
            {
                SFFoldInfo model = new SFFoldInfo()
                {
                    Id = i + 1,
                    Name = "子目录" + i,
                    Size = 3,
                    ImagePath = "子目录图片路径" + i
                };
                folds.Add(model);
            }
            return folds;
        }

        public static Dictionary<int, byte[]> CreateThumbnails(List<int> icon)
        {
            // The ids are ignored, so the returned map is always empty.
            return new Dictionary<int, byte[]>();
        }
    }
}
