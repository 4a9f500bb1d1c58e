/*
 * A WPF player bar that takes play requests and playlists from MVVM Light Messenger, keeps only
 * songs whose extension is supported, and plays them through AudioPlayer. Songs without a local
 * file are first downloaded through FileOperationHelper, and playback starts when the download
 * reports a path. AudioPlayList, SongModel, PrevSongModel and NextSongModel are the shared state.
 * Each list entry's Number must equal its index, because UpdatePrevNextSongModel picks neighbours
 * by indexing with Number. A DispatcherTimer moves the slider and time text, and Loaded and
 * Unloaded register and unregister the message handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using CSCore.SoundOut;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Audio;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.UICommon.Utils;
using System.ComponentModel;
using System.Timers;
using IxdaLia.UICommon.Message;
using CSCore.Codecs;
using IxdaLia.Communicator.Data;
using IxdaLia.ContextMenus;
using IxdaLia.UI.Main;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;

namespace IxdaLia.Modules.Audio.AudioPlayer
{
    public partial class AudioPlayerControl : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared image, shown as soon as a song is set and kept whenever no thumbnail bytes
        /// arrive.
        /// </summary>
        private static readonly BitmapImage _defaultThumbnail = new BitmapImage(new Uri(@"Resources/ic_library_cover_default@2x.png", UriKind.RelativeOrAbsolute));

        string[] _supportedFormats;
        /// <summary>
        /// Compared with SFSongInfo.Extension through Contains, which needs an exact string match
        /// against the entries built here.
        /// </summary>
        public string[] SupportedFormats
        {
            get
            {
                // Built once: the last '|' segment of the codec filter is split on ';', and ".acc"
                // is appended; later calls reuse the cached array.
                if (_supportedFormats == null)
                {
                    var items = CodecFactory.SupportedFilesFilterEn.Split('|');
                    _supportedFormats = items.LastOrDefault().Replace("All Playlist(*.*)|", "")
                        .Split(';');
                    var formats = _supportedFormats.ToList();
                    formats.Add(".acc");
                    _supportedFormats = formats.ToArray();
                }
                return _supportedFormats;
            }
        }

        AudioPlayer _sfAudioPlayer;
        /// <summary>
        /// Created on first access; the constructor already touches it, so the instance exists for
        /// the control's lifetime.
        /// </summary>
        AudioPlayer SFAudioPlayer
        {
            get
            {
                if (_sfAudioPlayer == null)
                {
                    _sfAudioPlayer = new AudioPlayer();
                }
                return _sfAudioPlayer;
            }
        }

        List<SFAudioPlayModel> _audioPlayList;
        /// <summary>
        /// Songs in play order; RefreshSongModelNumber restores Number == index after any removal.
        /// </summary>
        List<SFAudioPlayModel> AudioPlayList
        {
            get
            {
                return _audioPlayList;
            }
            set
            {
                _audioPlayList = value;
            }
        }

        List<SFAudioPlayModel> _noCachedAudioPlayList;
        /// <summary>
        /// Models whose download has already been requested by CheckAndPlayNext. ChangePrevNextSong
        /// checks membership so it does not start a second delayed download; entries are only added
        /// here and cleared when a playlist is rebuilt.
        /// </summary>
        List<SFAudioPlayModel> NoCachedAudioPlayList
        {
            get
            {
                return _noCachedAudioPlayList;
            }
            set
            {
                _noCachedAudioPlayList = value;
            }
        }

        DispatcherTimer _positionTimer;
        /// <summary>
        /// Drives datatimer_Tick; it is switched off while a song loads and while the user drags
        /// the slider.
        /// </summary>
        DispatcherTimer PositionTimer
        {
            get
            {
                return _positionTimer;
            }
            set
            {
                _positionTimer = value;
            }
        }

        SFAudioPlayerOrder _audioPlayerOrder = SFAudioPlayerOrder.OrderLoop;
        /// <summary>
        /// The backing field starts as OrderLoop, so the constructor's assignment of OrderLoop
        /// changes nothing and runs no side effects.
        /// </summary>
        SFAudioPlayerOrder AudioPlayerOrder
        {
            get
            {
                return _audioPlayerOrder;
            }
            set
            {
                // Only a real change recomputes neighbours and prefetches them; CachePrevNextSong
                // runs on a thread-pool task.
                if (_audioPlayerOrder != value)
                {
                    _audioPlayerOrder = value;

                    UpdatePrevNextSongModel();

                    Task.Run(() => CachePrevNextSong());
                }
            }
        }

        SFAudioPlayModel _nextSongModel;
        /// <summary>
        /// Computed by UpdatePrevNextSongModel; null means there is no song in that direction, as
        /// at the ends of OrderOne.
        /// </summary>
        SFAudioPlayModel NextSongModel
        {
            get
            {
                return _nextSongModel;
            }
            set
            {
                _nextSongModel = value;
            }
        }

        SFAudioPlayModel _prevSongModel;
        SFAudioPlayModel PrevSongModel
        {
            get
            {
                return _prevSongModel;
            }
            set
            {
                _prevSongModel = value;
            }
        }

        SFAudioPlayModel _songModel;
        /// <summary>
        /// Assigning null only clears the field and leaves the labels and slider as they are;
        /// ClosePlayer_Click relies on that.
        /// </summary>
        SFAudioPlayModel SongModel
        {
            get
            {
                return _songModel;
            }
            set
            {
                _songModel = value;
                if (_songModel != null)
                {
                    this.songName.Text = _songModel.SongInfo.Name;
                    this.airtistName.Text = _songModel.SongInfo.ArtistName;
                    // Null names are shown as empty text instead.
                    if (_songModel.SongInfo.ArtistName == null)
                    {
                        this.airtistName.Text = "";
                    }
                    if (_songModel.SongInfo.Name == null)
                    {
                        this.songName.Text = "";
                    }

                    // Reset to the default first, so the previous song's cover never stays visible
                    // while a new one is fetched.
                    this.albumIcon.Source = _defaultThumbnail;

                    // With no bytes yet, the handler is removed and then added so it stays
                    // subscribed once. Cover data is requested by AlbumId. If the request is
                    // refused, the handler runs at once to use any thumbnail already held. An
                    // empty array keeps the default cover.
                    if (_songModel.SongInfo.Thumbnail == null)
                    {
                        DataSource.Current.AudioThumbnailDataUpdate -= Current_ThumbnailDataUpdate;
                        DataSource.Current.AudioThumbnailDataUpdate += Current_ThumbnailDataUpdate;
                        bool status = DataSource.Current.RequestAudioThumbnailData(new List<int>() { _songModel.SongInfo.AlbumId });
                        if (!status)
                        {
                            Current_ThumbnailDataUpdate(null, null);
                        }
                    }
                    else if (SongModel.SongInfo.Thumbnail.Length > 0)
                    {
                        this.albumIcon.Source = _songModel.SongInfo.Thumbnail.GetBitmapImageWithBytes();
                    }
                    // A new song has no known position yet, so timer and slider stay off until
                    // SoundOut_PlaybackStateChanged reports the media as opened.
                    this.timeTxt.Text = "";
                    PositionTimer.IsEnabled = false;
                    this.sliderPosition.IsEnabled = false;
                    this.sliderPosition.Value = 0;
                    // Neighbours always follow the current song, so each song switch recomputes
                    // them here.
                    UpdatePrevNextSongModel();
                }
            }
        }

        /// <summary>
        /// Direction of the last manual skip: true after LastSong_Click, false after
        /// NextSong_Click. If a song fails to open, ChangePrevNextSong keeps skipping the same way.
        /// </summary>
        bool _playNextFlag;

        /// <summary>
        /// Last slider value written by datatimer_Tick. SliderPosition_ValueChanged compares
        /// against it to tell timer updates from user seeks.
        /// </summary>
        double _lastTimerValue;
        /// <summary>
        /// One-shot 500 ms timer that delays the download of a song that has not been downloaded
        /// yet.
        /// </summary>
        Timer _timer;

        System.Windows.Visibility _isLoadingViewVisibility = System.Windows.Visibility.Collapsed;
        /// <summary>
        /// Raises PropertyChanged so a binding in the markup can show or hide the loading view.
        /// </summary>
        public System.Windows.Visibility IsLoadingViewVisibility
        {
            get
            {
                return _isLoadingViewVisibility;
            }
            set
            {
                _isLoadingViewVisibility = value;
                RaiseChange("IsLoadingViewVisibility");
            }
        }

        /// <summary>
        /// The lists and timer are created before InitializeComponent, so handlers fired during
        /// markup loading find them in place.
        /// </summary>
        public AudioPlayerControl()
        {
            PositionTimer = new DispatcherTimer();
            this.AudioPlayList = new List<SFAudioPlayModel>();
            this.NoCachedAudioPlayList = new List<SFAudioPlayModel>();

            AudioPlayerOrder = SFAudioPlayerOrder.OrderLoop;

            IsLoadingViewVisibility = Visibility.Collapsed;

            InitializeComponent();
            // Opening media enables the slider and starts prefetching; the end of a song is
            // detected by datatimer_Tick, not by PlayCompletedEvent.
            SFAudioPlayer.MediaOpenedEvent += SoundOut_PlaybackStateChanged;
            SFAudioPlayer.PlayCompletedEvent += _player_PlaybackStopped;

            // TimeSpan(10) is ten ticks, one microsecond, so the timer fires as often as the
            // dispatcher schedules it.
            PositionTimer.Interval = new TimeSpan(10);
            PositionTimer.Tick += datatimer_Tick;
        }

        /// <summary>
        /// Handles "DeleteSongItem". In OneLoop the player closes first, which nulls all three
        /// models. The Id filter in the else branch then removes the song.
        /// </summary>
        private void RemoveAudioListWithParameters(int deletedSongId)
        {
            if (AudioPlayerOrder == SFAudioPlayerOrder.OneLoop)
            {
                ClosePlayer_Click(null, null);
            }
            // A deleted neighbour is removed by reference and the list renumbered. The later
            // UpdatePrevNextSongModel call picks a replacement.
            if (PrevSongModel != null && PrevSongModel.SongInfo.Id == deletedSongId)
            {
                RemovePrevNextSong(PrevSongModel);
            }

            if (NextSongModel != null && NextSongModel.SongInfo.Id == deletedSongId)
            {
                RemovePrevNextSong(NextSongModel);
            }

            if (SongModel != null && SongModel.SongInfo.Id == deletedSongId)
            {
                // Neighbours are recomputed while the deleted song is still in the list, so its
                // own Number indexes correctly.
                UpdatePrevNextSongModel();

                RemovePrevNextSong(SongModel);

                // When the playing song is deleted, its neighbours are computed before it leaves
                // the list. Playback moves to the next song, or the player closes if
                // there is none.
                if (NextSongModel == null || AudioPlayList.Count == 0)
                {
                    ClosePlayer_Click(null, null);
                }
                else
                {
                    // NextSong_Click assigns the next model as current. The SongModel setter then
                    // recomputes neighbours against the renumbered list.
                    NextSong_Click(null, null);
                }
            }
            else
            {
                // Builds a new list without every entry of that Id, duplicates included, then
                // renumbers it. Neighbours are recomputed only while a song is current.
                AudioPlayList = AudioPlayList.Where(s => s.SongInfo.Id != deletedSongId).ToList();
                RefreshSongModelNumber();
                if (SongModel != null)
                {
                    UpdatePrevNextSongModel();
                }
            }
        }

        /// <summary>
        /// Removes by reference and renumbers, so the Number == index rule holds again.
        /// </summary>
        private void RemovePrevNextSong(SFAudioPlayModel model)
        {
            AudioPlayList.Remove(model);
            RefreshSongModelNumber();
        }

        /// <summary>
        /// Example: after index 1 of four songs is removed, Numbers 0, 2, 3 become 0, 1, 2.
        /// </summary>
        private void RefreshSongModelNumber()
        {
            for (var i = 0; i < AudioPlayList.Count; i++)
            {
                AudioPlayList[i].Number = i;
            }
        }

        /// <summary>
        /// Handles the three-item "AudioPlaybackKey" message. Messenger dispatches by message type,
        /// so two-item tuples on the same token go straight to CurrSfAudioPlaylistUpdate.
        /// </summary>
        void AudioPlaybackKey(System.Tuple<List<SFSongInfo>, SFSongInfo, SFAudioPlayerOrder> infos)
        {
            // Only a non-OrderLoop order is applied. It goes into the backing field, skipping the
            // setter, because the SongModel assignment in CurrSfAudioPlaylistUpdate recomputes
            // neighbours anyway. The buttons are set to match.
            if (infos.Item3 != SFAudioPlayerOrder.OrderLoop)
            {
                _audioPlayerOrder = infos.Item3;
                switch (infos.Item3)
                {
                    case SFAudioPlayerOrder.Random:
                        randomBtn.IsChecked = true;
                        break;
                    case SFAudioPlayerOrder.OneLoop:
                        repeatButton.Content = FindResource("OneLoop");
                        break;
                    case SFAudioPlayerOrder.OrderOne:
                        repeatButton.Content = FindResource("OrderOne");
                        break;
                    default:
                        break;
                }
            }

            CurrSfAudioPlaylistUpdate(new System.Tuple<List<SFSongInfo>, SFSongInfo>(infos.Item1, infos.Item2));
        }

        /// <summary>
        /// Handles "AudioPlayList". The playlist is replaced only while a song is current, and
        /// playback is not interrupted.
        /// </summary>
        void CurrSfAudioPlaylistsUpdate(Tuple<List<SFSongInfo>, SFSongInfo> infos)
        {
            if (SongModel == null)
            {
                return;
            }

            AudioPlayList.Clear();
            NoCachedAudioPlayList.Clear();

            // j counts only kept songs. For [a.mp3, b.unsupported, c.flac], the numbers are 0 and
            // 1, with no gap.
            var j = 0;
            for (int i = 0; i < infos.Item1.Count; i++)
            {
                if (SupportedFormats.Contains(infos.Item1[i].Extension))
                {
                    SFAudioPlayModel model = new SFAudioPlayModel(infos.Item1[i]);
                    model.Number = j++;

                    model.SongInfo.AudioStatus = SFAudioStatus.Stoped;
                    // The current SongModel object stays current, not the new entry with the same
                    // Id. It only takes that entry's position so neighbour indexing uses the new
                    // list.
                    if (SongModel.SongInfo.Id == infos.Item1[i].Id)
                    {
                        SongModel.Number = model.Number;
                    }

                    AudioPlayList.Add(model);
                }
            }
            UpdatePrevNextSongModel();
        }

        /// <summary>
        /// Plays the song in Item2 from the list in Item1. Requests without a song are ignored, and
        /// an unsupported song only shows a message.
        /// </summary>
        void CurrSfAudioPlaylistUpdate(Tuple<List<SFSongInfo>, SFSongInfo> infos)
        {
            if (infos.Item2 == null)
            {
                return;
            }

            if (SupportedFormats.Contains(infos.Item2.Extension))
            {
                AudioPlayList.Clear();
                NoCachedAudioPlayList.Clear();
                SFAudioPlayModel playModel = null;

                // The download handlers are removed and then added, so repeated requests leave
                // exactly one subscription each.
                FileOperationHelper.downloadFilePathEvent -= FileOperationHelper_downloadFilePathEvent;
                FileOperationHelper.downloadFilePathEvent += FileOperationHelper_downloadFilePathEvent;
                FileOperationHelper.ErrorInfoEvent -= FileOperationHelper_ErrorInfoEvent;
                FileOperationHelper.ErrorInfoEvent += FileOperationHelper_ErrorInfoEvent;
                int j = 0;
                for (int i = 0; i < infos.Item1.Count; i++)
                {
                    if (SupportedFormats.Contains(infos.Item1[i].Extension))
                    {
                        SFAudioPlayModel model = new SFAudioPlayModel(infos.Item1[i]);
                        model.Number = j++;

                        model.SongInfo.AudioStatus = SFAudioStatus.Stoped;

                        AudioPlayList.Add(model);
                        // Matched with ==, so the chosen song must be the SFSongInfo found in
                        // Item1. If none matches, SongModel becomes null and CheckAndPlayNext does
                        // nothing.
                        if (infos.Item1[i] == infos.Item2)
                        {
                            playModel = model;
                        }
                    }
                }

                // Unchecked means playing for this toggle; setting IsChecked in code does not
                // raise Click.
                if (playButton.IsChecked == true)
                {
                    playButton.IsChecked = false;
                }
                // The old song is stopped and its status broadcast before SongModel changes, so
                // listeners see it stop before the new song appears.
                BeginCurrentSongCurrentStatus();

                SongModel = playModel;
                Messenger.Default.Send<bool>(true, "AudioPlayHideOrShow");

                // Only requests the download. Playback starts in
                // FileOperationHelper_downloadFilePathEvent once a local path for this song
                // arrives.
                CheckAndPlayNext(SongModel);
            }
            else
            {
                MsgBox.ShowMsg(string.Format(Application.Current.Resources["SFRemoteMedia_AudioPlayer_MediaFormatError_Text"] as string, infos.Item2.Name));
            }
        }

        /// <summary>
        /// Runs when the player has opened media, marshalled to the UI thread. A zero Duration on
        /// the model is filled from the player. If both are zero, seeking stays disabled.
        /// </summary>
        void SoundOut_PlaybackStateChanged(object sender, EventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                this.PositionTimer.IsEnabled = true;
                if (SongModel.Duration.TotalSeconds == 0)
                {
                    if (SFAudioPlayer.Duration.TotalSeconds > 0)
                    {
                        SongModel.Duration = SFAudioPlayer.Duration;
                    }
                }
                if (SongModel.Duration.TotalSeconds == 0)
                {
                    this.timeTxt.Text = "";
                    this.sliderPosition.IsEnabled = false;
                }
                else
                {
                    this.sliderPosition.IsEnabled = true;
                }
            });

            // Prefetching of the neighbours starts only after the current song's media is open.
            Task.Run(() => CachePrevNextSong());
        }

        private void _player_PlaybackStopped(object sender, PlaybackStoppedEventArgs e)
        {
        }

        /// <summary>
        /// The toggle flips before Click, so checked now means pause was pressed. A song still
        /// downloading has no LocalPath; the toggle is reset and nothing happens.
        /// </summary>
        private void playButton_Click(object sender, RoutedEventArgs e)
        {
            if (SongModel.LocalPath == null)
            {
                (sender as ToggleButton).IsChecked = false;
                return;
            }
            if ((sender as ToggleButton).IsChecked == true)
            {
                PauseMusic();
            }
            else
            {
                PlayMusic();
            }
        }

        /// <summary>
        /// Used for the close button, empty playlists, deletions and the end of playback.
        /// </summary>
        private void ClosePlayer_Click(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Send<SFSongInfo>(null, "CurrSFAudioInfoUpdated");
            // SongModel is nulled before BeginCurrentSongCurrentStatus, so that call only stops
            // the player and sends no status for the old song.
            SongModel = null;
            PrevSongModel = null;
            NextSongModel = null;
            BeginCurrentSongCurrentStatus();

            SFAudioPlayer.Source = null;

            Messenger.Default.Send<bool>(false, "AudioPlayHideOrShow");
        }

        private void PauseMusic()
        {
            if (SongModel != null)
            {
                // The paused status keeps the song's selected flag, so the list can keep showing
                // the selection.
                SongModel.SongInfo.AudioStatus = SongModel.SongInfo.IsSelected
                        ? SFAudioStatus.PausedAndSelected
                        : SFAudioStatus.PausedAndUnSelected;

                Messenger.Default.Send<SFSongInfo>(SongModel.SongInfo, "CurrSFAudioInfoUpdated");
            }

            SFAudioPlayer.Pause();
        }
        /// <summary>
        /// With no current song nothing plays.
        /// </summary>
        private void PlayMusic()
        {
            if (SongModel != null)
            {
                SongModel.SongInfo.AudioStatus = SongModel.SongInfo.IsSelected
                    ? SFAudioStatus.PlayingAndSelected
                    : SFAudioStatus.PlayingAndUnSelected;

                Messenger.Default.Send<SFSongInfo>(SongModel.SongInfo, "CurrSFAudioInfoUpdated");

                // Repeat is cleared for real playback; BeginCurrentSongCurrentStatus sets it again
                // before stopping.
                SFAudioPlayer.Repeat = false;
                try
                {
                    // Exceptions from Play are swallowed here, so callers' catch blocks never see
                    // them.
                    SFAudioPlayer.Play();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Marks the current song stopped and broadcasts this, then stops the player. Called before
        /// every song switch and on close.
        /// </summary>
        private void BeginCurrentSongCurrentStatus()
        {
            if (SongModel != null)
            {
                SongModel.SongInfo.AudioStatus = SFAudioStatus.Stoped;

                Messenger.Default.Send<SFSongInfo>(SongModel.SongInfo, "DeleteCurrentAudioSelect");
                Messenger.Default.Send<SFSongInfo>(SongModel.SongInfo, "CurrSFAudioInfoUpdated");
            }

            SFAudioPlayer.Repeat = true;
            SFAudioPlayer.Stop();
        }

        #region 计算播放进度及Slider

        /// <summary>
        /// Example: at 90 s of a 180 s song with a slider Maximum of 100, the slider is set to 50.
        /// </summary>
        void datatimer_Tick(object sender, EventArgs e)
        {
            if (SongModel == null || SongModel.Duration.TotalSeconds == 0)
            {
                return;
            }

            _lastTimerValue = (SFAudioPlayer.Position.TotalSeconds / SongModel.Duration.TotalSeconds) * sliderPosition.Maximum;
            sliderPosition.Value = _lastTimerValue;

            // Within 0.1 s of the end, playback advances to NextSongModel without changing
            // _playNextFlag. Without a next song, for example the last song in OrderOne, the
            // player closes.
            if (SongModel.Duration.TotalSeconds - SFAudioPlayer.Position.TotalSeconds <= 0.1)
            {
                // 保证最后一首歌播放完，界面上的播放状态能够及时清空
                System.Threading.Thread.Sleep(500);
                if (SongModel != null && NextSongModel != null)
                {
                    ChangePrevNextSong(NextSongModel);
                }
                else
                {
                    AudioPlayIsPlaying(true);
                }
            }
        }

        /// <summary>
        /// Releasing the slider seeks. Example: Value 25 of Maximum 100 on a 200 s song seeks to 50
        /// s, and the timer resumes.
        /// </summary>
        private void SliderPosition_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (SongModel == null)
            {
                return;
            }
            SFAudioPlayer.Position = TimeSpan.FromSeconds((sliderPosition.Value / sliderPosition.Maximum) * SongModel.Duration.TotalSeconds);
            PositionTimer.IsEnabled = true;
        }

        private void SliderPosition_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // A value that differs from the last timer value while the timer runs is a click on
            // the track. It is treated as a seek: the timer pauses and is restarted below.
            bool timeFlag = false;
            if (sliderPosition.Value != _lastTimerValue)
            {
                if (PositionTimer.IsEnabled)
                {
                    PositionTimer.IsEnabled = false;
                    timeFlag = true;
                }
            }

            // Example: Value 25 of Maximum 100 with a 200 s Duration gives 50 s. The text is
            // "0:50/3:20"; 65 s would read "1:05", since only seconds are padded.
            var totalSeconds = (sliderPosition.Value / sliderPosition.Maximum) * SongModel.Duration.TotalSeconds;
            var kMinutes = Math.Truncate(totalSeconds / 60);
            var kSeconds = Math.Truncate(totalSeconds - kMinutes * 60).ToString().PadLeft(2, '0');

            var eMinutes = Math.Truncate(SongModel.Duration.TotalMinutes);
            var eSeconds = Math.Truncate(SongModel.Duration.TotalSeconds - eMinutes * 60).ToString().PadLeft(2, '0');

            if (SongModel.Duration.TotalSeconds > 0 || SongModel.Duration.TotalMinutes > 0)
            {
                this.timeTxt.Text = kMinutes.ToString() + ":" + kSeconds + "/" + eMinutes.ToString() + ":" + eSeconds;
            }
            else
            {
                this.timeTxt.Text = "";
            }
            // During a drag the mouse-down handler already stopped the timer, so timeFlag stays
            // false here. The seek then waits for the mouse-up handler.
            if (!PositionTimer.IsEnabled && timeFlag)
            {
                SFAudioPlayer.Position = TimeSpan.FromSeconds(totalSeconds);
                PositionTimer.IsEnabled = true;
            }
        }

        /// <summary>
        /// Stops ticks from moving the thumb while the user drags it.
        /// </summary>
        private void SliderPosition_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            PositionTimer.IsEnabled = false;
        }
        #endregion // End 计算播放进度及Slider

        #region 上一首/下一首

        private void LastSong_Click(object sender, RoutedEventArgs e)
        {
            // Records the direction so a song that fails to open is skipped backwards.
            _playNextFlag = true;
            ChangePrevNextSong(PrevSongModel);
        }

        private void NextSong_Click(object sender, RoutedEventArgs e)
        {
            _playNextFlag = false;
            ChangePrevNextSong(NextSongModel);
        }

        /// <summary>
        /// 切换上一首下一首
        /// </summary>
        /// <param name="model"></param>
        private void ChangePrevNextSong(SFAudioPlayModel model)
        {
            // A missing target is ignored. With no current song or an empty list nothing changes.
            if (model == null)
            {
                return;
            }

            if (DataSource.ConnectionType == ConnectionTypeEnum.ADB)
            {
                IsLoadingViewVisibility = Visibility.Collapsed;
            }

            if (SongModel == null || AudioPlayList.Count <= 0)
            {
                return;
            }
            // The old song is stopped first. Assigning SongModel then recomputes neighbours around
            // the new song.
            BeginCurrentSongCurrentStatus();
            SongModel = model;
            // A song already on disk plays at once. If opening it throws, the next song in the
            // last skip direction is tried. A neighbour with the same Path is not tried, which
            // ends the chain when a single song loops.
            if (SongModel.LocalPath != null)
            {
                try
                {
                    SFAudioPlayer.Source = SongModel.LocalPath;

                    playButton.IsChecked = false;
                    PlayMusic();
                }
                catch (Exception)
                {
                    if (_playNextFlag)
                    {
                        if (PrevSongModel != null && PrevSongModel.SongInfo.Path != SongModel.SongInfo.Path)
                        {
                            ChangePrevNextSong(PrevSongModel);
                        }
                    }
                    else
                    {
                        if (NextSongModel != null && NextSongModel.SongInfo.Path != SongModel.SongInfo.Path)
                        {
                            ChangePrevNextSong(NextSongModel);
                        }
                    }
                }
            }
            else
            {
                // Not yet downloaded. The 500 ms timer restarts on every skip, so quick repeated
                // skips request only the song still current when it fires. A song whose download
                // was already requested stops the timer and waits for the download event.
                SFAudioPlayer.Repeat = true;
                if (!NoCachedAudioPlayList.Contains(SongModel))
                {
                    if (_timer != null)
                    {
                        _timer.Stop();
                        _timer.Start();
                    }
                    else
                    {
                        _timer = new System.Timers.Timer();
                        _timer.Elapsed += _timer_Elapsed;
                        _timer.AutoReset = false;
                        _timer.Interval = 500;
                        _timer.Start();
                    }

                }
                else
                {
                    if (_timer != null)
                    {
                        _timer.Stop();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and downloads whichever song is current when it fires, not
        /// the one current when it was started.
        /// </summary>
        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            CheckAndPlayNext(SongModel);
            _timer.Stop();
        }

        /// <summary>
        /// 更新上一首下一首model对象
        /// </summary>
        private void UpdatePrevNextSongModel()
        {
            // Both are cleared first, so no order keeps stale neighbours. An empty list closes the
            // player.
            this.PrevSongModel = null;
            this.NextSongModel = null;
            if (AudioPlayList.Count == 0)
            {
                ClosePlayer_Click(null, null);
                return;
            }
            switch (AudioPlayerOrder)
            {
                case SFAudioPlayerOrder.Random:
                    // A single song is its own neighbour in both directions. With two or more,
                    // each loop below ends once it draws a different index.
                    if (AudioPlayList.Count == 1)
                    {
                        this.PrevSongModel = SongModel;
                        this.NextSongModel = SongModel;
                        break;
                    }
                    // Next is any index except the current song's Number. Previous is any index
                    // except next's, so it may be the current song.
                    var r = new Random();
                    int nextIndex;
                    do
                    {
                        nextIndex = r.Next(AudioPlayList.Count);
                    } while (nextIndex == SongModel.Number);

                    this.NextSongModel = AudioPlayList[nextIndex];

                    Random prev = new Random();
                    int prevIndex;
                    do
                    {
                        prevIndex = prev.Next(AudioPlayList.Count);
                    } while (prevIndex == NextSongModel.Number);

                    this.PrevSongModel = AudioPlayList[prevIndex];
                    break;
                case SFAudioPlayerOrder.OneLoop:
                    // Both neighbours are the current song while it is in the list, otherwise both
                    // stay null.
                    if (AudioPlayList.Contains(SongModel))
                    {
                        this.PrevSongModel = SongModel;
                        this.NextSongModel = SongModel;
                    }
                    break;
                case SFAudioPlayerOrder.OrderOne:
                    // No wrap-around. Example with three songs: Number 2 has no next and previous
                    // [1]; Number 0 has no previous.
                    if (SongModel.Number + 1 < AudioPlayList.Count)
                    {
                        this.NextSongModel = AudioPlayList[SongModel.Number + 1];
                    }
                    if (SongModel.Number - 1 >= 0)
                    {
                        this.PrevSongModel = AudioPlayList[SongModel.Number - 1];
                    }
                    break;
                // Wraps around. Example with three songs: Number 2 gets next [0] and previous [1];
                // Number 0 gets previous [2].
                case SFAudioPlayerOrder.OrderLoop:
                    if (SongModel.Number + 1 < AudioPlayList.Count)
                    {
                        NextSongModel = AudioPlayList[SongModel.Number + 1];
                    }
                    else
                    {
                        NextSongModel = AudioPlayList[0];
                    }
                    if (SongModel.Number - 1 >= 0 && AudioPlayList.Count > SongModel.Number - 1)
                    {
                        PrevSongModel = AudioPlayList[SongModel.Number - 1];
                    }
                    else
                    {
                        PrevSongModel = AudioPlayList[AudioPlayList.Count - 1];
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs on a background task and requests downloads only for neighbours without a local
        /// file.
        /// </summary>
        private void CachePrevNextSong()
        {
            if (NextSongModel != null && NextSongModel.LocalPath == null)
            {
                CheckAndPlayNext(NextSongModel);
            }
            if (PrevSongModel != null && PrevSongModel.LocalPath == null)
            {
                CheckAndPlayNext(PrevSongModel);
            }
        }

        #endregion // End 上一首/下一首

        /// <summary>
        /// Cycles OrderLoop, OneLoop, OrderOne. The content is compared by reference with
        /// FindResource results, so it must be the resource object itself. Outside OneLoop a
        /// checked random button makes the order Random.
        /// </summary>
        private void RepeatButton_Click(object sender, RoutedEventArgs e)
        {
            if (repeatButton.Content == this.FindResource("OrderLoop"))
            {
                repeatButton.Content = this.FindResource("OneLoop");
                AudioPlayerOrder = SFAudioPlayerOrder.OneLoop;
                repeatButton.ToolTip = Application.Current.Resources["SFIPMedia_SFIPMedia_SingleCircule_Text"] as string;
            }
            else if (repeatButton.Content == this.FindResource("OneLoop"))
            {
                repeatButton.Content = this.FindResource("OrderOne");
                AudioPlayerOrder = randomBtn.IsChecked == true ? SFAudioPlayerOrder.Random : SFAudioPlayerOrder.OrderOne;
                repeatButton.ToolTip = Application.Current.Resources["SFIPMedia_SFIPMedia_AllCircule_Text"] as string;
            }
            else
            {
                repeatButton.Content = this.FindResource("OrderLoop");
                AudioPlayerOrder = randomBtn.IsChecked == true ? SFAudioPlayerOrder.Random : SFAudioPlayerOrder.OrderLoop;
                repeatButton.ToolTip = Application.Current.Resources["SFIPMedia_SFIPMedia_OrderCircule_Text"] as string;
            }
        }

        private void RandomBtn_Click(object sender, RoutedEventArgs e)
        {
            // In the OneLoop state the toggle flips but the order stays OneLoop. The next repeat
            // click reads the toggle.
            if (repeatButton.Content == this.FindResource("OrderLoop") || repeatButton.Content == this.FindResource("OrderOne"))
            {
                if ((sender as ToggleButton).IsChecked.Value)
                {
                    AudioPlayerOrder = SFAudioPlayerOrder.Random;
                }
                else
                {
                    AudioPlayerOrder = (repeatButton.Content == this.FindResource("OrderLoop")) ? SFAudioPlayerOrder.OrderLoop : SFAudioPlayerOrder.OrderOne;
                }
            }
        }

        /// <summary>
        /// Only requests a download. Models that are null or whose Id is no longer in the list are
        /// skipped. The model is marked as requested before the download starts.
        /// </summary>
        private void CheckAndPlayNext(SFAudioPlayModel model)
        {
            if (model == null)
            {
                return;
            }

            var listCount = AudioPlayList.Where(s => s.SongInfo.Id == model.SongInfo.Id).Count();
            if (listCount == 0)
            {
                return;
            }

            NoCachedAudioPlayList.Add(model);
            FileOperationHelper.DownloadAudioFileNoProgress(model.SongInfo);
        }

        private void FileOperationHelper_ErrorInfoEvent(BaseModel container)
        {
            if (SongModel == null || SongModel.SongInfo == null)
            {
                return;
            }
            if (container == null)
            {
                return;
            }
            // Only a failure on the current song's Path moves playback on. Failed neighbour
            // prefetches are ignored.
            if (container.Path == SongModel.SongInfo.Path)
            {
                ChangePrevNextSong(NextSongModel);
            }
        }

        /// <summary>
        /// Item1 is the downloaded item and Item2 its local file path. Matching is by Path, and
        /// only a model still without LocalPath takes the new path.
        /// </summary>
        void FileOperationHelper_downloadFilePathEvent(Tuple<BaseModel, string> tuple)
        {
            if (tuple == null || tuple.Item1 == null || tuple.Item2 == null)
            {
                return;
            }
            if (SongModel != null && SongModel.SongInfo != null && SongModel.LocalPath == null && SongModel.SongInfo.Path == tuple.Item1.Path)
            {
                if (DataSource.ConnectionType == ConnectionTypeEnum.ADB)
                {
                    IsLoadingViewVisibility = Visibility.Collapsed;
                }
                SongModel.LocalPath = new Uri(tuple.Item2);
                try
                {
                    SFAudioPlayer.Source = SongModel.LocalPath;

                    // Posted to the UI dispatcher, because the toggle and playback state belong to
                    // the UI thread.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        playButton.IsChecked = false;
                        PlayMusic();
                    }));
                }
                catch (Exception)
                {
                    if (NextSongModel != null && SongModel.SongInfo.Path != NextSongModel.SongInfo.Path)
                    {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                        {
                            ChangePrevNextSong(NextSongModel);
                        }));
                    }
                }
            }
            // Neighbours get their path too, so skipping to them plays at once without a new
            // download. Models that are no longer neighbours when the path arrives do not keep it.
            if (NextSongModel != null && NextSongModel.SongInfo != null && NextSongModel.LocalPath == null && NextSongModel.SongInfo.Path == tuple.Item1.Path)
            {
                NextSongModel.LocalPath = new Uri(tuple.Item2);
            }
            if (PrevSongModel != null && PrevSongModel.SongInfo != null && PrevSongModel.LocalPath == null && PrevSongModel.SongInfo.Path == tuple.Item1.Path)
            {
                PrevSongModel.LocalPath = new Uri(tuple.Item2);
            }
        }

        #region 更新缩略图

        /// <summary>
        /// Queries the app's cover cache for the current album. Only the first entry is used, and
        /// only if its key is the current AlbumId, so covers for an earlier song are dropped.
        /// </summary>
        private void Current_ThumbnailDataUpdate(object sender, EventArgs e)
        {
            if (SongModel == null || SongModel.SongInfo == null)
            {
                return;
            }
            var thumbnailInfos = ((App)Application.Current).CurrSFPhoneContext.AudioManager.QueryThumbnails(new List<int>() { SongModel.SongInfo.AlbumId });
            if (thumbnailInfos != null && thumbnailInfos.Count > 0)
            {
                if (SongModel.SongInfo.AlbumId == thumbnailInfos.FirstOrDefault().Key)
                {
                    // Invoked on the UI thread. SongModel is checked again because the player may
                    // have closed meanwhile. Storing the bytes on SongInfo lets the SongModel
                    // setter reuse them later without a request.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        if (SongModel == null)
                        {
                            return;
                        }
                        SongModel.SongInfo.Thumbnail = thumbnailInfos.FirstOrDefault().Value;
                        if (SongModel.SongInfo.Thumbnail != null && SongModel.SongInfo.Thumbnail.Length > 0)
                        {
                            this.albumIcon.Source = SongModel.SongInfo.Thumbnail.GetBitmapImageWithBytes();
                        }
                    });
                }
            }
        }

        #endregion // End 更新缩略图

        /// <summary>
        /// The argument is ignored. Used for "CancelVideoPlayIsGoingTo" and when the last song
        /// ends, and it closes the player.
        /// </summary>
        void AudioPlayIsPlaying(bool obj = true)
        {
            if (_sfAudioPlayer != null)
            {
                ClosePlayer_Click(null, null);
            }
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaiseChange(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        #endregion // End INotifyPropertyChanged Members

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Drops every registration made in UserControl_Loaded for this instance; loading again
            // registers them anew.
            Messenger.Default.Unregister(this);
        }

        #region 注册消息处理
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Each registration pairs a token with a message type. Both "AudioPlaybackKey"
            // handlers coexist because their tuple types differ.
            Messenger.Default.Register<bool>(this, "CancelVideoPlayIsGoingTo", AudioPlayIsPlaying);

            Messenger.Default.Register<System.Tuple<List<SFSongInfo>, SFSongInfo, SFAudioPlayerOrder>>(this, "AudioPlaybackKey", AudioPlaybackKey);
            Messenger.Default.Register<System.Tuple<List<SFSongInfo>, SFSongInfo>>(this, "AudioPlaybackKey", CurrSfAudioPlaylistUpdate);
            Messenger.Default.Register<System.Tuple<List<SFSongInfo>, SFSongInfo>>(this, "AudioPlayList", CurrSfAudioPlaylistsUpdate);
            Messenger.Default.Register<SFSongInfo>(this, "AudioStatusChanged", AddAudioListWithParameters);
            Messenger.Default.Register<int>(this, "DeleteSongItem", RemoveAudioListWithParameters);
        }

        /// <summary>
        /// Handles "AudioStatusChanged" by appending the song to a non-empty playlist, unless its
        /// Id is already there.
        /// </summary>
        private void AddAudioListWithParameters(SFSongInfo song)
        {
            if (song == null || AudioPlayList == null || AudioPlayList.Count == 0)
            {
                return;
            }
            if (AudioPlayList.Where(s => s.SongInfo.Id == song.Id).Count() > 0)
            {
                return;
            }

            var lastModel = AudioPlayList.Last();
            SFAudioPlayModel model = new SFAudioPlayModel(song);
            // Because Number equals index, last Number + 1 equals the old Count. Example: Numbers
            // 0 to 4 give the new song 5.
            model.Number = lastModel.Number + 1;
            model.SongInfo.AudioStatus = SFAudioStatus.Stoped;
            AudioPlayList.Add(model);

            // Neighbours are recomputed only when the current song was last. In OrderLoop, for
            // example, its next then becomes the new song instead of wrapping to index 0.
            if (SongModel == lastModel)
            {
                UpdatePrevNextSongModel();
            }
        }
        #endregion // End 注册消息处理
    }
}
