/*
 * Plays a downloadable voice attachment inside a WPF control through CSCore and drives a waveform
 * display from the playing stream. A play click starts a background download when VoicePath names
 * no existing file, with the request built from PillsId and VoiceAttachmentId. Otherwise the click
 * decodes that file and plays it through a WASAPI output. A finished download stores the file
 * name, sets VoicePath and clicks play again, so the second click finds the file and plays it.
 * Setting VoicePath decodes the file only to size the waveform; playback progress flows from a
 * NotificationSource to the waveform channels, and seeks on the waveform flow back the other way.
 */
using System;
using System.Collections.ObjectModel;
using CSCore;
using CSCore.Codecs;
using CSCore.MediaFoundation;
using CSCore.SoundOut;
using IxdaLia.IdeaPills.Core;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Media;
using System.Windows.Media.Animation;
using System.IO;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IxdaLia.IdeaPills.UI.Model;
using IxdaLia.Infrastructure;
using CSCore.Streams;

namespace IxdaLia.IdeaPills.UI.View.VoiceView
{
    /// <summary>
    /// VoicePlayView.xaml 的交互逻辑
    /// </summary>
    public partial class VoicePlayView : UserControl, INotifyPropertyChanged
    {
        #region 音频播放

        /// <summary>
        /// One output device for the life of the control; play, pause and Stop all go through it,
        /// and PlayVoice re-initializes it with a new source each time.
        /// </summary>
        private readonly ISoundOut _soundOut;
        private ObservableCollection<WaveformDataModel> _channels;

        /// <summary>
        /// Wraps the sample source being played: its BlockRead event reports progress, its Position
        /// is set when the user seeks, and it is disposed before each new playback.
        /// </summary>
        private NotificationSource _notificationSource;
        /// <summary>
        /// Read on the UI thread by BlockReadProcess to turn the current sample position into a
        /// progress value.
        /// </summary>
        private ISampleSource _sampleSource;


        public VoicePlayView()
        {
            _channels = new ObservableCollection<WaveformDataModel>();
            _DefaultIdeaPillVoiceFileName = "";
            InitializeComponent();

            DataContext = this;

            // The download worker, by contrast, is built in the Loaded handler, and
            // _PlayButton_Click skips starting it while it is still null.
            this._soundOut = new WasapiOut();
            this.Loaded += _VoicePlayView_Loaded;
        }

        private void _VoicePlayView_Loaded(object sender, RoutedEventArgs e)
        {
            _InitDownloadWorkder();
        }

        #region 播放器一些操作

        /// <summary>
        /// Stops output for callers outside the control; any exception from the device is
        /// swallowed, so this method does not throw.
        /// </summary>
        public void Stop()
        {
            try
            {
                _soundOut.Stop();
            }
            catch
            {
            }
        }

        #endregion

        #endregion

        #region 依赖属性

        public event PropertyChangedEventHandler PropertyChanged;
        public static readonly DependencyProperty PillsIdProperty = DependencyProperty.Register(
            "PillsId", typeof(int), typeof(VoicePlayView));

        public int PillsId
        {
            get { return (int)GetValue(PillsIdProperty); }
            set { SetValue(PillsIdProperty, value); }
        }

        public static readonly DependencyProperty VoiceAttachmentIdProperty = DependencyProperty.Register(
            "VoiceAttachmentId", typeof(string), typeof(VoicePlayView));
        public string VoiceAttachmentId
        {
            get { return (string)GetValue(VoiceAttachmentIdProperty); }
            set { SetValue(VoiceAttachmentIdProperty, value); }
        }

        /// <summary>
        /// The change callback checks the new path and sizes the waveform; it does not start
        /// playback.
        /// </summary>
        public static readonly DependencyProperty VoicePathProperty = DependencyProperty.Register(
            "VoicePath", typeof(string), typeof(VoicePlayView), new PropertyMetadata(string.Empty, (s, e) =>
            {
                if (e.NewValue == null) { return; }
                var voicePlayView = s as VoicePlayView;

                var voicePath = (string)e.NewValue;
                // A missing or blank path is tried once more with every underscore removed. If
                // that file exists, it is written back to VoicePath, which runs this callback
                // again with the new value; otherwise the error marker is shown. For example, a
                // missing "a_b.silk" becomes "ab.silk" when that file is present.
                if (string.IsNullOrWhiteSpace(voicePath) || !File.Exists(voicePath))
                {
                    //silk文件替换处理
                    voicePath = voicePath.Replace("_", "");
                    if (!File.Exists(voicePath))
                    {
                        Log.Message($@"音频控件绑定语音文件失败，找不到声音文件{voicePlayView.VoicePath}");
                        //显示文件不存在
                        voicePlayView.downloadError.Visibility = Visibility.Visible;
                        return;
                    }
                    voicePlayView.VoicePath = voicePath;
                    return;
                }

                // Decoding here only measures the duration; the source is not kept for playback.
                voicePlayView.WaiteImage.Visibility = Visibility.Visible;
                IWaveSource ws = null;
                try
                {
                    ws = CodecFactory.Instance.GetCodec(voicePath);
                }
                catch (Exception ex)
                {
                    voicePlayView.WaiteImage.Visibility = Visibility.Hidden;
                    voicePlayView.downloadError.Visibility = Visibility.Visible;
                    // Deleting the unreadable file means the next play click finds no file and
                    // downloads it again.
                    File.Delete(voicePath);
                    Log.Message($@"音频路径：{voicePath}解析失败：{ex.Message}");
                    return;
                }

                var length = ws.GetLength();
                var second = (int)length.TotalSeconds;

                // Width grows by 108 per whole second up to three seconds and is 374 beyond that,
                // and a clip under one second gets 108 rather than 0. For example, 2.7 s truncates
                // to 2 and gives 216, 3 s gives 324 and 5 s gives 374.
                if (second <= 3)
                {
                    voicePlayView.VoicePlayLength = second * 108 == 0 ? 108 : second * 108;
                }
                else
                {
                    voicePlayView.VoicePlayLength = 374;
                }
            }));

        public string VoicePath
        {
            get { return (string) GetValue(VoicePathProperty); }
            set { SetValue(VoicePathProperty, value); }
        }

        /// <summary>
        /// Only a change to true clicks the play button. WPF raises the callback only when the
        /// value changes, so a binding must return to false before it can trigger play again.
        /// </summary>
        public static readonly DependencyProperty IsPalyVoiceProperty = DependencyProperty.Register(
            "IsPalyVoice", typeof(bool), typeof(VoicePlayView), new PropertyMetadata(false, (s, e) =>
            {
                if (e.NewValue == null) { return; }

                if ((e.NewValue is bool || e.NewValue is Nullable<bool>) && (bool)e.NewValue)
                {
                    //play voice
                    (s as VoicePlayView).SetShowPlayVoiceStatus();
                }
            }));
        public bool IsPalyVoice
        {
            get { return (bool) GetValue(IsPalyVoiceProperty); }
            set { SetValue(IsPalyVoiceProperty, value); }
        }


        /// <summary>
        /// Same pattern as IsPalyVoice, but clicks the pause button.
        /// </summary>
        public static readonly DependencyProperty IsPauseVoiceProperty = DependencyProperty.Register(
            "IsPauseVoice", typeof(bool), typeof(VoicePlayView), new PropertyMetadata(false, (s, e) =>
            {
                if (e.NewValue == null) { return; }

                if ((e.NewValue is bool || e.NewValue is Nullable<bool>) && (bool)e.NewValue)
                {
                    //pause voice
                    (s as VoicePlayView).PauseVoice();
                }
            }));
        public bool IsPauseVoice
        {
            get { return (bool) GetValue(IsPauseVoiceProperty); }
            set { SetValue(IsPauseVoiceProperty, value); }
        }

        #endregion

        #region 音频信息


        /// <summary>
        /// Backing width of the waveform; the setter also pushes it into Waveform.CanvanWidth so
        /// the drawing area and the bound property stay equal.
        /// </summary>
        private int _VoicePlayLength = 0;
        public int VoicePlayLength
        {
            get { return _VoicePlayLength; }
            set
            {
                _VoicePlayLength = value;
                Waveform.CanvanWidth = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<WaveformDataModel> Channels
        {
            get => _channels;
            private set
            {
                if (Equals(value, _channels))
                {
                    return;
                }
                _channels = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Clearing Channels first lets bindings see an empty waveform while new data is computed.
        /// For a width of 216 it passes 432 to ChannelSampleData, and each returned item becomes
        /// one WaveformDataModel.
        /// </summary>
        private async Task _SetWaveform(IWaveSource ws)
        {
            Channels = null;
            var data = await ws.ChannelSampleData(VoicePlayLength * 2);
            Channels = new ObservableCollection<WaveformDataModel>(data.Select(x => new WaveformDataModel { Data = x }));
        }

        #endregion

        #region 音频下载

        /// <summary>
        /// Created in the Loaded handler; BtnBorder is disabled from the start of a download until
        /// its completion handler runs.
        /// </summary>
        private BackgroundWorker _DownloadWorkder;
        private bool _downloadSucceeded = false;
        /// <summary>
        /// Set to the downloaded file's FullFileName on success; if it is still empty, the
        /// completion handler leaves VoicePath unchanged.
        /// </summary>
        private string _DefaultIdeaPillVoiceFileName;

        private void _InitDownloadWorkder()
        {
            _DownloadWorkder = new BackgroundWorker();
            _DownloadWorkder.DoWork += _DownloadWorkder_DoWork;
            _DownloadWorkder.RunWorkerCompleted += _DownloadWorkder_RunWorkerCompleted;
        }

        /// <summary>
        /// Runs on a pool thread and touches no UI element; it reports only through the two fields
        /// above.
        /// </summary>
        private void _DownloadWorkder_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any argument that is not an AccessoryInfo is ignored, leaving _downloadSucceeded false, so the
                // completed handler shows the download error.
                var accInfo = e.Argument as AccessoryInfo;
                if (accInfo != null)
                {
                    DateTime dt = DateTime.Now;
                    var bResult = IdeaPillDataService.Get().DownloadIdeaPillAttachment(accInfo);

                    if (bResult)
                    {
                        _DefaultIdeaPillVoiceFileName = accInfo.FullFileName;
                        _downloadSucceeded = true;
                    }
                    else
                    {
                        _downloadSucceeded = false;
                    }
                    // Pads the work so the downloading state lasts at least one second: a 300 ms
                    // download sleeps a further 700 ms.
                    int count = (int)(DateTime.Now - dt).TotalMilliseconds;
                    if (count < 1000)
                    {
                        Thread.Sleep(1000 - (count));
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Message("音频下载workder处理异常：" + exception.ToString());
            }
        }

        /// <summary>
        /// On success, VoicePath is set before the click is raised. Its callback runs
        /// synchronously, so the waveform width is already sized when _PlayButton_Click finds the
        /// file.
        /// </summary>
        private void _DownloadWorkder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BtnBorder.IsEnabled = true;
            // _downloadSucceeded and the file name are written on the worker thread and read here on the UI
            // thread after the work has completed.
            if (_downloadSucceeded)
            {
                if (_DefaultIdeaPillVoiceFileName != "")
                {
                    VoicePath = _DefaultIdeaPillVoiceFileName;
                }
                BtnPlay.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            }
            else
            {
                this.downloading.Visibility = Visibility.Hidden;
                this.WaiteImage.Visibility = Visibility.Hidden;
                this.downloadError.Visibility = Visibility.Visible;
                // Clearing VoicePath runs its callback with an empty path, which logs the failure
                // and keeps the error marker visible.
                VoicePath = "";
            }
        }

        #endregion

        #region 语音播放

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 显示播放状态
        /// </summary>
        private void SetShowPlayVoiceStatus()
        {
            BtnPlay.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        /// <summary>
        /// Shared entry point for user clicks and for the clicks raised by SetShowPlayVoiceStatus
        /// and the download completion.
        /// </summary>
        private void _PlayButton_Click(object sender, RoutedEventArgs e)
        {
            //如果没有语音文件，提示正在下载。
            if (!File.Exists(VoicePath))
            {
                try
                {
                    this.downloading.Visibility = Visibility.Visible;
                    this.WaiteImage.Visibility = Visibility.Hidden;
                    this.downloadError.Visibility = Visibility.Hidden;

                    btnPlayDownloading.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));

                    _downloadSucceeded = false;
                    _DefaultIdeaPillVoiceFileName = "";

                    // int.Parse throws for a null or non-numeric VoiceAttachmentId; the catch
                    // below logs it and no download starts.
                    AccessoryInfo accInfo = new AccessoryInfo
                    {
                        PillId = PillsId,
                        Id = int.Parse(VoiceAttachmentId)
                    };

                    // Marking the click handled stops it bubbling further once a download has been
                    // queued.
                    _DownloadWorkder?.RunWorkerAsync(accInfo);
                    BtnBorder.IsEnabled = false;
                    e.Handled = true;

                }
                catch (Exception exception)
                {
                    Log.Message("下载音频失败：" + exception.ToString());
                }
                return;
            }

            BtnPause.Visibility = Visibility.Visible;
            BtnPlay.Visibility = Visibility.Hidden;
            this.downloading.Visibility = Visibility.Hidden;
            this.WaiteImage.Visibility = Visibility.Hidden;
            this.downloadError.Visibility = Visibility.Hidden;


            // Calls the shared stop helper before this view adds itself to
            // IdeaPillUtils.VoicePlayViewList and starts its own playback.
            IdeaPillUtils.StopPlayingVoice();
            IdeaPillUtils.VoicePlayViewList.Add(this);
            PlayVoice();
        }

        private void PauseVoice()
        {
            BtnPause.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));

        }

        /// <summary>
        /// Uses Stop rather than a pause, so the Stopped handler swaps the buttons back and the
        /// next play starts from the beginning through PlayVoice.
        /// </summary>
        private void _PauseButton_Click(object sender, RoutedEventArgs e)
        {

            _soundOut.Stop();
        }

        /// <summary>
        /// Being async void, it returns to the caller at the first await while the waveform is
        /// computed, and playback starts afterwards. The previous output is stopped and its
        /// notification source disposed before a new one is built.
        /// </summary>
        private async void PlayVoice()
        {
            _soundOut.Stop();
            _notificationSource?.Dispose();

            if (File.Exists(VoicePath))
            {
                // 10485760 bytes is 10 × 1024 × 1024; only Media Foundation-decoded files above
                // that size are skipped, and the method then returns without playing.
                var ws = CodecFactory.Instance.GetCodec(VoicePath);
                //不播放超过10M的音频
                if (ws is MediaFoundationDecoder && ws.Length > 10485760)
                {
                    return;
                }

                ws.Position = 0;
                await _SetWaveform(ws);

                // Reset again because reading samples for the waveform may have moved the
                // position.
                ws.Position = 0;
                _sampleSource = ws.ToSampleSource();

                // Each BlockRead event refreshes the progress shown on the waveform through
                // BlockReadProcess.
                _notificationSource = new NotificationSource(_sampleSource) { Interval = 100 };
                _notificationSource.BlockRead += (o, eventArgs) => BlockReadProcess(eventArgs);
                _soundOut.Initialize(_notificationSource.ToWaveSource());
                // Every stop, whether from pause, Stop() or the end of the stream, resets the
                // buttons and animates BtnBorder back to a width of 74 over 0.1 s.
                _soundOut.Stopped += (sender, e) =>
                {
                    BtnPause.Visibility = Visibility.Hidden;
                    BtnPlay.Visibility = Visibility.Visible;
                    downloading.Visibility = Visibility.Hidden;
                    WaiteImage.Visibility = Visibility.Visible;
                    downloadError.Visibility = Visibility.Hidden;

                    var da = new DoubleAnimation {To = 74, Duration = TimeSpan.FromSeconds(0.1)};
                    BtnBorder.BeginAnimation(WidthProperty, da);
                };
                _soundOut.Play();
            }
        }



        /// <summary>
        /// Converts the waveform's percentage into a position using AudioExtensions.RATE, then
        /// rounds down to a whole block so the position never splits a sample frame. With a
        /// BlockAlign of 8, for example, 1005 becomes 1000.
        /// </summary>
        private void Waveform_OnPositionChanged(object sender, PositionChangedEventArgs e)
        {
            if (_notificationSource != null)
            {
                long position = (long)(e.Percentage * AudioExtensions.RATE);
                position -= position % _notificationSource.WaveFormat.BlockAlign;
                _notificationSource.Position = position;
            }
        }

        /// <summary>
        /// BlockRead is raised from the output's playback thread, so the update is posted to the
        /// dispatcher. Channels is read there and may be null while _SetWaveform rebuilds it.
        /// </summary>
        private void BlockReadProcess(BlockReadEventArgs<float> e)
        {
            Dispatcher.InvokeAsync(() =>
            {
                var channels = Channels;
                if (channels == null)
                {
                    return;
                }
                // Uses the same RATE scale as Waveform_OnPositionChanged, so seeks and reported
                // progress share one unit.
                var v = (float)_sampleSource.Position / AudioExtensions.RATE;
                foreach (var channel in channels)
                {
                    channel.PositionInPerc = v;
                }
            });
        }

        private SharedPillStatus _SharedPillStatus;
        /// <summary>
        /// 当前语音播放控件的共享状态所用
        /// </summary>
        public SharedPillStatus SharedPillStatus
        {
            get { return _SharedPillStatus; }
            set
            {
                _SharedPillStatus = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The callback reads the new value back from the property and copies it into
        /// SharedPillStatus and into the waveform. With the NotShared default, it runs only once a
        /// different value is set.
        /// </summary>
        public static readonly DependencyProperty CurrentSharedPillStatusProperty = DependencyProperty.Register(
            "CurrentSharedPillStatus", typeof(SharedPillStatus), typeof(VoicePlayView), new FrameworkPropertyMetadata(SharedPillStatus.ShareStatusNotShared, (b, c) =>
            {
                var v = b.GetValue(CurrentSharedPillStatusProperty);
                if (v != null && v is SharedPillStatus)
                {
                    (b as VoicePlayView).SharedPillStatus = (SharedPillStatus)v;
                    (b as VoicePlayView).Waveform.SharedPillStatus = (SharedPillStatus)v;
                }
            }));
        /// <summary>
        /// 当前语音播放控件的共享状态所用
        /// </summary>
        public SharedPillStatus CurrentSharedPillStatus
        {
            get { return (SharedPillStatus)GetValue(CurrentSharedPillStatusProperty); }
            set { SetValue(CurrentSharedPillStatusProperty, value); }
        }




        #endregion
    }
}
