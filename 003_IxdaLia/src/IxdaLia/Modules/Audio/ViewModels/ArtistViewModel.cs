/*
 * Keeps a three-level tree of artists (or genres), each holding albums of songs, for an audio list
 * view, and reports selection state to the AudioRightViewViewModel given to the constructor.
 * IsFocusLeftView decides whether checked and total counts come from the artist list or from the
 * songs of SelectedArtist, and UpdateAudioStatusBar copies those counts and the current item to
 * the right view. The add methods put a song into its matching top-level entry and album, create
 * whatever level is missing, renumber Sort and send a refresh message. The remove methods drop
 * songs and prune albums and top-level entries left empty. SongCount is rebuilt on each read, so
 * edits raise its change notification.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using IxdaLia.Infrastructure;
using IxdaLia.ContextMenus;
using System;
using IxdaLia.Core.Model.Audio;
using System.Collections.ObjectModel;
using System.Linq;
using IxdaLia.Core.Enum;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Core.Model;

namespace IxdaLia.Modules.Audio.ViewModels
{
	public class ArtistViewModel : ViewModelBase
	{
        /// <summary>
        /// Public reference to the right-hand view model; UpdateAudioStatusBar writes ItemCounts
        /// and SelectedItem into it.
        /// </summary>
        public AudioRightViewViewModel _audioMailViewModel;
        private ObservableCollection<SFArtistInfo> _audioArtistsInfor;
		private SFArtistInfo _selectedArtists;
        private SFSongInfo _selectedSongInArtistAlbum;
		/// <summary>
		/// True while the artist list has focus; selects the branch taken by ItemCounts and
		/// UnCheckedMusicList.
		/// </summary>
		public bool IsFocusLeftView = true;
		private int _tracksCount;

        public ArtistViewModel(AudioRightViewViewModel vm)
        {
            _audioArtistsInfor = new ObservableCollection<SFArtistInfo>();
            _audioMailViewModel = vm;
        }

        public ObservableCollection<SFArtistInfo> AudioArtists
        {
            get { return _audioArtistsInfor; }
            set
            {
                if (_audioArtistsInfor != value)
                {
                    // A null or empty collection is not stored: the old list and SelectedArtist
                    // stay, but the change notification is still raised. Otherwise the first new
                    // item becomes SelectedArtist before the field is replaced.
                    if(value != null && value.Count > 0)
                    {
                        this.SelectedArtist = value[0];
                        _audioArtistsInfor = value;
                    }

                    RaisePropertyChanged("AudioArtists");
                }
            }
        }

		public SFArtistInfo SelectedArtist
		{
			get { return _selectedArtists; }
			set
			{
                if(_selectedArtists != value)
                {
                    try
                    {
                        // The action is recorded only when switching from one artist to another,
                        // not on the first selection from null.
                        if (_selectedArtists != null && _selectedArtists != value)
                        {
                            ReportHelper.OpendirActionRecorder(SFModelType.SFAudioArtistsType);
                        }
                        _selectedArtists = value;
                        RaisePropertyChanged("SelectedArtist");
                        // SongCount is derived from SelectedArtist, so it is notified alongside.
                        RaisePropertyChanged("SongCount");
                    }
                    catch (Exception)
                    {

                    }
                }
			}
		}

        

		public List<SFArtistInfo> SelectedArtists
		{
			get
			{
				// Uses the per-item IsSelected check state, which is separate from the single
				// SelectedArtist.
				return AudioArtists.Where(p => p.IsSelected).ToList();
			}
		}

		public SFSongInfo SelectedSongInArtistAlbum
		{
			get { return _selectedSongInArtistAlbum; }
			set
			{
				// Before a song is taken, every checked artist other than SelectedArtist is
				// unchecked, so song checks apply to one artist at a time.
				foreach(var item in SelectedArtists)
				{
					if(item.Id != SelectedArtist.Id)
					{
						item.IsSelected = false;
					}
				}
				if(_selectedSongInArtistAlbum != value)
				{
					// The previously selected song loses its check, so moving the selection does
					// not leave two songs checked.
					if(_selectedSongInArtistAlbum != null)
						_selectedSongInArtistAlbum.IsSelected = false;
					_selectedSongInArtistAlbum = value;
					RaisePropertyChanged("SelectedSongInArtistAlbum");
				}
			}
		}

		public List<SFSongInfo> SelectedSongsInArtistAlbum
		{
			get
			{
				// Flattens the songs of every album of SelectedArtist, skipping null albums or
				// song lists, then keeps the checked ones; with no artist the result is an empty
				// list.
				List<SFSongInfo> songssInArtistAlbum = new List<SFSongInfo>();
				if(SelectedArtist != null  && SelectedArtist.albumInfo != null)
				{
					foreach(SFAlbumInfo album in SelectedArtist.albumInfo)
					{
						if(album != null && album.songInfos != null)
							songssInArtistAlbum.AddRange(album.songInfos);
					}
				}

				return songssInArtistAlbum.FindAll(p => p.IsSelected);
			}
		}

		public int SongCount
		{
			get
			{
				// Recounted on every read. Example: albums with 3 and 5 songs give 8.
				_tracksCount = 0;
				if(SelectedArtist != null)
				{
					foreach(SFAlbumInfo album in SelectedArtist.albumInfo)
					{
						_tracksCount += album.songInfos.Count;
					}
				}

				return _tracksCount;
			}
		}

        /// <summary>
        /// Lets callers that change song lists directly refresh the bound count.
        /// </summary>
        public void UpdateSongCount()
        {
            RaisePropertyChanged("SongCount");
        }
        private BaseModel _commonMailInfo;
        public BaseModel SelectedItem
        {
            get { return _commonMailInfo; }
            set
            {
                _commonMailInfo = value;
                RaisePropertyChanged("SelectedItem");
            }
        }

        List<int> counts;
        /// <summary>
        /// Returns [checked, total, 1] for the focused list and, as a side effect, sets
        /// SelectedItem. Example: left focus with 10 artists, 2 checked, gives [2, 10, 1]; right
        /// focus with albums of 4 and 6 songs and 3 checked gives [3, 10, 1].
        /// </summary>
        public List<int> ItemCounts
        {
            get
            {
                int selectedItemslisCount = 0;
                if (IsFocusLeftView)
                {
                    selectedItemslisCount = SelectedArtists.Count;
                    SelectedItem = SelectedArtist != null ? SelectedArtist : null;
                    counts = new List<int>() { selectedItemslisCount, AudioArtists.Count, 1 };
                }
                else
                {
                    selectedItemslisCount = SelectedSongsInArtistAlbum.Count;
                    SelectedItem = SelectedSongInArtistAlbum != null ? SelectedSongInArtistAlbum : null;
                    int accCount = 0;
                    if (SelectedArtist != null && SelectedArtist.albumInfo != null)
                    {
                        foreach (var item in SelectedArtist.albumInfo)
                        {
                            accCount += item.songInfos.Count;
                        }
                    }
                    counts = new List<int>() { selectedItemslisCount, accCount, 1 };
                }
                return counts;
            }
        }

        /// <summary>
        /// Clears the checks only in the list that has focus.
        /// </summary>
        public void UnCheckedMusicList()
        {
            if (IsFocusLeftView)
            {
                SelectedArtists.ForEach(P => { P.IsSelected = false; });
            }
            else
            {
                SelectedSongsInArtistAlbum.ForEach(P => { P.IsSelected = false; });
            }
        }

        /// <summary>
        /// The first exception ends the loop, is logged and shown in a message box; the status bar
        /// is updated either way.
        /// </summary>
        public void AudioDeleteItemsEvent(List<BaseModel> deletedItems)
        {
            try
            {
                foreach (var sfFile in deletedItems)
                {
                    RemoveAudioArtist(sfFile);
                }
            }
            catch (Exception ex)
            {
                Log.Message("Failed!Reason:" + ex.ToString());
                System.Windows.MessageBox.Show(ex.Message);
            }
            UpdateAudioStatusBar();
        }

        /// <summary>
        /// Scans artists and albums for the first song with the same Id, removes it, renumbers the
        /// album and prunes an album or artist left empty. It stops after that match, and SongCount
        /// is notified whether or not a song was found.
        /// </summary>
        void RemoveAudioArtist(BaseModel c)
        {
            for (int i = 0; i < AudioArtists.Count; i++)
            {
                for (int j = 0; j < AudioArtists[i].albumInfo.Count; j++)
                {
                    var song = AudioArtists[i].albumInfo[j].songInfos.FirstOrDefault(p => p.Id == c.Id);
                    if (song != null)
                    {
                        AudioArtists[i].albumInfo[j].songInfos.Remove(song);
                        ComputrSortNum(AudioArtists[i].albumInfo[j].songInfos);
                        if (AudioArtists[i].albumInfo[j].songInfos == null || AudioArtists[i].albumInfo[j].songInfos.Count <= 0)
                        {
                            AudioArtists[i].albumInfo.RemoveAt(j--);
                            if (AudioArtists[i].albumInfo == null || AudioArtists[i].albumInfo.Count <= 0)
                            {
                                AudioArtists.RemoveAt(i--);
                            }
                        }
                        RaisePropertyChanged("SongCount");
                        return;
                    }
                }
            }
            RaisePropertyChanged("SongCount");
        }

        /// <summary>
        /// The artist is matched by ArtistId, the album by both AlbumId and ArtistId. A missing
        /// album or artist is built by AudioHelper from the song. When the new artist is the only
        /// entry, it is checked. Message token value 0 is sent.
        /// </summary>
        public void AddedArtistInfo(SFSongInfo model)
        {
            var artistInfo = AudioArtists.FirstOrDefault(p => p.Id == model.ArtistId);
            if (artistInfo != null)
            {
                var albumInfo = artistInfo.albumInfo.FirstOrDefault(p => p.Id == model.AlbumId && p.ArtistId== model.ArtistId);
                if (albumInfo != null)
                {
                    albumInfo.songInfos.Add(model);
                    ComputrSortNum(albumInfo.songInfos);
                }
                else
                    artistInfo.albumInfo.Add(AudioHelper.CreatAlbumInfo(model));
            }
            else
            {
                AudioArtists.Add(AudioHelper.CreatArtisInfo(model));
                if (AudioArtists.Count == 1)
                {
                    AudioArtists.FirstOrDefault().IsSelected = true;
                }
            }

            Messenger.Default.Send(0, "RefreshAudioRightView");
        }

        /// <summary>
        /// Same tree reused for genres: the top level is matched by GenreId and the album by
        /// AlbumId alone; message token value 1 is sent.
        /// </summary>
        public void AddedGenresInfo(SFSongInfo model)
        {
            var artistInfo = AudioArtists.FirstOrDefault(p => p.Id == model.GenreId);
            if (artistInfo != null)
            {
                var albumInfo = artistInfo.albumInfo.FirstOrDefault(p => p.Id == model.AlbumId);
                if (albumInfo != null)
                {
                    albumInfo.songInfos.Add(model);
                    ComputrSortNum(albumInfo.songInfos);
                }
                else
                    artistInfo.albumInfo.Add(AudioHelper.CreatAlbumInfo(model));
            }
            else
            {
                AudioArtists.Add(AudioHelper.CreatGenreInfo(model));
                if (AudioArtists.Count == 1)
                {
                    AudioArtists.FirstOrDefault().IsSelected = true;
                }
            }

            Messenger.Default.Send(1, "RefreshAudioRightView");
        }

        /// <summary>
        /// Sort becomes the 1-based position. Example: removing the middle of three songs leaves
        /// the other two numbered 1 and 2.
        /// </summary>
        private void ComputrSortNum(ObservableCollection<SFSongInfo> songInfos)
        {
            for (int i = 0; i < songInfos.Count; i++)
            {
                songInfos[i].Sort = i + 1;
            }
        }

        /// <summary>
        /// Same search and pruning as RemoveAudioArtist, but SongCount is notified only when a
        /// matching song is removed.
        /// </summary>
        public void RemoveArtists(BaseModel model)
        {
            for (int i = 0; i < AudioArtists.Count; i++)
            {
                for (int j = 0; j < AudioArtists[i].albumInfo.Count; j++)
                {
                    var song = AudioArtists[i].albumInfo[j].songInfos.FirstOrDefault(p => p.Id == model.Id);
                    if (song != null)
                    {
                        AudioArtists[i].albumInfo[j].songInfos.Remove(song);
                        ComputrSortNum(AudioArtists[i].albumInfo[j].songInfos);
                        if (AudioArtists[i].albumInfo[j].songInfos == null || AudioArtists[i].albumInfo[j].songInfos.Count <= 0)
                        {
                            AudioArtists[i].albumInfo.RemoveAt(j--);
                            if (AudioArtists[i].albumInfo == null || AudioArtists[i].albumInfo.Count <= 0)
                            {
                                AudioArtists.RemoveAt(i--);
                            }
                        }
                        RaisePropertyChanged("SongCount");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Removes every song flagged IsFromSDCard, then albums and artists left empty. Each index
        /// is stepped back after a removal so the item that shifted into that slot is still
        /// checked. No SongCount notification is raised here.
        /// </summary>
        public void RemoveSDCardData()
        {
            for (int i = 0; i < AudioArtists.Count; i++)
            {
                for (int j = 0; j < AudioArtists[i].albumInfo.Count; j++)
                {
                    for (int k = 0; k < AudioArtists[i].albumInfo[j].songInfos.Count; k++)
                    {
                        if (AudioArtists[i].albumInfo[j].songInfos[k].IsFromSDCard)
                        {
                            AudioArtists[i].albumInfo[j].songInfos.Remove(AudioArtists[i].albumInfo[j].songInfos[k]);
                            k--;
                        }
                    }

                    if (AudioArtists[i].albumInfo[j].songInfos.Count <= 0)
                    {
                        AudioArtists[i].albumInfo.Remove(AudioArtists[i].albumInfo[j]);
                        j--;
                    }
                }

                if (AudioArtists[i].albumInfo.Count <= 0)
                {
                    AudioArtists.Remove(AudioArtists[i]);
                    i--;
                }
            }
        }

        public void UpdateAudioStatusBar()
        {
            // ItemCounts is read first because its getter sets SelectedItem, so the next line
            // passes the item that matches the current focus.
            _audioMailViewModel.ItemCounts = ItemCounts;
            _audioMailViewModel.SelectedItem = SelectedItem;
        }
    }
}
