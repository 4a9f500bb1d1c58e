/*
 * Code-behind for one expanded idea pill: it edits the text, color, plan time and attachments of
 * the IdeaPillShowModel in DataContext and persists each change through IdeaPillDataService. A
 * pill with Id greater than zero is treated as already stored and is updated field by field, while
 * any other pill is stored whole through saveIdeaPill. Text edits are saved on keyboard focus
 * loss, on plain Enter when so configured, or three seconds after the last keystroke via
 * inputTimer, and all three paths meet in DoContentLostFocus. The fields updatedColor and
 * orignalContent decide whether a focus loss needs a save at all.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using IxdaLia.UICommon.Controls;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.Model;
using IxdaLia.IdeaPills.UI.View.DateSelector;
using IxdaLia.IdeaPills.UI.View.AccessoryView;
using IxdaLia.IdeaPills.UI.View.VoiceView;
using IxdaLia.DataContract;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Message;

using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Infrastructure;
using System.Windows.Threading;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Timers;
using System.IO;


namespace IxdaLia.IdeaPills.UI.View
{
    /// <summary>
    /// IdeaPillDetailItem.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaPillDetailItem : UserControl
    {
        /// <summary>
        /// Set when the color of a not-yet-stored pill changes; it forces the next focus loss to
        /// save even if the text is unchanged, and DoContentLostFocus clears it when it stores the
        /// pill.
        /// </summary>
        private bool updatedColor = false;

        /// <summary>
        /// The first text change seen for a stored pill only sets this flag and starts no save
        /// timer; later changes start or restart it.
        /// </summary>
        private bool updatedContent = false;
        /// <summary>
        /// Text baseline taken when the item loads focused and after each DoContentLostFocus; focus
        /// loss saves only if the model text differs from it.
        /// </summary>
        private string orignalContent = string.Empty;
        /// <summary>
        /// One-shot 3000 ms timer restarted on every counted text change, so the save runs only
        /// after three seconds without typing; saveIdeaPill stops it.
        /// </summary>
        private System.Timers.Timer inputTimer;

        public IdeaPillDetailItem()
        {
            InitializeComponent();

            // Handlers are wired once, and each reads the current DataContext when it runs, so
            // rebinding the control to another pill needs no rewiring.
            this.DataContextChanged += dataContextChangedHandler;

            accessoryView.AddNewAccessoryInfoEvent += this.addAttachment;
            accessoryView.RemovedAccessoryInfoEvent += this.removeAttachment;

            dateSelectorPopupButton.SelectedDateTimeInfoEvent += this.changePlanTime;

            this.Loaded += IdeaPillDetailItem_Loaded;
            colorSelector.ColorButtonChecked += this.changeColor; 

            DataObject.AddPastingHandler(content, ContentPasting);
        }

        void IdeaPillDetailItem_Loaded(object sender, RoutedEventArgs e)
        {
            IdeaPillShowModel model = this.DataContext as IdeaPillShowModel;
            if (model == null)
            {
                return;
            }
            if (model.IsNewPill)
            {
                content.Focus();
                content.CaretIndex = content.Text.Length;
            }
            if (model.IsFocused)
            {
                // A pill flagged as focused announces itself with ItemFocused, takes focus,
                // records the baseline text, clears the one-time flag and then asks to be scrolled
                // into view.
                Messenger.Default.Send<IdeaPillShowModel>(this.DataContext as IdeaPillShowModel, "ItemFocused");
                content.Focus();
                content.CaretIndex = 0;
                // The caret stays at position 0 when IsMoreThanCurrentContainer is set and moves
                // to the end otherwise.
                if (!(this.DataContext as IdeaPillShowModel).IsMoreThanCurrentContainer)
                {
                    content.CaretIndex = content.Text.Length;
                }
                orignalContent = content.Text;
                (this.DataContext as IdeaPillShowModel).IsFocused = false;
                Messenger.Default.Send<IdeaPillShowModel>(this.DataContext as IdeaPillShowModel, "ItemNeedScroll");
            }
            else if (model.IsNeedScrollToCurrentItem)
            {
                Messenger.Default.Send<IdeaPillShowModel>(this.DataContext as IdeaPillShowModel, "ItemNeedScroll");
                //防止重复进入滚动条
                model.IsNeedScrollToCurrentItem = false;
            }

            // IsEditing is checked last, so when it is set its end-of-text caret replaces any
            // caret position chosen above.
            if (model.IsEditing)
            {
                content.Focus();
                content.CaretIndex = content.Text.Length;
            }
        }

        private void changePlanTime(ItemDateInfo dateTimeInfo)
        {
            // Copies the chosen plan and remind times onto the model; a stored pill goes through
            // SetIdeaPillPlanTime, while an unstored pill is stored whole so the times go in with
            // it.
            IdeaPillShowModel model = this.DataContext as IdeaPillShowModel;
            model.PlanTime = dateTimeInfo.PlanDateTime;
            model.RemindTime = dateTimeInfo.RemindDateTime;

            if (model.Id > 0)
            {
                IdeaPillDataService.Get().SetIdeaPillPlanTime(model);
            }
            else
            {
                saveIdeaPill(model);
            }
        }

        private void addAttachment(List<IxdaLia.IdeaPills.Core.AccessoryInfo> newAccessoryInfos)
        {
            IdeaPillShowModel model = this.DataContext as IdeaPillShowModel;

            // For a stored pill each attachment is written through the service first and shown in
            // model.Attachments only when that call returns true; for an unstored pill it is added
            // locally and saveIdeaPill runs once per attachment.
            foreach (var accessoryInfo in newAccessoryInfos)
            {
                if (model.Id > 0)
                {
                    Log.Message("保存附件");
                    if (IdeaPillDataService.Get().AddIdeaPillAttachment(model, accessoryInfo))
                    {
                        model.Attachments.Add(accessoryInfo);
                    }

                    Log.Message("保存附件 结束");
                }
                else
                {
                    model.Attachments.Add(accessoryInfo);
                    saveIdeaPill(model);
                }
            }
        }

        private void removeAttachment(List<IxdaLia.IdeaPills.Core.AccessoryInfo> removedAccessoryInfos)
        {
            IdeaPillShowModel model = this.DataContext as IdeaPillShowModel;

            foreach (var accessoryInfo in removedAccessoryInfos)
            {
                // Only stored pills are handled; for a pill with Id zero or less the list is
                // ignored.
                if (model.Id > 0)
                {
                    bool bRemovedAttachment = IdeaPillDataService.Get().RemoveIdeaPillAttachment(model, accessoryInfo);
                    if (bRemovedAttachment)
                    {
                        model.Attachments.Remove(accessoryInfo);

                        // 删除文件(.*.3dc, .*.wav),以及对应的文件夹(除非文件夹下面还有其它文件).
                        string sMainFileName = accessoryInfo.FullFileName;
                        // Each of the three deletions has its own try block, so a failure is
                        // logged and the remaining cleanup still runs.
                        try
                        {
                            if (File.Exists(sMainFileName))
                            {
                                File.Delete(sMainFileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Message(string.Format("删除文件失败：[{0}][{1}]", sMainFileName, ex.ToString()));
                        }

                        // The second file sits beside the main one under the attachment's
                        // FileName: a FullFileName of dir\rec.3dc with FileName rec.mp3 gives
                        // dir/rec.mp3.
                        string sMP3File = Path.GetDirectoryName(sMainFileName) + "/" + accessoryInfo.FileName;
                        try
                        {
                            if (File.Exists(sMP3File))
                            {
                                File.Delete(sMP3File);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Message(string.Format("删除文件失败：[{0}][{1}]", sMP3File, ex.ToString()));
                        }

                        string sFileDir = Path.GetDirectoryName(sMainFileName);
                        try
                        {
                            // GetFiles counts files only, so a folder holding just subfolders
                            // counts as empty and the non-recursive Delete then throws, which the
                            // catch logs.
                            if (Directory.GetFiles(sFileDir).Length == 0)
                            {
                                Directory.Delete(sFileDir);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Message(string.Format("删除空心意手环目录失败：[{0}][{1}]", sFileDir, ex.ToString()));
                        }
                        
                    }
                }
            }
        }

        private void changeColor(Object sender)
        {
            // Color events raised before the control is loaded are ignored.
            if (!this.IsLoaded)
            {
                return;
            }
            IdeaPillShowModel model = this.DataContext as IdeaPillShowModel;
            // The clicked button's Tag is mapped to a PillColor; PillColorAll or the current color
            // changes nothing.
            PillColor iColor = Model.IdeaPillUtils.GetCurrentPillColor(((FrameworkElement)sender).Tag.ToString());
            PillColor oldColor = model.Color;
            if (iColor != oldColor && iColor != PillColor.PillColorAll)
            {
                // Every change first resets the share state, so moving away from the shared color
                // clears sharing.
                model.Color = iColor;
                //改变关联状态
                model.SharedStatus = SharedPillStatus.ShareStatusNotShared;
                model.IsPendingShared = false;
                // The shared color marks the pill as checked for sharing, and as pending when
                // the share relation is still pending.
                if (iColor == PillColor.PillColorShared)
                {
                    model.SharedStatus = SharedPillStatus.ShareStatusSharedFromMe;
                    if (IdeaPillDataService.Get().ShareRelationStatus == ShareRelationShip.RELATION_INVITED)
                    {
                        model.IsPendingShared = true;
                    }

                }


                // A stored pill is saved at once and its color reverts to oldColor if the service
                // reports failure; an unstored pill only sets updatedColor, so its next focus loss
                // stores it.
                if (model.Id > 0)
                {
                    if (!IdeaPillDataService.Get().SetIdeaPillColor(model))
                    {
                        model.Color = oldColor;
                    }
                }
                else
                {
                    updatedColor = true;
                }

                
            }
            // Focus returns to the text box whether or not the color changed.
            content.Focus();
        }

        private void content_GotMouseCapture(object sender, MouseButtonEventArgs e)
        {
            // A plain left click focuses the text box and is marked handled; double and triple
            // clicks are swallowed, and clicks with modifiers or other buttons pass through.
            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }
            if (e.ClickCount > 1)
            {
                e.Handled = true;
                return;
            }
            if (Keyboard.Modifiers == ModifierKeys.None)
            {
                content.Focus();
                e.Handled = true;
            }
        }

        private void content_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.DataContext is IdeaPillShowModel == false)
            {
                return;
            }
            if (!updatedContent && (this.DataContext as IdeaPillShowModel).Id > 0)
            {
                updatedContent = true;
                return;
            }
            // Stop then Start restarts the full 3000 ms interval, so steady typing keeps pushing
            // the save back.
            if (inputTimer != null)
            {
                inputTimer.Stop();
                inputTimer.Start();
            }
            else
            {
                // Created on first use and kept; AutoReset false makes each Start fire once.
                inputTimer = new System.Timers.Timer();
                inputTimer.Elapsed += OnTimedEvent;
                inputTimer.AutoReset = false;
                inputTimer.Interval = 3000;
                inputTimer.Start();
            }
        }


        /// <summary>
        /// 处理节点输入计时器event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimedEvent(Object sender, ElapsedEventArgs e)
        {
            // Elapsed is raised on a thread-pool thread, so the save is marshalled to the UI
            // dispatcher, where DataContext and the text box can be read; Invoke blocks the timer
            // thread until it finishes.
            Application.Current.Dispatcher.Invoke(new Action(dispatchUpdatePills));
        }


        private void content_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double clicks in the text box are consumed before the TextBox sees them.
            e.Handled = true;
        }

        private void content_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Only shows the message; e.Handled is not set, so the character is left to the
            // TextBox, whose MaxLength limits typed input.
            if (content.Text.Length >= content.MaxLength)
            {
                MsgBox.ShowMsg(Application.Current.Resources["MessageBox_Text_PasteFailed"] as string);
                return;
            }
        }

        private void ContentPasting(object sender, DataObjectPastingEventArgs e)
        {
            if (!e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true))
                return;

            string pastingText = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;

            // The resulting length is current text plus pasted text minus the replaced selection:
            // 95 characters, 10 pasted and 3 selected give 102, which exceeds a MaxLength of 100
            // and shows the message; the paste is not cancelled here.
            if (content.Text.Length + pastingText.Length - content.SelectedText.Length > content.MaxLength)
            {
                MsgBox.ShowMsg(Application.Current.Resources["MessageBox_Text_PasteFailed"] as string);
                return;
            }
        }

        private void dataContextChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
            }
            IdeaPillShowModel model = this.DataContext as IdeaPillShowModel;
            if (model != null)
            {
                // The voice player is shown only when the pill has a URI and receives that path
                // plus the pill and voice attachment ids; otherwise it is collapsed.
                if (!string.IsNullOrWhiteSpace(model.URI))
                {
                    PlayView.Visibility = Visibility.Visible;
                    PlayView.VoicePath = model.URI;
                    PlayView.PillsId = model.Id;
                    PlayView.VoiceAttachmentId = model.VoiceAttachmentId;

                }
                else
                {
                    PlayView.Visibility =  Visibility.Collapsed;
                }

            }
        }

        void content_GotKeyboardFocus(object sender, RoutedEventArgs e)
        {
            IdeaPillShowModel model = this.DataContext as IdeaPillShowModel;
            if (model != null)
            {
                model.IsEditing = true;
            }
        }

        void content_LostKeyboardFocus(object sender, RoutedEventArgs e)
        {
            IdeaPillShowModel model = this.DataContext as IdeaPillShowModel;
            if (model != null)
            {
                model.IsEditing = false;
                model.IsFocused = false;

                // Leaving the box saves only when the text differs from the baseline or an
                // unstored pill's color changed.
                if (model.Text != orignalContent || updatedColor)
                {
                    DoContentLostFocus(model);
                }
            }
        }

        private void DoContentLostFocus(IdeaPillShowModel model)
        {
            // Shared save step for focus loss, plain Enter and the input timer: a stored pill is
            // updated in place, an unstored pill is stored only once its text is not blank.
            if (model.Id > 0)
            {
                IdeaPillDataService.Get().UpdateIdeaPill(model);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(model.Text))
                {
                    updatedColor = false;
                    // The store runs 200 ms later on a thread-pool continuation, not on the UI
                    // thread; updatedColor is cleared before it starts.
                    Task.Delay(200).ContinueWith(t => {
                        saveIdeaPill(model);
                    });
                }    
            }
            // The baseline is refreshed on every call, including when nothing was stored.
            orignalContent = model.Text;
        }

        /// <summary>
        /// 保存节点
        /// </summary>
        private bool saveIdeaPill(IdeaPillShowModel model)
        {
            //用户输入不再计时
            if (inputTimer != null)
            {
                // Stopping the timer keeps a pending keystroke save from firing after this store.
                inputTimer.Stop();
            }
            Report.Message(ReportIdeaPillEvent.APP_EVENT__NEW_PILL, "");
            // A pill stored as already done gets DoneTime stamped now.
            if (model.Id <= 0 && model.Is_Done == true)
            {
                model.DoneTime = DateTime.Now;
            }
            return IdeaPillDataService.Get().AddIdeaPill(model);
        }


        private void content_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // With exactly Ctrl held, every key press also goes to the color selector's shortcut
            // handling, Ctrl+Enter included.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                colorSelector.ShortCutKeyEvent();
            }
            if (e.Key == Key.Enter)
            {
                // Enter with exactly one of Alt, Ctrl or Shift inserts a line break.
                if (Keyboard.Modifiers == ModifierKeys.Alt ||
                    Keyboard.Modifiers == ModifierKeys.Control ||
                    Keyboard.Modifiers == ModifierKeys.Shift)
                {
                    EditingCommands.EnterLineBreak.Execute(null, content);
                    e.Handled = true;
                }
                // Plain Enter, unless the setting makes Enter a new line, saves through
                // DoContentLostFocus and then runs the collapse button's command with this pill;
                // with the setting on, plain Enter is left to the TextBox.
                if (Keyboard.Modifiers == ModifierKeys.None && !SFConfigAccessor.IsIdeaPillEnterNewLine())
                {
                    DoContentLostFocus(this.DataContext as IdeaPillShowModel);
                    collapsedBtn.Command.Execute(this.DataContext);
                    e.Handled = true;
                }
            }

        }


        /// <summary>
        /// 更新节点
        /// </summary>
        private void dispatchUpdatePills()
        {
            // Reached on the UI thread through OnTimedEvent; if the control no longer holds a
            // pill, nothing is saved.
            IdeaPillShowModel model = this.DataContext as IdeaPillShowModel;
            if (model != null)
            {
                DoContentLostFocus(model);
            }
        }

        private void Grid_Drop(object sender, DragEventArgs e)
        {
        }
    }
}
