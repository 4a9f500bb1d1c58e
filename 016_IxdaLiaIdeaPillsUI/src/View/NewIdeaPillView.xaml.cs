/*
 * Code-behind for a control that composes one new note: its colour, text, plan and remind dates,
 * attachments, and an optional voice recording whose recognised text is appended to the text box.
 * Clicking the preview opens the edit view. Enter or the save button hands a clone of the note to
 * the view model and then resets the form. Starting a recording creates a speech engine and two
 * thread-pool tasks. Sample events draw waveform bars at an x position that a background loop
 * advances. The completion handler stores the recorded file and ends the loop.
 * `_saveAfterRecognize` lets a save requested mid-recording wait for that completion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading.Tasks;
using System.IO;
using CSCore.CoreAudioAPI;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.Model;
using IxdaLia.IdeaPills.UI.ViewModels;
using IxdaLia.IdeaPills.UI.View.DateSelector;
using IxdaLia.Infrastructure;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Utils;
using IxdaLia.VoiceCloudV5;


namespace IxdaLia.IdeaPills.UI.View
{
    public partial class NewIdeaPillView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered in the static constructor with a null default; every change recolours the
        /// radio buttons through `ChangeContentColor`.
        /// </summary>
        public static readonly DependencyProperty CurrentSelectedNavMenuProperty;
        /// <summary>
        /// Created lazily by the `NewIdeaPill` getter, so reading the property never yields null.
        /// </summary>
        private IdeaPillShowModel _newIdeaPill;

        /// <summary>
        /// A new engine is created on each recording start; the null checks in the stop and save
        /// paths cover the time before the first recording.
        /// </summary>
        private LocalAudioIsrEngine _voiceEngine;
        /// <summary>
        /// Set once the engine has started and read by the `SlopeToRightSlowly` loop on a worker
        /// thread; `VoiceEngine_RecognizeCompleted` clears it to end that loop.
        /// </summary>
        private bool _RecognizeSatrted = false;
        /// <summary>
        /// Set when a save is requested while recording; the completion handler saves the note and
        /// clears it.
        /// </summary>
        private bool _saveAfterRecognize = false;
        /// <summary>
        /// Base path without an extension; the completion handler looks for this path with ".wav"
        /// appended.
        /// </summary>
        private string _RecognizeFilePath = string.Empty;
        /// <summary>
        /// Counts sample events so that only one event in 70 can draw a bar.
        /// </summary>
        private int _sampleCount = 0;
        /// <summary>
        /// X coordinate on `canvas1`, advanced by the background loop, read when a bar is drawn,
        /// and reset to 0 on completion.
        /// </summary>
        private int _voiceLeftPosition = 0;

        #region
        /// <summary>
        /// Checking blue first means a note starts blue before any nav menu is set. The three
        /// subscriptions route date and attachment changes from the child controls into this view.
        /// </summary>
        public NewIdeaPillView()
        {
            this.InitializeComponent();
            this.blueButton.IsChecked = true;
            this.dateSelectorPopupButton.SelectedDateTimeInfoEvent += new Action<ItemDateInfo>(this.OnSelectedDateTimeInfoEvent);
            this.accessoryView.RemovedAccessoryInfoEvent += new Action<List<AccessoryInfo>>(this.OnRemovedAccessoryInfoEvent);
            this.accessoryView.AddNewAccessoryInfoEvent += new Action<List<AccessoryInfo>>(this.OnAddNewAccessoryInfoEvent);
        }

        static NewIdeaPillView()
        {
            FrameworkPropertyMetadata frameworkPropertyMetadata = new FrameworkPropertyMetadata(null);
            frameworkPropertyMetadata.PropertyChangedCallback = new PropertyChangedCallback(NewIdeaPillView.OnCurrentSelectedNavMenuChanged);
            NewIdeaPillView.CurrentSelectedNavMenuProperty = DependencyProperty.Register("CurrentSelectedNavMenu", typeof(IdeaPillNavMenuShowModel), typeof(NewIdeaPillView), frameworkPropertyMetadata);
        }

        public IdeaPillNavMenuShowModel CurrentSelectedNavMenu
        {
            get { return (IdeaPillNavMenuShowModel)GetValue(CurrentSelectedNavMenuProperty); }
            set { SetValue(CurrentSelectedNavMenuProperty, value); }
        }

        /// <summary>
        /// Reads the current value from the object instead of `e.NewValue`; a null value or any
        /// other type is ignored, so clearing the property leaves the buttons as they are.
        /// </summary>
        private static void OnCurrentSelectedNavMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            object value = d.GetValue(NewIdeaPillView.CurrentSelectedNavMenuProperty);
            if (value != null && value is IdeaPillNavMenuShowModel)
            {
                IdeaPillNavMenuShowModel tag = (IdeaPillNavMenuShowModel)value;
                (d as NewIdeaPillView).ChangeContentColor(tag);
            }
        }

        /// <summary>
        /// A container that is not the colour kind always selects blue. A colour container selects
        /// its matching button, and any colour without a case (for example `PillColorAll`) also
        /// falls to blue.
        /// </summary>
        private void ChangeContentColor(IdeaPillNavMenuShowModel tag)
        {
            if (tag.ContainerType != PillContainer.PillContainerColor)
            {
                this.blueButton.IsChecked = true;
            }
            else
            {
                switch (tag.ColorType)
                {
                    case PillColor.PillColorRed:
                        this.redButton.IsChecked = true;
                        break;
                    case PillColor.PillColorYellow:
                        this.yellowButton.IsChecked = true;
                        break;
                    case PillColor.PillColorPurple:
                        this.purpleButton.IsChecked = true;
                        break;
                    case PillColor.PillColorGreen:
                        this.greenButton.IsChecked = true;
                        break;
                    default:
                        this.blueButton.IsChecked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The setter raises a change only when the reference changes, so bindings refresh when the
        /// model is replaced, not when fields inside it are edited.
        /// </summary>
        public IdeaPillShowModel NewIdeaPill
        {
            get
            {
                if (this._newIdeaPill == null)
                {
                    this._newIdeaPill = new IdeaPillShowModel();
                }
                return this._newIdeaPill;
            }
            set
            {
                if (this._newIdeaPill != value)
                {
                    this._newIdeaPill = value;
                    RaiseChange("NewIdeaPill");
                }
            }
        }

        /// <summary>
        /// A null selection is ignored; otherwise plan and remind times are both copied, including
        /// whatever null values the selector holds.
        /// </summary>
        private void OnSelectedDateTimeInfoEvent(ItemDateInfo selectedDateTimeInfo)
        {
            if (selectedDateTimeInfo != null)
            {
                this.NewIdeaPill.PlanTime = selectedDateTimeInfo.PlanDateTime;
                this.NewIdeaPill.RemindTime = selectedDateTimeInfo.RemindDateTime;
            }
        }

        /// <summary>
        /// The `IsInitialized` guard skips checks raised while the control is still being built.
        /// The button's `Tag` text is mapped to a colour, and focus goes back to the text box so
        /// typing can continue.
        /// </summary>
        private void OnColorRadioButtonChecked(object sender, RoutedEventArgs e)
        {
            if (!this.IsInitialized)
            {
                return;
            }
            string tag = ((FrameworkElement)sender).Tag.ToString();
            this.NewIdeaPill.Color = IdeaPillUtils.GetCurrentPillColor(tag);
            this.importContent.Focus();
        }

        private void OnContentKeyDown(object sender, KeyEventArgs e)
        {
            // Keys the IME is still composing are skipped, so confirming a candidate with Enter
            // does not save the note.
            if (e.ImeProcessedKey != Key.None)
            {
                return;
            }
            if (Keyboard.IsKeyDown(Key.Return))
            {
                // Exactly one of Alt, Ctrl or Shift with Enter inserts "\r" at the caret instead
                // of saving; a combination such as Ctrl+Shift falls through to the save path.
                if (Keyboard.Modifiers == ModifierKeys.Alt || Keyboard.Modifiers == ModifierKeys.Control || Keyboard.Modifiers == ModifierKeys.Shift)
                {
                    // At the length limit the method returns without marking the event handled, so
                    // nothing is inserted and no save happens.
                    if (this.importContent.CurrentLength() >= this.importContent.MaxLength)
                    {
                        return;
                    }
                    int caretIndex = this.importContent.CaretIndex;
                    this.importContent.Text = this.importContent.Text.Insert(caretIndex, "\r");
                    this.importContent.CaretIndex = caretIndex + 1;
                    e.Handled = true;
                    return;
                }
            }
            // Plain Enter saves. An empty or whitespace-only note still marks the key handled, so
            // no newline reaches the text box.
            if (Keyboard.IsKeyDown(Key.Return))
            {
                if (string.IsNullOrWhiteSpace(this.NewIdeaPill.Text))
                {
                    e.Handled = true;
                    return;
                }
                // Called with null arguments, which the save handler never reads.
                this.BtnSaveNewPillInfo_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Whitespace-only text is rejected before any view change. The form is reset only when the
        /// view model accepts the note, so a failed add keeps the user's input.
        /// </summary>
        private void BtnSaveNewPillInfo_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.NewIdeaPill.Text))
            {
                return;
            }
            this.pillPreEditView.Visibility = Visibility.Visible;
            this.pillEditView.Visibility = Visibility.Collapsed;
            this.autioButton.Visibility = Visibility.Visible;
            // Any recording still running is cancelled, and the note is then saved once the
            // recording completes.
            bool recording = this._voiceEngine != null && this._voiceEngine.Recognizing;
            this.BtnRecordStop_Click(null, null);
            if (recording)
            {
                this._saveAfterRecognize = true;
                return;
            }
            // The play button is hidden and playback stopped because the recording now belongs to
            // the saved note.
            this.BtnPlay.Visibility = Visibility.Collapsed;
            IdeaPillUtils.StopPlayingVoice();
            if (this.AddNewIdeaPill())
            {
                this.ResetNewPillData();
            }
        }

        /// <summary>
        /// The accessory list is assigned to the live model first. The view model then receives
        /// `NewIdeaPill.Clone()` rather than the live object, which `ResetNewPillData` replaces
        /// next.
        /// </summary>
        private bool AddNewIdeaPill()
        {
            this.NewIdeaPill.Attachments = this.accessoryView.AccessoryInfos;
            return (this.DataContext as SFIdeaPillsViewModel).AddNewIdeaPill(this.NewIdeaPill.Clone());
        }

        /// <summary>
        /// `CurrentSelectedNavMenu` is dereferenced here, so it must be set before a save or
        /// collapse. The steps replace the model, resync the radio buttons, clear the date selector
        /// and restore the attachment defaults.
        /// </summary>
        private void ResetNewPillData()
        {
            PillColor color = PillColor.PillColorBlue;
            // The new blank note takes the colour of the selected nav menu, falling back to blue
            // when the menu has no colour.
            if (this.CurrentSelectedNavMenu.ColorType != PillColor.PillColorAll)
            {
                color = this.CurrentSelectedNavMenu.ColorType;
            }
            this.NewIdeaPill = new IdeaPillShowModel(color);
            this.ChangeContentColor(this.CurrentSelectedNavMenu);
            this.dateSelectorPopupButton.ClearDateTimeControl();
            this.accessoryView.SetDefaultData();
        }

        /// <summary>
        /// Each `AccessoryInfo` reported by the accessory view is removed one by one from that
        /// view's own list.
        /// </summary>
        private void OnRemovedAccessoryInfoEvent(List<AccessoryInfo> accessoryInfos)
        {
            accessoryInfos.ForEach(delegate (AccessoryInfo accessory)
            {
                this.accessoryView.AccessoryInfos.Remove(accessory);
            });
        }

        /// <summary>
        /// Appends each reported `AccessoryInfo` in order; duplicates are not checked.
        /// </summary>
        private void OnAddNewAccessoryInfoEvent(List<AccessoryInfo> accessoryInfos)
        {
            foreach (AccessoryInfo accessoryInfo in accessoryInfos)
            {
                this.accessoryView.AccessoryInfos.Add(accessoryInfo);
            }
        }

        /// <summary>
        /// Collapses only an untouched form: any text, any attachment or a set plan time returns
        /// early and keeps the edit view open.
        /// </summary>
        public void CollapsedNewItem()
        {
            if (!string.IsNullOrWhiteSpace(this.importContent.Text))
            {
                return;
            }
            if (this.accessoryView.AccessoryInfos.Count > 0)
            {
                return;
            }
            if (this.NewIdeaPill.PlanTime != null)
            {
                return;
            }
            this.pillPreEditView.Visibility = Visibility.Visible;
            this.pillEditView.Visibility = Visibility.Collapsed;
            this.ResetNewPillData();
        }

        /// <summary>
        /// Switches from preview to edit view and focuses the text box so typing can start at once.
        /// </summary>
        private void OnAddPillPreviewMouseLeftButtonUp(object sender, RoutedEventArgs e)
        {
            this.pillPreEditView.Visibility = Visibility.Collapsed;
            this.pillEditView.Visibility = Visibility.Visible;
            this.importContent.Focus();
        }
        #endregion

        /// <summary>
        /// If the capture device is unavailable, the event is marked handled, a modeless message is
        /// shown over the main window, and nothing else happens.
        /// </summary>
        private void OnRecordBtnPreviewMouseLeftButtonUp(object sender, RoutedEventArgs e)
        {
            if (!IsCaptureDeviceReady())
            {
                e.Handled = true;
                string caption = "录音设备被占用";
                string messageBoxText = "麦克风录音设备被占用或者不可用,无法进行录音！";
                SFMessageBox.ShowModeless(Application.Current.MainWindow, messageBoxText, caption);
                return;
            }

            IdeaPillUtils.StopPlayingVoice();
            this.BtnPlay.Visibility = Visibility.Collapsed;
            // The animation task sleeps for 600 ms on a pool thread, so the UI switch to the
            // recording view happens after the engine has been started below.
            Task.Factory.StartNew(new Action(this.StartRecord_ShowAnimation));
            // A grey midline at y 12, 10000 px long, so it stays visible however far the canvas
            // grows.
            this.canvas1.Children.Add(new System.Windows.Shapes.Path
            {
                Data = new LineGeometry(new Point(0.0, 12.0), new Point(10000.0, 12.0)),
                Fill = Brushes.Transparent,
                Stroke = Brushes.DarkGray,
                StrokeThickness = 0.5
            });
            #region
            try
            {
                this.InitVoiceRecognize();
            }
            catch (Exception ex)
            {
                // If engine start fails, the error is logged and `_RecognizeSatrted` stays false,
                // so the scroll loop is never started.
                Log.Message(string.Format("发送录音请求失败：{0}", ex.Message));
                return;
            }
            // Must be set before the loop task starts, otherwise `SlopeToRightSlowly` would see
            // false and exit at once.
            this._RecognizeSatrted = true;
            Task.Factory.StartNew(new Action(this.SlopeToRightSlowly));
            #endregion
        }
        /// <summary>
        /// Only checks that a default communications capture endpoint can be obtained; any
        /// exception counts as not ready, and the returned device is not used.
        /// </summary>
        private bool IsCaptureDeviceReady()
        {
            try
            {
                CSCore.CoreAudioAPI.MMDevice mmdevice = MMDeviceEnumerator.DefaultAudioEndpoint(DataFlow.Capture, Role.Communications);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The host to ping comes from the IXDALIA_VOICE_HOST environment variable, with a built-in
        /// fallback. A failed ping selects the "medium" mode string, and a reply selects
        /// "at4;good". Handlers are attached before `RecognizeAsync` so that no early event is
        /// missed.
        /// </summary>
        private void InitVoiceRecognize()
        {
            string mode = string.Empty;
            if (!HttpHelper.PingIP(Environment.GetEnvironmentVariable("IXDALIA_VOICE_HOST") ?? "203.0.113.1"))
            {
                mode = "medium";
            }
            else
            {
                mode = "at4;good";
            }
            this._voiceEngine = new LocalAudioIsrEngine("YOUR_APP_ID", mode);
            this._voiceEngine.ResultArrived += new EventHandler<ResultArrivedEventArgs>(this.VoiceEngine_ResultArrived);
            this._voiceEngine.RecognizeCompleted += new EventHandler<RecognizeCompletedEventArgs>(this.VoiceEngine_RecognizeCompleted);
            this._voiceEngine.OnSampleDataArrived += new EventHandler<SampleDataArgs>(this.VoiceEngine_OnSampleDataArrived);
            // The file name is fixed, so each recording writes to the same base path inside the
            // attachment directory.
            string path = IdeaPillDataService.Get().CreateAttachmentPath();
            this._RecognizeFilePath = System.IO.Path.Combine(path, "new_idea_pill_voice");
            this._voiceEngine.RecognizeAsync(this._RecognizeFilePath);
        }

        /// <summary>
        /// Raised off the UI thread. With the 70-event decimation, the counter is reset even when
        /// the sample is near silent (|Left| &lt; 0.01) and then dropped. Drawing is marshalled to
        /// the UI through `BeginInvoke`.
        /// </summary>
        private void VoiceEngine_OnSampleDataArrived(object sender, SampleDataArgs e)
        {
            this._sampleCount++;
            #region
            if (this._sampleCount < 70)
            {
                return;
            }
            this._sampleCount = 0;
            if (Math.Abs(e.Left) < 0.01)
            {
                return;
            }
            base.Dispatcher.BeginInvoke(new Action(delegate ()
            {
                double halfHeight = 0.0;
                if (Math.Abs(e.Left) < 10f)
                {
                    // These branches overwrite one another in order, and the final if/else always
                    // decides halfHeight. It is |Left|*80 when |Left| < 0.1, otherwise 10. For example,
                    // Left = 0.05 gives a half-height of 4, a line from y 16 to 8 around the
                    // midline at 12. Any louder sample is drawn at the full 10.
                    halfHeight = e.Left / 5f + 7.2;
                }
                if (Math.Abs(e.Left) < 1f)
                {
                    halfHeight = Math.Abs(e.Left * 4f) + 3.6;
                }
                if (Math.Abs(e.Left) < 0.1)
                {
                    halfHeight = Math.Abs(e.Left) * 80f;
                }
                else
                {
                    halfHeight = 10.0;
                }
                // The bar is placed at the current _voiceLeftPosition, the x position that
                // SlopeToRightSlowly advances. Bars therefore move rightwards with time, not with
                // the sample count.
                Line element = new Line
                {
                    Stroke = Brushes.LightSteelBlue,
                    X1 = this._voiceLeftPosition,
                    X2 = this._voiceLeftPosition,
                    Y1 = 12.0 + halfHeight,
                    Y2 = 12.0 - halfHeight,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Center
                };
                this.canvas1.Children.Add(element);
            }));
            #endregion
        }

        /// <summary>
        /// Cancels only a running engine. The engine's completion event then performs the cleanup;
        /// the save path also calls this method.
        /// </summary>
        private void BtnRecordStop_Click(object sender, MouseButtonEventArgs e)
        {
            if (this._voiceEngine != null && this._voiceEngine.Recognizing)
            {
                this._voiceEngine.CancelAsync();
            }
        }

        /// <summary>
        /// If the ".wav" file exists, its path becomes the note's URI and the play button's source;
        /// otherwise the URI keeps its previous value.
        /// </summary>
        private void VoiceEngine_RecognizeCompleted(object sender, RecognizeCompletedEventArgs e)
        {
            if (File.Exists(this._RecognizeFilePath + ".wav"))
            {
                this.NewIdeaPill.URI = this._RecognizeFilePath + ".wav";
                this.BtnPlay.VoicePath = this.NewIdeaPill.URI;
            }
            this._recordborder.Visibility = Visibility.Collapsed;
            this.BtnPlay.Visibility = Visibility.Visible;
            // Clearing the canvas also removes the midline added when recording started, so every
            // recording draws its own midline again. Width and _voiceLeftPosition go back to their
            // starting values for the next run.
            this.canvas1.Children.Clear();
            this.canvas1.Width = 260.0;
            this._RecognizeSatrted = false;
            this._voiceLeftPosition = 0;
            // Completes a save deferred by `BtnSaveNewPillInfo_Click`, hiding the play button that
            // was just shown and resetting the form only if the add succeeds.
            if (this._saveAfterRecognize)
            {
                this._saveAfterRecognize = false;
                this.BtnPlay.Visibility = Visibility.Collapsed;
                IdeaPillUtils.StopPlayingVoice();
                if (this.AddNewIdeaPill())
                {
                    this.ResetNewPillData();
                }
            }
        }

        /// <summary>
        /// Recognised fragments are appended on the UI thread with no separator, so each result
        /// continues the existing text directly.
        /// </summary>
        private void VoiceEngine_ResultArrived(object sender, ResultArrivedEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(delegate ()
            {
                this.importContent.Text += e.Text;
            }));
        }

        /// <summary>
        /// Same cancel as `BtnRecordStop_Click`, bound to a different event signature.
        /// </summary>
        private void BtnRecordStop_Showing(object sender, RoutedEventArgs e)
        {
            if (this._voiceEngine != null && this._voiceEngine.Recognizing)
            {
                this._voiceEngine.CancelAsync();
            }
        }

        #region
        /// <summary>
        /// Runs on a pool thread. After 600 ms it shows the recording border and the edit view and
        /// hides the audio button.
        /// </summary>
        private void StartRecord_ShowAnimation()
        {
            Thread.Sleep(600);
            base.Dispatcher.BeginInvoke(new Action(delegate ()
            {
                this._recordborder.Visibility = Visibility.Visible;
                this.autioButton.Visibility = Visibility.Collapsed;
                this.pillPreEditView.Visibility = Visibility.Collapsed;
                this.pillEditView.Visibility = Visibility.Visible;
            }));
        }

        private void SlopeToRightSlowly()
        {
            // Every 39 ms, while recognition runs, this moves one pixel right, about 25 px per
            // second. The loop ends once VoiceEngine_RecognizeCompleted clears _RecognizeSatrted.
            while (this._RecognizeSatrted)
            {
                Thread.Sleep(39);
                this._voiceLeftPosition = this._voiceLeftPosition + 1;
                base.Dispatcher.BeginInvoke(new Action(delegate ()
                {
                    // The lambda reads `_voiceLeftPosition` when it runs, not when it is queued.
                    // The canvas grows only past 260, the width restored on completion, and the
                    // viewer scrolls so the newest bar stays in view.
                    if (this._voiceLeftPosition > 260)
                    {
                        this.canvas1.Width = this._voiceLeftPosition;
                        this.sv.ScrollToHorizontalOffset(this._voiceLeftPosition);
                    }
                }));
            }
        }
        #endregion


        #region INotifyPropertyChanged 成员
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises `PropertyChanged` for the given name when anything is subscribed; the
        /// `NewIdeaPill` setter is its caller.
        /// </summary>
        public void RaiseChange(string PropertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }
        #endregion
    }
}
