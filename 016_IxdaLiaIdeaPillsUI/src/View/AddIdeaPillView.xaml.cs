/*
 * Records a spoken note, shows a scrolling waveform while it records, and turns the recognized
 * text and the saved WAV file into a new idea pill. A click, a press-and-hold or a shortcut runs
 * StartRecord, which checks for a capture device and shared-pill access, clears the canvas, starts
 * the recognition engine and starts a background loop that widens and scrolls the canvas. Engine
 * events append text and draw amplitude bars on the UI thread. Stopping cancels the engine, and
 * the completion handler builds the pill and adds it through the view model, under either the
 * current menu or the one saved by StopRecord. The fields _voiceEngine, _running,
 * _voiceLeftPosition and _stopNavMenu carry state between these steps.
 */
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Infrastructure;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.Model;
using IxdaLia.IdeaPills.UI.ViewModels;
using IxdaLia.UICommon;
using IxdaLia.VoiceCloudV5;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;
using CSCore.CoreAudioAPI;
using ConfigSettings = IxdaLia.Infrastructure.ConfigSettings;

namespace IxdaLia.IdeaPills.UI.View
{
	/// <summary>
	///     Interaction logic for AddIdeaPillView.xaml
	/// </summary>
	public partial class AddIdeaPillView : UserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// Menu whose container and color decide where a new pill goes; when it changes during a
		/// recording, the change callback stops recording and files the note under the previous
		/// menu.
		/// </summary>
		public static readonly DependencyProperty CurrentSelectedNavMenuProperty = DependencyProperty.Register(
			"CurrentSelectedNavMenu", typeof (IdeaPillNavMenuShowModel), typeof (AddIdeaPillView),
			new FrameworkPropertyMetadata(null, OnCurrentSelectedNavMenuChanged));

		/// <summary>
		/// Target menu set by StopRecord for the next completion; null means the completion uses
		/// CurrentSelectedNavMenu instead.
		/// </summary>
		private IdeaPillNavMenuShowModel _stopNavMenu;


		/// <summary>
		/// Created lazily by the NewIdeaPill getter, so the property never returns null.
		/// </summary>
		private IdeaPillShowModel _newIdeaPill;
		private PropertyChangedEventHandler _PropertyChanged;
		/// <summary>
		/// Loop flag for MoveVoiceCanvas, which runs on a pool thread; cleared on completion or
		/// when the canvas reaches its width limit.
		/// </summary>
		private bool _running;
		private LocalAudioIsrEngine _voiceEngine;
		/// <summary>
		/// WAV path handed to the engine; the completion handler attaches it only if the file
		/// exists.
		/// </summary>
		private string _resultAttachmentFilePath = "";
		/// <summary>
		/// X coordinate of the next amplitude bar and also the canvas width; resets to 100 and
		/// grows by one on each 15 ms tick.
		/// </summary>
		private int _voiceLeftPosition = 100;
		/// <summary>
		/// Counts sample callbacks so that only every 80th one draws a bar.
		/// </summary>
		private int _sampleCount;
		/// <summary>
		/// Hides NoRecordTip 3 seconds after it opens; replaced each time the tip is shown again.
		/// </summary>
		private DispatcherTimer _tipTimer;
		/// <summary>
		/// Ends a shortcut-started recording once no key press has arrived for 600 ms; null when no
		/// shortcut recording is pending.
		/// </summary>
		private DispatcherTimer _shortcutTimer;




		public AddIdeaPillView()
		{
			this.InitializeComponent();

			// The record popup is anchored to the stop button's grid only after the visual tree
			// has loaded.
			this.Loaded += (object sender, RoutedEventArgs e) =>
			{
				this.recordPopup.PlacementTarget = this._BtnStopGrid;
				this.recordPopup.PopupPlacementTarget = this._BtnStopGrid;
			};

			this.BtnPressedRecord.MouseLeave += new System.Windows.Input.MouseEventHandler(this.BtnPressedRecord_MouseLeave);

			// Text sent under the "UpdateTip" token is shown in the tip popup, which also restarts
			// its 3-second hide timer.
			Messenger.Default.Register<string>(this, "UpdateTip", (string val) =>
			{
				this.txtTip.Text = val;
				this.NoVoiceContent();
			});

			// Resizes are throttled to one event after a 300 ms pause; Throttle delivers on a pool
			// thread, so the work is marshalled to the dispatcher, and closing then reopening the
			// popup makes it recompute its position against the moved target.
			Observable.FromEventPattern(this, "SizeChanged")
				.Throttle(TimeSpan.FromMilliseconds(300))
				.Subscribe(sh =>
				{
					Application.Current.Dispatcher.Invoke(() =>
					{
						if (this.recordPopup.IsOpen)
						{
							this.recordPopup.IsOpen = false;
							this.recordPopup.IsOpen = true;
						}
					});
				});

			ConfigSettings.SFConfigAccessor.NotifyOnIdeaPillRecordPatternChanged += this.ConfigSFConfigAccessorNotifyOnIdeaPillRecordPatternChanged;

			// Centers the tip horizontally over its target and lifts it by the target's height; a
			// 200-wide target with a 120-wide popup gives an x offset of 40.
			this.NoRecordTip.CustomPopupPlacementCallback = (Size popupSize, Size targetSize, Point offset) =>
				new[] { new CustomPopupPlacement(new Point((targetSize.Width - popupSize.Width) / 2, -targetSize.Height), PopupPrimaryAxis.Vertical) };
		}

		/// <summary>
		/// 初始化录音控件
		/// </summary>
		public void InitRecordButton()
		{
			// Queued on the dispatcher so callers on any thread can use it.
			this.Dispatcher.BeginInvoke(new Action(this.InitBtnRecord));
		}

		private void ConfigSFConfigAccessorNotifyOnIdeaPillRecordPatternChanged(object sender, bool? e)
		{
			// Leaves the buttons alone during a recording; InitBtnRecord runs again when the
			// recording completes.
			if (this._voiceEngine != null && this._voiceEngine.Recognizing)
			{
				return;
			}

			this.Dispatcher.BeginInvoke(new Action(this.InitBtnRecord));
		}
		/// <summary>
		/// Press-to-record mode shows only BtnPressedRecord; click mode shows BtnRecord and leaves
		/// BtnStop's visibility unchanged.
		/// </summary>
		private void InitBtnRecord()
		{
			if (ConfigSettings.SFConfigAccessor.IsPressedButtonToRecord())
			{
				this.BtnRecord.Visibility = Visibility.Hidden;
				this.BtnStop.Visibility = Visibility.Hidden;
				this.BtnPressedRecord.Visibility = Visibility.Visible;
				return;
			}

			this.BtnRecord.Visibility = Visibility.Visible;
			this.BtnPressedRecord.Visibility = Visibility.Hidden;

		}

		/// <summary>
		/// 按快捷键开始录音
		/// </summary>
		public void RecordShortcutKey()
		{
			NoRecordTip.IsOpen = false;
			// Press-to-record mode uses the timer-based RecordShortcutKeyV2; click mode toggles by
			// clicking whichever of record or stop is visible.
			if (ConfigSettings.SFConfigAccessor.IsPressedButtonToRecord())
			{
				RecordShortcutKeyV2();
			}
			else if (this.BtnRecord.Visibility == Visibility.Visible)
			{
				this.BtnRecord.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
			}
			else
			{
				this.BtnStop.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
			}
		}
		public IdeaPillNavMenuShowModel CurrentSelectedNavMenu
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get
			{
				return (IdeaPillNavMenuShowModel)GetValue(CurrentSelectedNavMenuProperty);
			}
			[MethodImpl(MethodImplOptions.NoInlining)] set
			{
				SetValue(CurrentSelectedNavMenuProperty, value);
			}
		}

		/// <summary>
		/// Acts only when a previous menu existed and a recording is running; the note is then
		/// stored under the old menu, the one that was current while recording.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnCurrentSelectedNavMenuChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			IdeaPillNavMenuShowModel oldMdoel = args.OldValue as IdeaPillNavMenuShowModel;
			if (oldMdoel != null)
			{
				AddIdeaPillView view = sender as AddIdeaPillView;
				if (view == null)
				{
					return;
				}
				if (view._voiceEngine != null && view._voiceEngine.Recognizing)
				{
					view?.StopRecord(oldMdoel);
				}

			}
		}

		public IdeaPillShowModel NewIdeaPill
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get
			{
				if (this._newIdeaPill == null)
				{
					this._newIdeaPill = new IdeaPillShowModel();
				}
				return this._newIdeaPill;
			}
			[MethodImpl(MethodImplOptions.NoInlining)] set
			{
				if (this._newIdeaPill != value)
				{
					this._newIdeaPill = value;
					this.RaiseChange("NewIdeaPill");
				}
			}
		}
		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)] add { this._PropertyChanged += value; }
			[MethodImpl(MethodImplOptions.NoInlining)] remove { this._PropertyChanged -= value; }

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RaiseChange(string PropertyName)
		{
			this._PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PropertyName));
		}
		/// <summary>
		/// Swallows the press during a recording so a second press cannot start another engine.
		/// </summary>
		private void BtnPressedRecord_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			if (this._voiceEngine != null && this._voiceEngine.Recognizing)
			{
				e.Handled = true;
				return;
			}
			this.StartRecord(e);
		}
		/// <summary>
		/// Release and MouseLeave both stop, so dragging off the button ends a press-to-record
		/// session.
		/// </summary>
		private void BtnPressedRecord_PreviewMouseUp(object sender, MouseButtonEventArgs e)
		{
			this.PressPanelToStopRecord();
		}

		private void BtnPressedRecord_MouseLeave(object sender, MouseEventArgs e)
		{
			this.PressPanelToStopRecord();
		}


		private void BtnRecord_Click(object sender, RoutedEventArgs e)
		{
			if (this._voiceEngine != null && this._voiceEngine.Recognizing)
			{
				e.Handled = true;
				return;
			}
			this.StartRecord(e);
		}
		private void BtnStop_Click(object sender, RoutedEventArgs e)
		{
			// Only click mode swaps the buttons back; in press mode they stay as InitBtnRecord
			// left them.
			if (!ConfigSettings.SFConfigAccessor.IsPressedButtonToRecord())
			{
				this.BtnRecord.Visibility = Visibility.Visible;
				this.BtnStop.Visibility = Visibility.Hidden;
			}
			this.PressPanelToStopRecord();
		}

		/// <summary>
		/// Steps run in order: device check, shared-access checks, button swap, canvas reset,
		/// engine start, baseline, then the scroll loop; any failed check marks the event handled
		/// and returns before the engine starts.
		/// </summary>
		private void StartRecord(RoutedEventArgs e)
		{

			//检测是否有可录音设备
			if (!this.IsSupportedDevice())
			{
				e.Handled = true;
				string title = Application.Current.Resources["StrTip"] as string;
				string content = Application.Current.Resources["StrRecordMicrophone"] as string;
				SFMessageBox.ShowModeless(Window.GetWindow(System.Windows.Application.Current.MainWindow), content, title);
				return;
			}
			try
			{
				// Recording into a shared container, or into the all-colors menu when the
				// configured default color is shared, needs an existing shared relationship in the
				// view model.
				if (this.CurrentSelectedNavMenu.ContainerType == PillContainer.PillContainerShared)
				{
					var viewModel = this.DataContext as SFIdeaPillsViewModel;
					if (!viewModel.VerifyIsExistSharedShip())
					{
						e.Handled = true;
						return;
					}
				}
				if (this.CurrentSelectedNavMenu.ColorType == DataContract.IdeaPills.PillColor.PillColorAll)
				{
					if (ConfigSettings.SFConfigAccessor.GetIdeapillDefaultColor() == (int)DataContract.IdeaPills.PillColor.PillColorShared)
					{
						var viewModel = this.DataContext as SFIdeaPillsViewModel;
						if (!viewModel.VerifyIsExistSharedShip())
						{
							e.Handled = true;
							return;
						}
					}
				}

				if (!ConfigSettings.SFConfigAccessor.IsPressedButtonToRecord())
				{
					this.BtnRecord.Visibility = Visibility.Hidden;
					this.BtnStop.Visibility = Visibility.Visible;
				}

				// The reset must come before InitVoiceRecognize so that early results and bars are
				// not wiped.
				this.ClearCanvasAndText();//clear canvas and importContent				

				this.InitVoiceRecognize();
				this.DrawLine();
				this.DrawVoiceStream();
			}
			catch (Exception ex)
			{
				// Any exception, including a null menu or DataContext, is logged and reported with
				// a modeless message box.
				Log.Message($"start record failed. {ex.Message}");
				e.Handled = true;
				string title = Application.Current.Resources["StrTip"] as string;
				string content = Application.Current.Resources["StrStartRecordFailed"] as string;
				SFMessageBox.ShowModeless(Window.GetWindow(System.Windows.Application.Current.MainWindow), content, title);
			}
		}

		#region voice recognize;

		/// <summary>
		/// Disables new-pill creation in the view model until a stop re-enables it, and restores
		/// the large corner radii of the empty state.
		/// </summary>
		private void ClearCanvasAndText()
		{
			var viewModel= this.DataContext as SFIdeaPillsViewModel;

			viewModel.IsAllowNewPill = false;
			this._outerBorder.CornerRadius = new CornerRadius(20.0d);
			this._middleBorder.CornerRadius = new CornerRadius(19.0d);
			this._innerBorder.CornerRadius = new CornerRadius(17.0d);
			this.canvas1.Children.Clear();
			this._voiceLeftPosition = 100;
			this.canvas1.Width = 100.0d;
			this.importContent.Text = string.Empty;
			this.importContent.InitializeData();
			IdeaPillUtils.StopPlayingVoice();
		}

		private void DrawLine()
		{
			// Baseline at y = 16, the center for every amplitude bar; 4100 wide, past the 4035
			// position where the scroll loop stops.
			Path line = new Path
			{
				Data = new LineGeometry(new Point(0, 16), new Point(4100, 16)),//Geometry
				Fill = Brushes.Transparent,//Brush
				Stroke = Brushes.White,
				StrokeThickness = 1
			};
			this.canvas1.Children.Add(line);
		}

		

		private void DrawVoiceStream()
		{
			// Must be true before the task starts, or the loop would exit at once.
			this._running = true;

			Task.Factory.StartNew(this.MoveVoiceCanvas);
		}

		private bool IsSupportedDevice()
		{
			try
			{
				// Only probes the default communications capture endpoint; any exception counts as
				// no usable microphone, and the device object is not used further.
				MMDevice captureDevice = MMDeviceEnumerator.DefaultAudioEndpoint(DataFlow.Capture, Role.Communications);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool IsRecording
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get
			{
				if (this._voiceEngine != null && this._voiceEngine.Recognizing)
				{
					return true;
				}
				return false;
			}
		}

		private void InitVoiceRecognize()
		{
			string mode = "Local";
			string appId = "569bff37";
			// The host comes from the IXDALIA_VOICE_HOST environment variable when set; if it
			// answers a ping the engine runs in "ShortOnline" mode, otherwise in "Local" mode.
			if (HttpHelper.PingIP(Environment.GetEnvironmentVariable("IXDALIA_VOICE_HOST") ?? "10.0.150.196"))
			{
				mode = "ShortOnline";//外网+VPN联通
			}
			else
			{
				//离线中断处理
				mode = "Local";
			}
			this._voiceEngine = new LocalAudioIsrEngine(appId, mode);
			// Handlers are attached before RecognizeAsync so that no early result or sample is
			// missed.
			this._voiceEngine.ResultArrived += new EventHandler<ResultArrivedEventArgs>(this.ShortEngine_ResultArrived);
			this._voiceEngine.RecognizeCompleted += new EventHandler<RecognizeCompletedEventArgs>(this.VoiceEngine_RecognizeCompleted);
			this._voiceEngine.OnSampleDataArrived += new EventHandler<SampleDataArgs>(this._voiceEngine_OnSampleDataArrived);//录音动态监测 监测语音图像
			string path = IdeaPillDataService.Get().CreateAttachmentPath();
			// The file name carries a timestamp down to the second.
			string fileName = "voice" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".wav";
			this._resultAttachmentFilePath = System.IO.Path.Combine(path, fileName);
			this._voiceEngine.RecognizeAsync(this._resultAttachmentFilePath);
		}

		private void ShortEngine_ResultArrived(object sender, ResultArrivedEventArgs e)
		{
			// Runs on the UI thread; when the text is still blank or the new piece is non-blank,
			// the borders shrink from 20/19/17 to 13/12/11 radii.
			Action action = delegate ()
			{
				if (String.IsNullOrWhiteSpace(this.importContent.Text) || !string.IsNullOrWhiteSpace(e.Text))
				{
					this._outerBorder.CornerRadius = new CornerRadius(13);
					this._middleBorder.CornerRadius = new CornerRadius(12);
					this._innerBorder.CornerRadius = new CornerRadius(11);
				}
				this.importContent.Text += e.Text;
			};
			this.Dispatcher.Invoke(action);
		}
		private void _voiceEngine_OnSampleDataArrived(object sender, SampleDataArgs e)
		{
			++this._sampleCount;
			if (this._sampleCount < 80)
			{
				return;
			}
			this._sampleCount = 0;

			// Amplitudes under 0.01 draw nothing.
			if (Math.Abs(e.Left) < 0.01)
			{
				return;
			}
			// Maps amplitude to a half-height in pixels: 0.015 gives 0.005×200 = 1, 0.05 gives 2 +
			// 0.03×60 = 3.8, 0.2 gives 7 + 0.1×5 = 7.5, and 0.6 gives 9 + 0.1×10 = 10.
			double tempRange = 0;
			double absValue = Math.Abs(e.Left);

			if (absValue < 0.01)
			{
				tempRange = absValue * 100;
			}

			if (absValue >= 0.01 && absValue < 0.02)
			{
				tempRange = (absValue - 0.01) * 200.0d;//2
			}

			if (absValue >= 0.02 && absValue < 0.1)
			{
				tempRange = 2 + ((absValue - 0.02) * 60);//2-7
			}

			if (absValue >= 0.1 && absValue < 0.3)
			{
				tempRange = 7 + (absValue - 0.1) * 5.0d;//7-8
			}

			if (absValue >= 0.3 && absValue < 0.5)
			{
				tempRange = 8 + (absValue - 0.2) * 5.0d;//8-9
			}

			if (absValue >= 0.5 && absValue < 0.7)
			{
				tempRange = 9 + (absValue - 0.5) * 10;//9-10
			}
			if (absValue > 10)
			{
				tempRange = 10;
			}

			this.CreateVoiceStreamLine(tempRange);
		}
		private void CreateVoiceStreamLine(double range)
		{
			Dispatcher.BeginInvoke((Action)(() =>
			{
				// Vertical bar centered on the baseline; a range of 3.8 spans y = 19.8 to 12.2 at
				// the current left position.
				Point start = new Point(this._voiceLeftPosition, 16 + range);
				Point end = new Point(this._voiceLeftPosition, 16 - range);
				LineGeometry geometry = new LineGeometry(start, end);
				Path bar = new Path()
				{
					Fill = Brushes.White,
					Stroke = Brushes.White,
					StrokeThickness = 2,
					Data = geometry
				};
				this.canvas1.Children.Add(bar);
			}));
		}

		/// <summary>
		/// 外部停止，以父级导航栏类型为分类放置Idea
		/// </summary>
		/// <param name="nva"></param>
		public void StopRecord(IdeaPillNavMenuShowModel nva)
		{
			// Does nothing unless the engine is recognizing; the stop click then cancels the
			// engine through PressPanelToStopRecord.
			if (this._voiceEngine != null && this._voiceEngine.Recognizing)
			{
				// This must be set before the stop click, so that the completion handler puts the
				// note under this menu. It is cleared when the recording completes.
				this._stopNavMenu = nva;
				this.BtnStop.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
			}
		}

		private void PressPanelToStopRecord()
		{
			// New pills are allowed again only when the view model holds no pending NewIdeaPill.
			if (this.DataContext is SFIdeaPillsViewModel && ((SFIdeaPillsViewModel)this.DataContext).NewIdeaPill == null)
			{
				((SFIdeaPillsViewModel)this.DataContext).IsAllowNewPill = true;
			}
			// Only cancels the engine here; the pill is built later in
			// VoiceEngine_RecognizeCompleted.
			if (this._voiceEngine != null && this._voiceEngine.Recognizing)
			{
				this._voiceEngine.CancelAsync();
			}
		}
		private void VoiceEngine_RecognizeCompleted(object sender, RecognizeCompletedEventArgs e)
		{
			// Each completion starts a fresh model; the audio path is stored with a "|false"
			// suffix when the WAV file exists.
			this.NewIdeaPill = new IdeaPillShowModel();
			if (System.IO.File.Exists(this._resultAttachmentFilePath))
			{
				this.NewIdeaPill.URI = this._resultAttachmentFilePath + "|false";
			}
			// Ends the MoveVoiceCanvas loop.
			this._running = false;

			// Blank text creates no pill; it clears the saved menu and shows the "no voice" tip
			// instead.
			if (!String.IsNullOrWhiteSpace(this.importContent.Text))
			{
				try
				{
					if (this._stopNavMenu == null)
					{
						this.CreateRecognizedIdeaPill();
					}
					else
					{
						bool result = this.Add2Nav(this._stopNavMenu);
						// If the target menu is still the selected one, the text editor is
						// notified; otherwise the tip popup shows the message.
						if (this._stopNavMenu.Name == this.CurrentSelectedNavMenu.Name)
						{
							Messenger.Default.Send(Application.Current.Resources["StrVoiceToIdeaPill"] as string, "NotifyTextEditor");
						}
						else
						{
							this.txtTip.Text = Application.Current.Resources["StrVoiceToIdeaPill"] as string;
							this.NoVoiceContent();
						}
					}

				}
				catch (Exception ex)
				{
					Log.Message("VoiceEngine_RecognizeCompleted Voice IdeaPill exception {0}", ex.Message);
				}
				finally
				{
					this._stopNavMenu = null;
				}
			}
			else
			{
				this._stopNavMenu = null;
				this.txtTip.Text = Application.Current.Resources["StrNoVoiceRecord"] as string;
				this.NoVoiceContent();
			}
			// Raising stop and re-running InitBtnRecord restore the button layout for the current
			// record mode.
			this.BtnStop.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
			this.InitBtnRecord();
		}
		private bool CreateRecognizedIdeaPill()
		{
			var navMenu = this.CurrentSelectedNavMenu;
			bool result = this.Add2Nav(navMenu);

			return result;

		}
		/// <summary>
		/// The pill takes the menu's container and color; the all-colors menu uses the default
		/// color, and a planned menu sets PlanTime to now, the default color and a "周" or "Week"
		/// group by UI culture. A shared color without a shared relationship resets NewIdeaPill and
		/// returns false before anything is added.
		/// </summary>
		private bool Add2Nav(IdeaPillNavMenuShowModel navMenu)
		{
			this.NewIdeaPill.Container = navMenu.ContainerType;
			this.NewIdeaPill.Color = navMenu.ColorType;
			if (navMenu.ColorType == DataContract.IdeaPills.PillColor.PillColorAll)
			{
				this.NewIdeaPill.Color = (this.DataContext as SFIdeaPillsViewModel).DefaultPillColor;
			}
			if (navMenu.IsPlanned)
			{
				this.NewIdeaPill.PlanTime = DateTime.Now;
				this.NewIdeaPill.Color = (this.DataContext as SFIdeaPillsViewModel).DefaultPillColor;
				this.NewIdeaPill.Group = CultureInfo.CurrentCulture.Name == "zh-CN" ? "周" : "Week";
			}
			if (this.NewIdeaPill.Color == DataContract.IdeaPills.PillColor.PillColorShared)
			{
                SFIdeaPillsViewModel viewModel = this.DataContext as SFIdeaPillsViewModel;
				if (!viewModel.VerifyIsExistSharedShip())
				{
					this.NewIdeaPill = new IdeaPillShowModel();
					return false;
				}
				viewModel.SetSharedPillStatus(this.NewIdeaPill);
			}
			this.NewIdeaPill.Text = this.importContent.Text;
			this.NewIdeaPill.IsExpanded = true;
			this.NewIdeaPill.IsFocused = true;
			this.NewIdeaPill.IsSelected = true;
			(this.DataContext as SFIdeaPillsViewModel).UpdateNewIdeaPillPositionInfo(this.NewIdeaPill);
			return (this.DataContext as SFIdeaPillsViewModel).AddNewIdeaPill(this.NewIdeaPill.Clone());
		}

		/// <summary>
		/// Closes any open tip and stops its timer before reopening, so repeated calls restart the
		/// 3-second display.
		/// </summary>
		private void NoVoiceContent()
		{
			if (this._tipTimer != null)
			{
				this._tipTimer.Stop();
				this._tipTimer = null;
				this.NoRecordTip.IsOpen = false;
			}
			this.NoRecordTip.IsOpen = true;
			this._tipTimer = new System.Windows.Threading.DispatcherTimer();
			// 设定调用间隔
			this._tipTimer.Interval = TimeSpan.FromSeconds(3);
			// 指定调用方法
			this._tipTimer.Tick += this.TimerEventProcessor;
			// 启动计时器
			this._tipTimer.Start();
		}

		#endregion voice recognize;


		/// <summary>
		/// The first shortcut press clicks record and starts a 600 ms timer; each later press, such
		/// as key repeat, restarts it. A key held with 30 ms repeats keeps recording, and release
		/// stops it 600 ms after the last press.
		/// </summary>
		private void RecordShortcutKeyV2()
		{
			if (!this.BtnRecord.IsEnabled) return;
			if (this._shortcutTimer == null)
			{
				this.BtnRecord.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
				this._shortcutTimer = new System.Windows.Threading.DispatcherTimer();
				this._shortcutTimer.Interval = TimeSpan.FromMilliseconds(600);
				this._shortcutTimer.Tick += this.OnStopRecord;
				this._shortcutTimer.Start();
			}
			else
			{
				this._shortcutTimer.Stop();
				this._shortcutTimer.Start();
			}
		}

		/// <summary>
		/// Clearing the timer lets the next shortcut press start a new recording; press-mode
		/// buttons are then restored.
		/// </summary>
		private void OnStopRecord(object sender, EventArgs e)
		{
			if (this._shortcutTimer == null)
			{
				return;
			}
			this._shortcutTimer.Stop();
			this._shortcutTimer.Tick -= this.TimerEventProcessor;
			this._shortcutTimer = null;
			this.BtnStop.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
			this.BtnRecord.Visibility = Visibility.Hidden;
			this.BtnPressedRecord.Visibility = Visibility.Visible;
		}


		/// <summary>
		/// One-shot handler: stops and unhooks its own timer, then hides the tip.
		/// </summary>
		private void TimerEventProcessor(object sender, EventArgs e)
		{
			var timer = sender as DispatcherTimer;
			timer.Stop();
			timer.Tick -= this.TimerEventProcessor;
			this.NoRecordTip.IsOpen = false;
		}

		/// <summary>
		/// Runs on a pool thread, sleeping 15 ms per step; UI updates are queued to the dispatcher.
		/// From 100 to past 4035 takes 3936 steps, at least about 59 seconds, and then recording
		/// stops by itself.
		/// </summary>
		private void MoveVoiceCanvas()
		{
			while (this._running)
			{
				Thread.Sleep(15);//等于录音界面动画播放的时间的倍数，这里就是0.015秒
				this._voiceLeftPosition++;
				this.Dispatcher.BeginInvoke(new Action(() =>
				{

					this.canvas1.Width = this._voiceLeftPosition;
					this.sv.ScrollToHorizontalOffset(this._voiceLeftPosition);
					//计算并设定canvaswidth
					if (this._voiceLeftPosition > 4035)
					{
						this.BtnStop.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
						this._running = false;
					}

				}));
				//动画过程，控制报告宽度到最大边界
				//控制滚动条

			}

		}


	}

}
