/*
 * Runs a bottom-right notification window with two columns: timed reminders built from
 * IdeaPillEntity items and shared messages built from plain text. Each Add method creates a view
 * model and puts it in the visible collection or, once that column holds MAX_NOTIFICATIONS items,
 * in an overflow buffer; it then shows the window and repositions it. Items leave through
 * RemoveNotification, either when their Grid shrinks to zero height or when a timed item is
 * clicked. Removal promotes the oldest buffered item, collapses an emptied column and hides the
 * window once both columns are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.Cloud;
namespace IxdaLia.SettingView.IdeaPills
{
    /// <summary>
    /// IdeaPillsNotifiactions.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaPillsNotifiactions : Window
    {

        /// <summary>
        /// Upper bound on visible items per column; the constructor replaces 7 with the number of
        /// rows that fit on the primary screen, never more than 7.
        /// </summary>
        readonly int MAX_NOTIFICATIONS = 7;
        /// <summary>
        /// Next Id for shared notifications; it only counts up, so each shared item in this window
        /// gets a distinct Id.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Overflow queues: items wait here in arrival order while their column is full, and
        /// RemoveNotification promotes them one at a time.
        /// </summary>
        readonly IdeaPillsTimingNotifications _buffer = new IdeaPillsTimingNotifications();
        readonly IdeaPillsSharedNotifications _sharedBuffer = new IdeaPillsSharedNotifications();
        private IdeaPillsTimingNotifications _notifications = new IdeaPillsTimingNotifications();

        private IdeaPillsSharedNotifications _sharednotifications = new IdeaPillsSharedNotifications();

        public IdeaPillsNotifiactions()
        {
            this.InitializeComponent();
            // This runs before any item is added, so both Add methods compare against the limit
            // derived from the screen.
            this.MAX_NOTIFICATIONS = GetMaxNotifications();
            this.NotificationsControl.DataContext = Notifications;
            this.ideaPillsSharedNotifyControl.DataContext = SharedNotifications;
        }
        public IdeaPillsTimingNotifications Notifications
        {
            get { return _notifications; }
            set { _notifications = value; }
        }
        public void AddNotification(IdeaPillEntity entity)
        {
            this.NotificationsControl.Visibility = Visibility.Visible;

            IdeaPillsNotifiactionsViewModel notification = new IdeaPillsNotifiactionsViewModel();
            notification.IdeaPillEntity = entity;
            notification.Id = entity._id;
            notification.Message = entity.text;
            notification.GetReminderTime(entity);
            // With a limit of 7 and 7 items shown, the eighth goes to _buffer and appears only
            // after a shown item is removed.
            if (Notifications.Count + 1 > this.MAX_NOTIFICATIONS)
            {
                this._buffer.Add(notification);
            }
            else
            {
                Notifications.Add(notification);
            }
            if (this.Notifications.Count > 0 && !this.IsActive)
            {
                this.Show();
            }
            // Position is recomputed on every add because the height follows the longer column and
            // the width doubles when both columns have items.
            SetPosition();
        }

        public IdeaPillsSharedNotifications SharedNotifications
        {
            get { return _sharednotifications; }
            set { _sharednotifications = value; }
        }

        public void AddSharedNotification(string message,int id)
        {
            this.ideaPillsSharedNotifyControl.Visibility = Visibility.Visible;

            IdeaPillsNotifiactionsViewModel notification = new IdeaPillsNotifiactionsViewModel();
            // The Id comes from the window's counter and is the value that each item's Grid Tag is
            // matched against on removal.
            notification.Id = index++;
            notification.Message = message;
            // Shared items always get the at-time-of-task label and the type Shared, whereas timed
            // items get their label from GetReminderTime.
            notification.UseTime = Application.Current.Resources["AtTimeOfTask"] as string;
            notification.Type = "Shared";
            if (SharedNotifications.Count + 1 > this.MAX_NOTIFICATIONS)
            {
                this._sharedBuffer.Add(notification);
            }
            else
            {
                SharedNotifications.Add(notification);
            }
            if (this.SharedNotifications.Count > 0 && !this.IsActive)
            {
                this.Show();
            }
            SetPosition();
        }

        /// <summary>
        /// Places the window's bottom 60 px above the bottom of the primary screen and its right
        /// edge at the screen's right, sizing it at 103 px per row and 380 px per column.
        /// </summary>
        private void SetPosition()
        {
            int height = 0;
            int width = 380;
            int maxCount = this.Notifications.Count;
            if (this.SharedNotifications.Count > maxCount) maxCount = this.SharedNotifications.Count;
            // Example: 3 timed and 1 shared item give a height of 309 and a width of 380 × 2 + 10
            // = 770; on a 1920 × 1080 screen, Top = 711 and Left = 1150.
            height = maxCount * 103;
            if (this.Notifications.Count > 0 && this.SharedNotifications.Count > 0)
            {
                width = width * 2 + 10;
            }
            int bottom = 60;
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
            this.Top = SystemParameters.PrimaryScreenHeight - height - bottom;
            this.Left = SystemParameters.PrimaryScreenWidth - width;
        }
        /// <summary>
        /// Raises the row count until Top would fall to zero or below, then backs off one row and
        /// caps the result at 7. Example: a screen height of 768 stops at 7 rows (768 − 721 − 60 =
        /// −13), giving 6; a height of 1080 stops at 10, giving 9, which is capped to 7.
        /// </summary>
        private int GetMaxNotifications()
        {
            int maxCount = 0;
            int bottom = 60;
            do
            {
                maxCount++;
                int h = maxCount * 103;
                this.Top = SystemParameters.PrimaryScreenHeight - h - bottom;
            } while (Top > 0);
            maxCount--;
            // On a screen no taller than 163 px the result is 0, and every added item then goes
            // straight to the overflow buffer.
            if (maxCount <= 7) return maxCount;
            return 7;
        }
        /// <summary>
        /// Acts only when an item's Grid has collapsed to zero height; any other size change
        /// returns at once.
        /// </summary>
        private void NotificationWindow_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (Math.Abs(e.NewSize.Height) > 0) return;
            var element = sender as Grid;
            IdeaPillsNotifiactionsViewModel viewmodel = null;
            if (this.Notifications.Count > 0)
            {
                // The Grid's Tag is parsed as the item's Id, and the timed column is searched
                // first, so a shared item is found only when no timed item has the same Id.
                var t = this.Notifications.Where(n => element != null && n.Id == int.Parse(element.Tag.ToString())).ToList();
                if (t.Count > 0) viewmodel = t.FirstOrDefault();
            }
            if (viewmodel == null)
            {
                var t = this.SharedNotifications.Where(n => element != null && n.Id == int.Parse(element.Tag.ToString())).ToList();
                if (t.Count > 0) viewmodel = t.FirstOrDefault();
            }
            if (viewmodel != null)
            {
                this.RemoveNotification(viewmodel);
            }
        }
        /// <summary>
        /// 日程提醒消息
        /// </summary>
        private void NotificationsControl_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // First throws when no item matches or the Tag doesn't parse, and the empty catch then
            // leaves everything unchanged.
            try
            {
                var element = sender as Grid;
                if (Notifications.Count == 0) return;

                var model = this.Notifications.First(n => element != null && n.Id == int.Parse(element.Tag.ToString()));

                this.RemoveNotification(model);

                if (model?.IdeaPillEntity != null)
                {
                    IdeaPillsNotifiactionController.Ins.ShowRemindMessage(model?.IdeaPillEntity);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the item from whichever collection holds it, moves the oldest waiting item of
        /// that column to its end, collapses an emptied column, and hides rather than closes the
        /// window once both columns are empty.
        /// </summary>
        private void RemoveNotification(IdeaPillsNotifiactionsViewModel model)
        {
            if (this.Notifications.Contains(model))
            {
                Notifications.Remove(model);
                if (_buffer.Count > 0)
                {
                    Notifications.Add(_buffer[0]);
                    _buffer.RemoveAt(0);
                }

                if (this.Notifications.Count == 0)
                {
                    this.NotificationsControl.Visibility = Visibility.Collapsed;
                }
            }

            if (this.SharedNotifications.Contains(model))
            {
                SharedNotifications.Remove(model);
                if (_sharedBuffer.Count > 0)
                {
                    SharedNotifications.Add(_sharedBuffer[0]);
                    _sharedBuffer.RemoveAt(0);
                }

                if (this.SharedNotifications.Count == 0)
                {
                    this.ideaPillsSharedNotifyControl.Visibility = Visibility.Collapsed;
                }
            }


            if (this.Notifications.Count == 0 && SharedNotifications.Count() == 0)
            {
                this.Hide();
            }
        }
    }


    /// <summary>
    /// Bindable data for one notification; MessageFormat supplies Message as a single line limited
    /// in width.
    /// </summary>
    public class IdeaPillsNotifiactionsViewModel : ViewModelBase
    {
        private string _message;
        private int _id;
        private string _type = string.Empty;
        private string _useTime;
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                RaisePropertyChanged("Message");
            }
        }
        public string MessageFormat
        {
            // This is computed on every read; setting MessageFormat ignores the value and only
            // raises the change notification so that bindings read it again.
            get { return GetSuitableLenFiled(200, Message); }
            set
            {
                RaisePropertyChanged("MessageFormat");
            }
        }
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged("Id");
                }
            }
        }
        public string UseTime
        {
            get { return _useTime; }
            set
            {
                if (_useTime != value)
                {
                    _useTime = value;
                    RaisePropertyChanged("UseTime");
                }
            }
        }
        public string Type
        {
            get { return _type; }
            set
            {
                _type = value;
                RaisePropertyChanged("Type");
            }
        }
        /// <summary>
        /// Strips CR and LF, then returns the text unchanged if it measures under width pixels at
        /// size 13. Otherwise it grows a prefix one character at a time and returns the first
        /// prefix that reaches width, followed by an ellipsis. If no shorter prefix reaches width,
        /// it returns the whole text. A null Message throws here.
        /// </summary>
        private string GetSuitableLenFiled(int width, string filed)
        {
            filed = filed.Replace("\r", "").Replace("\n", "");
            if (MeasureTextWidth(filed, 13, "微软雅黑") < width)
            {
                return filed;
            }
            double w = 0;
            int startindex = 0;
            string newfiled = string.Empty;
            do
            {
                startindex += 1;
                if (startindex >= filed.Length)
                {
                    return filed;
                }
                newfiled = filed.Substring(0, startindex);
                w = MeasureTextWidth(newfiled, 13, "微软雅黑");
            } while (w < width);

            return newfiled + "...";
        }
        #region 控件字符串宽度计算
        /// <summary>
        /// 获取文本长度(像素)   
        /// </summary>
        /// <param name="text">字符串</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="fontFamily">字体</param>
        private double MeasureTextWidth(string text, double fontSize, string fontFamily)
        {
            //指定文本参数
            FormattedText txt = new FormattedText(
                    text,
                    System.Globalization.CultureInfo.InvariantCulture,
                    FlowDirection.LeftToRight,
                    new Typeface(fontFamily.ToString()),  // 微软雅黑
                    fontSize, Brushes.Black);
            return txt.WidthIncludingTrailingWhitespace;
        }
        #endregion

        /// <summary>
        /// Converts the seconds values into DateTimes and labels the reminder by its exact offset
        /// before the start: 0, 5, 15 or 30 minutes, 1 or 2 hours, or 1, 2 or 7 days. A remind time
        /// 15 minutes early gives FifteenMinutesBefore. Any other offset leaves UseTime unchanged,
        /// which is null on a new view model.
        /// </summary>
        public void GetReminderTime(IdeaPillEntity entity)
        {
            DateTime begindatetime = Infrastructure.DateTimeHelper.GetDateTimeBySeconds(entity.used_time);
            DateTime remindTime = Infrastructure.DateTimeHelper.GetDateTimeBySeconds(entity.remind_time);
            // This case doesn't return, but none of the later offsets can match afterwards, so the
            // at-time label stays.
            if (begindatetime == remindTime)
            {
                this.UseTime = Application.Current.Resources["AtTimeOfTask"] as string;
            }

            if (begindatetime.AddMinutes(-5) == remindTime)
            {
                 this.UseTime = Application.Current.Resources["FiveMinutesBefore"] as string;
                return;
            }
            if (begindatetime.AddMinutes(-15) == remindTime)
            {
                 this.UseTime = Application.Current.Resources["FifteenMinutesBefore"] as string;
                return;
            }
            if (begindatetime.AddMinutes(-30) == remindTime)
            {
                 this.UseTime = Application.Current.Resources["ThirtyMinutesBefore"] as string;
                return;
            }
            if (begindatetime.AddHours(-1) == remindTime)
            {
                 this.UseTime = Application.Current.Resources["OneHourBefore"] as string;
                return;
            }

            if (begindatetime.AddHours(-2) == remindTime)
            {
                 this.UseTime = Application.Current.Resources["TwoHoursBefore"] as string;
                return;
            }

            if (begindatetime.AddDays(-1) == remindTime)
            {
                 this.UseTime = Application.Current.Resources["OneDaysBefore"] as string;
                return;
            }

            if (begindatetime.AddDays(-2) == remindTime)
            {
                 this.UseTime = Application.Current.Resources["TwoDaysBefore"] as string;
                return;
            }
            if (begindatetime.AddDays(-7) == remindTime)
            {
                this.UseTime = Application.Current.Resources["OneWeekBefore"] as string;
            }
        }


        /// <summary>
        /// The entity a timed notification came from; it is passed to the controller on click, and
        /// shared notifications leave it null.
        /// </summary>
        public IdeaPillEntity IdeaPillEntity { get; set; }
    }

    /// <summary>
    /// Two otherwise identical collection types keep the timed list and the shared list as distinct
    /// types.
    /// </summary>
    public class IdeaPillsTimingNotifications : ObservableCollection<IdeaPillsNotifiactionsViewModel>
    {
    }
    public class IdeaPillsSharedNotifications : ObservableCollection<IdeaPillsNotifiactionsViewModel>
    {
    }
}
