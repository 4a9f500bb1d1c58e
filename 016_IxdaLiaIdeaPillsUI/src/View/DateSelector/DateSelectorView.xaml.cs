/*
 * A WPF user control that lets the user pick a plan date, optionally a time of day, and a reminder
 * offset, and reports the result through SelectedDateTimeInfoEvent. Callers seed it with
 * SetDateTimeAndRemind, which stores both values and reruns Init to rebuild the calendar's
 * blackout dates, the all-day checkbox and the reminder choice. The all-day checkbox controls
 * whether the time and reminder pickers are shown; unchecking it fills in default values and
 * reloads the reminder list. Confirm combines the calendar day with the picker time, derives the
 * reminder from the chosen index using the offset table that getIndex reverses, and rejects
 * reminders that are not in the future. Clear and cancel raise the same event, cancel with true as
 * the third argument.
 */
using IxdaLia.UICommon.Controls.PopupButton;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace IxdaLia.IdeaPills.UI.View.DateSelector
{
    /// <summary>
    /// DateSelectorView.xaml 的交互逻辑
    /// </summary>
    public partial class DateSelectorView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 约定事件
        /// </summary>
        public event Action<DateTime?, DateTime?, bool> SelectedDateTimeInfoEvent;

        /// <summary>
        /// 当前选中的提醒序号
        /// </summary>
        private int remindIndex;

        /// <summary>
        /// 是否处于第一次初始化
        /// </summary>
        private bool isLoad;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DateSelectorView()
        {
            // InitializeComponent must come first because Init reads and writes the named controls
            // (dateSelector, timeChecked, timePicker, popupBtn).
            InitializeComponent();

            Init();

            // Marks every double click inside the control as handled during the preview phase, so
            // handlers later on the route do not see it by default.
            PreviewMouseDoubleClick += OnPreviewMouseDoubleClick;
        }

        /// <summary>
        /// 阻止双击事件的冒泡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// 日设置
        /// </summary>
        private DateTime? PlanDatetime { get; set; }

        /// <summary>
        /// 提醒日期
        /// </summary>
        private DateTime? RemindDateTime { get; set; }

        /// <summary>
        /// 设置时间选择器时间范围
        /// </summary>
        /// <param name="planDatetime"></param>
        /// <param name="remindDatetime"></param>
        public void SetDateTimeAndRemind(DateTime? planDatetime, DateTime? remindDatetime)
        {
            // Both values are stored before Init runs, because Init rebuilds the whole UI from
            // them; passing two nulls resets the control to today and all-day.
            this.PlanDatetime = planDatetime;
            RemindDateTime = remindDatetime;

            Init();
        }

        /// <summary>
        /// 如果停止了鼠标的捕获
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDateSelectorPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // After a day is clicked, the Calendar's CalendarItem can keep mouse capture.
            // Releasing it here lets the next click reach other controls directly.
            if (Mouse.Captured is CalendarItem)
            {
                Mouse.Capture(null);
            }
        }

        #region 是否全天

        /// <summary>
        /// 是否全天（选中），也就是不设置具体的时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeChecked_Checked(object sender, RoutedEventArgs e)
        {
            if (timePicker != null)
            {
                timePicker.Visibility = Visibility.Collapsed;
                // Resetting the hidden time picker keeps an old time from being carried over if
                // the user later unchecks all-day again.
                timePicker.SetDefaultValue();//将时间设置为默认时间
            }
            if (remindPicker != null)
            {
                remindPicker.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 时间不选中：说明需要具体的设置日期和时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeChecked_Unchecked(object sender, RoutedEventArgs e)
        {
            timePicker.Visibility = Visibility.Visible;
            // The default time is the start of the next hour. For example, at 14:37 now becomes
            // 15:37 and dt becomes 15:00. Only Hour and Minute are read later, so a date rollover
            // near midnight does no harm.
            DateTime now = DateTime.Now.AddHours(1);
            DateTime dt = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0);
            timePicker.DateTimeValue = dt;
            // isLoad is true only when Init is restoring a stored reminder. In that case the
            // picker is not activated, and the flag is consumed so later unchecks behave normally.
            if (!this.isLoad)
            {
                //如果初始化的是有时，不能显示数字选择器
                timePicker.SetActive();
            }
            else
            {
                isLoad = false;//完成第一次初始化；
            }

            remindPicker.Visibility = Visibility.Visible;

            //设置提醒时间默认值
            InitReminData();
        }

        #endregion

        #region 确定和清除按钮

        /// <summary>
        /// 单击确定：判断当前选中的日期和时间，如果时间支持今天，则对比时间选择器中的时间，否者直接提示说需要大于当前时间
        /// 校验完成后，调用回调函数（约定处理）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // If no calendar date is selected, no event is raised.
            DateTime? selectedTime = dateSelector.SelectedDate;
            if (selectedTime != null)
            {
                if (timeChecked.IsChecked == false)
                {
                    // This assumes the time picker holds a value whenever all-day is unchecked.
                    DateTime time = timePicker.DateTimeValue.Value;
                    DateTime clickDate = selectedTime.Value;
                    // The time of day on the selected day is replaced by the picker's hour and
                    // minute. For example, with a picker value of 09:45 and remindIndex 5, the
                    // plan is 09:45 and the reminder is 08:45.
                    clickDate = clickDate.Date.AddHours(time.Hour);
                    PlanDatetime = clickDate.AddMinutes(time.Minute);
                    RemindDateTime = CalculateRemindDateTime(PlanDatetime.Value, this.remindIndex);

                    // Index 1 gives a reminder equal to the plan time, so the plan itself must lie
                    // in the future. On failure the control switches to all-day, shows a message
                    // and returns without raising the event. PlanDatetime and RemindDateTime have
                    // already been overwritten at that point.
                    if (RemindDateTime <= DateTime.Now)
                    {
                        timeChecked.IsChecked = true;
                        UICommon.Message.MsgBox.ShowMsg(Application.Current.Resources["IDS_PillsThereAreSomeDays"] as string, null);
                        return;
                    }
                }
                else
                {
                    // An all-day plan has no reminder and is stored as midnight of the selected
                    // day.
                    RemindDateTime = null;
                    PlanDatetime = selectedTime.Value.Date;
                }
                SelectedDateTimeInfoEvent?.Invoke(this.PlanDatetime, this.RemindDateTime, false);
            }
            // Leaving Handled false lets the Click event keep bubbling to ancestors.
            e.Handled = false;
        }


        /// <summary>
        /// 单击清除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClearBtn_Click(object sender, RoutedEventArgs e)
        {
            SetDateTimeAndRemind(null, null);
            // After the reset, RemindDateTime is null, so both arguments are null.
            SelectedDateTimeInfoEvent?.Invoke(null, this.RemindDateTime, false);
        } 

        #endregion

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void Init()
        {
            // Blackout dates are cleared before the selection is set, because a WPF Calendar
            // rejects a SelectedDate that falls inside BlackoutDates. Afterwards the default state
            // is today selected and all past days blacked out.
            dateSelector.BlackoutDates.Clear();
            //设置原始值
            dateSelector.SelectedDate = DateTime.Now;
            dateSelector.BlackoutDates.AddDatesInPast();
            // With no plan date, the control shows all-day on today and skips the reminder setup.
            if (PlanDatetime == null)
            {
                timeChecked.IsChecked = true;

                //不需要初始化其他数据
                return;
            }

            //如果时间数据不是有效的：将今天设置为不能选中；直接将截止时间设置为不能选中的最大值；
            if (!dateSelector.SelectedDate.Equals(PlanDatetime))
            {

                // A plan date in the past would be blacked out, so the default past blackout is
                // replaced by ranges around it. For example, if today is the 10th and the plan is
                // the 5th, the ranges are 1990-01-01 to the 4th and the 6th to the 9th, which
                // leaves the 5th selectable.
                if (PlanDatetime.Value.Date < DateTime.Now.Date)
                {
                    dateSelector.BlackoutDates.Clear();
                    dateSelector.BlackoutDates.Add(new CalendarDateRange(new DateTime(1990, 1, 1), PlanDatetime.Value.AddDays(-1)));

                    if (PlanDatetime.Value.AddDays(1) < DateTime.Today.AddDays(-1))
                    {
                        dateSelector.BlackoutDates.Add(new CalendarDateRange(PlanDatetime.Value.AddDays(1), DateTime.Today.AddDays(-1)));
                    }
                }

                dateSelector.SelectedDate = PlanDatetime;
                // DisplayDate moves the calendar view to the plan's month so the selection is
                // visible.
                dateSelector.DisplayDate = PlanDatetime.Value;
            }

            //如果提醒时间不为空，则将其设置为有效值
            if (RemindDateTime != null)
            {
                // isLoad must be set before IsChecked changes, because unchecking triggers
                // timeChecked_Unchecked synchronously and that handler reads the flag.
                isLoad = true;//打开第一次初始化
                timeChecked.IsChecked = false;
                // This overrides the next-hour default that the Unchecked handler just wrote with
                // the stored plan time.
                timePicker.DateTimeValue = PlanDatetime;
                this.remindIndex = getIndex(PlanDatetime.Value, RemindDateTime.Value);
                // This relies on PopupInfos having been loaded by the Unchecked handler, in Index
                // order 1 to 9, so position remindIndex - 1 holds that entry.
                popupBtn.SelectedPopupInfo = popupBtn.PopupInfos[this.remindIndex - 1];
            }
            else
            {
                timeChecked.IsChecked = true;
            }
        }

        /// <summary>
        /// 获取提醒数据
        /// </summary>
        /// <param name="planTime"></param>
        private int getIndex(DateTime planTime, DateTime remindTime)
        {
            // This is the inverse of CalculateRemindDateTime. Any offset not in the table,
            // including a reminder equal to the plan time, maps to index 1.
            int index = 1;
            if (planTime.AddMinutes(-5) == remindTime)
            {
                index = 2;
            }
            else if (planTime.AddMinutes(-15) == remindTime)
            {
                index = 3;
            }
            else if (planTime.AddMinutes(-30) == remindTime)
            {
                index = 4;
            }
            else if (planTime.AddHours(-1) == remindTime)
            {
                index = 5;
            }
            else if (planTime.AddHours(-2) == remindTime)
            {
                index = 6;
            }
            else if (planTime.AddDays(-1) == remindTime)
            {
                index = 7;
            }
            else if (planTime.AddDays(-2) == remindTime)
            {
                index = 8;
            }
            else if (planTime.AddDays(-7) == remindTime)
            {
                index = 9;
            }

            return index;
        }

        /// <summary>
        /// 获取提醒时间
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private DateTime CalculateRemindDateTime(DateTime dt, int index)
        {
            // Index 1, and any index outside 2 to 9, leaves the reminder equal to the plan time.
            DateTime todown = dt;
            if (index == 2)
            {
                todown = dt.AddMinutes(-5);
            }
            else if (index == 3)
            {
                todown = dt.AddMinutes(-15);
            }
            else if (index == 4)
            {
                todown = dt.AddMinutes(-30);
            }
            else if (index == 5)
            {
                todown = dt.AddHours(-1);
            }
            else if (index == 6)
            {
                todown = dt.AddHours(-2);
            }
            else if (index == 7)
            {
                todown = dt.AddDays(-1);
            }
            else if (index == 8)
            {
                todown = dt.AddDays(-2);
            }
            else if (index == 9)
            {
                todown = dt.AddDays(-7);
            }
            return todown;
        }

        /// <summary>
        /// 阻止鼠标按下事件继续冒泡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateSelectorGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// 日期选择器切换上下月份时，默认为天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDateSelector_DisplayModeChanged(object sender, CalendarModeChangedEventArgs e)
        {
            // Whenever the user zooms the calendar out to the year or decade view, it is forced
            // back to month view.
            if (dateSelector.DisplayMode != CalendarMode.Month)
            {
                dateSelector.DisplayMode = CalendarMode.Month;
            }
        }

        #region 初始化提醒

        /// <summary>
        /// 初始化提醒
        /// </summary>
        private void InitReminData()
        {
            List<PopupInfo> remindDatas = GetRemindData();
            this.popupBtn.PopupInfos = remindDatas;
            popupBtn.SelectedPopupInfo = remindDatas.First();
            this.remindIndex = remindDatas.First().Index;
            // The handler only stores the index, so repeated subscriptions from repeated unchecks
            // all write the same value.
            popupBtn.selectedTypeEvent += OnPopupSelectedTypeEvent;
        }

        /// <summary>
        /// 下拉框数据返回
        /// </summary>
        /// <param name="obj"></param>
        private void OnPopupSelectedTypeEvent(PopupInfo obj)
        {
            // remindIndex is read only when Confirm is clicked.
            remindIndex = obj.Index;
        }

        #endregion

        #region 其他操作

        /// <summary>
        /// 绑定属性更改事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 属性更改处理
        /// </summary>
        /// <param name="PropertyName"></param>
        public void RaiseChange(string PropertyName)
        {
            // Raises PropertyChanged for the given property name; no property in this class calls
            // it.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PropertyName));
        }

        /// <summary>
        /// 获取提醒数据
        /// </summary>
        public List<PopupInfo> GetRemindData()
        {
            // The list order is significant. Each Index equals its position plus one, which Init's
            // PopupInfos[remindIndex - 1] depends on, and indexes 2 to 9 match the offsets in
            // getIndex and CalculateRemindDateTime: 5, 15 and 30 minutes, 1 and 2 hours, and 1, 2
            // and 7 days.
            return new List<PopupInfo>()
            {
                new PopupInfo { Index=1, Title=Application.Current.Resources["Pills_Remind_Custom"] as string },
                new PopupInfo { Index=2, Title=string.Format(Application.Current.Resources["Pills_DREMind"] as string, "5")},
                new PopupInfo { Index=3, Title=string.Format(Application.Current.Resources["Pills_DREMind"] as string, "15")},
                new PopupInfo { Index=4, Title=string.Format(Application.Current.Resources["Pills_DREMind"] as string, "30")},
                new PopupInfo { Index=5, Title=Application.Current.Resources["OneHourBefore"] as string },
                new PopupInfo { Index=6, Title=Application.Current.Resources["TwoHoursBefore"] as string },
                new PopupInfo { Index=7, Title=Application.Current.Resources["OneDaysBefore"] as string },
                new PopupInfo { Index=8, Title=Application.Current.Resources["TwoDaysBefore"] as string },
                new PopupInfo { Index=9, Title=Application.Current.Resources["OneWeekBefore"] as string },
            };
        }

        /// <summary>
        /// 按钮取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //取消设置
            SelectedDateTimeInfoEvent?.Invoke(this.PlanDatetime, this.RemindDateTime, true);
        }

        #endregion
    }
}
