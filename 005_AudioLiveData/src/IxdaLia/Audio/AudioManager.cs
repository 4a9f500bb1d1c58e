/*
 * Implements IAudioManager by choosing, on every query, between generated test data and live data
 * according to DataSource.Current.IsTestData. The flag is read at call time, so changing it takes
 * effect on the next query without any reset.
 */
using AudioLiveData;
using AudioTestData;
using IxdaLia.Communicator.Data;
using IxdaLia.Core;
using IxdaLia.Core.Model.Audio;
using System.Collections.Generic;
namespace IxdaLia.Audio
{
    public class AudioManager : IAudioManager
    {
        #region APIs

        public List<SFSongInfo> QuerySongs()
        {
            return DataSource.Current.IsTestData ? TestDataGenerator.CreateSongs() : LiveDataBridge.LoadSongs();
        }
        public List<SFAlbumInfo> QueryAlbums()
        {
            return DataSource.Current.IsTestData ? TestDataGenerator.CreateAlbums() : LiveDataBridge.LoadAlbums();
        }
        public List<SFFoldInfo> QueryFolds()
        {
            return DataSource.Current.IsTestData ? TestDataGenerator.CreateFolds() : LiveDataBridge.LoadFolds();
        }
        public List<SFArtistInfo> QueryArtistInfos()
        {
            return DataSource.Current.IsTestData ? TestDataGenerator.CreateArtists() : LiveDataBridge.LoadArtists();
        }
        public List<SFArtistInfo> QueryGenreInfos()
        {
            // Test mode has no genre generator, so genre queries return the same kind of fake
            // artist list as QueryArtistInfos.
            return DataSource.Current.IsTestData ? TestDataGenerator.CreateArtists() : LiveDataBridge.LoadGenres();
        }
        public Dictionary<int, byte[]> QueryThumbnails(List<int> mediaIds)
        {
            // In test mode the result is an empty dictionary whatever ids are passed.
            return DataSource.Current.IsTestData ? TestDataGenerator.CreateThumbnails(mediaIds) : LiveDataBridge.LoadThumbnails(mediaIds);
        }
        #endregion
    }
}
