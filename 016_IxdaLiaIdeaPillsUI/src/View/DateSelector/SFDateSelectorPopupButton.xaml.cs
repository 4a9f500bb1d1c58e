/*
 * Provides a button that opens a popup holding a date selector view and tracks the chosen plan
 * time and reminder time. A pick made in the inner view becomes a new ItemDateInfo in
 * SelectedDateInfo and is sent out through SelectedDateTimeInfoEvent. The PlanDateTime and
 * RemindDateTime dependency properties carry bound values the other way, into SelectedDateInfo and
 * the view, without raising that event. Deleting, or setting PlanDateTime to null, resets both
 * times to null. IsExpanded drives the button's IsChecked state, and CurrentSharedPillStatus is
 * copied into a property that raises PropertyChanged.
 */
using IxdaLia.IdeaPill.Core;
using IxdaLia.IdeaPills.Core;
using System;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace IxdaLia.IdeaPills.UI.View.DateSelector
{
    public partial class SFDateSelectorPopupButton : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised with the new ItemDateInfo after a fresh pick in the popup and after a delete;
        /// changes that arrive through the PlanDateTime or RemindDateTime properties do not raise
        /// it.
        /// </summary>
        public event Action<ItemDateInfo> SelectedDateTimeInfoEvent;


        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(SFDateSelectorPopupButton), new FrameworkPropertyMetadata(false, IsExpandedPropertyChangeCallback));

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        /// <summary>
        /// Copies the current value onto dateSelectorBtn.IsChecked, so setting IsExpanded opens or
        /// closes the popup through the button.
        /// </summary>
        private static void IsExpandedPropertyChangeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var value = d.GetValue(IsExpandedProperty);

            if (value != null && value is bool)
            {
                (d as SFDateSelectorPopupButton).dateSelectorBtn.IsChecked = (bool)value;
            }
        }


        public static readonly DependencyProperty IsInputProperty =
            DependencyProperty.Register("IsInput", typeof(bool), typeof(SFDateSelectorPopupButton));

        #region 已选择的ItemDateInfo
        private ItemDateInfo  _selectedDateInfo;

        /// <summary>
        /// Each change assigns a new ItemDateInfo and never edits the old one in place, so every
        /// change raises a notification for bindings on this control.
        /// </summary>
        public ItemDateInfo SelectedDateInfo
        {
            get { return _selectedDateInfo; }
            set { _selectedDateInfo = value; RaiseChange("SelectedDateInfo"); }
        }



        #endregion

        public bool IsInput
        {
            get { return (bool)GetValue(IsInputProperty); }
            set { SetValue(IsInputProperty, value); }
        }


        public SFDateSelectorPopupButton()
        {
            InitializeComponent();
            // Marking mouse-down and right-button-up as handled inside the popup stops those
            // events from routing on past it.
            this.popup1.MouseDown += (s, e) => e.Handled = true;
            this.popup1.PreviewMouseRightButtonUp += (s, e) => e.Handled = true;
            // The callback gets the popup size (popupSize) and the button size (targetSize) and returns four
            // candidate spots, tried in order: above, below, left, right. In the first two, the
            // popup's right edge lines up with the button's right edge. With a popup 200x150 and a
            // button 40x30, the first spot is (-160, -150), directly above the button. The next is
            // (-160, 34), 4 px below it. The side spots are centred vertically at -(150-30)/2 =
            // -60.
            this.popup1.CustomPopupPlacementCallback = (popupSize, targetSize, offset) =>
            {
                CustomPopupPlacement above = new CustomPopupPlacement(new Point(-popupSize.Width + targetSize.Width, -popupSize.Height), PopupPrimaryAxis.Vertical);
                CustomPopupPlacement below = new CustomPopupPlacement(new Point(-popupSize.Width + targetSize.Width, targetSize.Height + 4), PopupPrimaryAxis.Vertical);
                CustomPopupPlacement left = new CustomPopupPlacement(new Point(-popupSize.Width - 4, -(popupSize.Height - targetSize.Height) / 2), PopupPrimaryAxis.Horizontal);
                CustomPopupPlacement right = new CustomPopupPlacement(new Point(targetSize.Width + 4, -(popupSize.Height - targetSize.Height) / 2), PopupPrimaryAxis.Horizontal);
                return new CustomPopupPlacement[] { above, below, left, right };
            };
            // Picks made in the inner view come back through selectedTime.
            this.dateSelectorView.SelectedDateTimeInfoEvent += selectedTime;
        }

        /// <summary>
        /// 选择日期后响应
        /// </summary>
        /// <param name="planDateTime"></param>
        /// <param name="remindDateTime"></param>
        /// <param name="isRePick">是否重新选择, false=选择, true=重新选择</param>

        private void selectedTime(DateTime? planDateTime, DateTime? remindDateTime, bool isRePick = false)
        {
            // A fresh pick stores the times and notifies subscribers. A re-pick stores nothing and
            // instead pushes the last stored times back into the view; if nothing was stored yet,
            // the null-conditional reads pass two nulls.
            if (!isRePick)
            {
                SelectedDateInfo = new ItemDateInfo() { RemindDateTime = remindDateTime, PlanDateTime = planDateTime };
                SelectedDateTimeInfoEvent?.Invoke(SelectedDateInfo);
            }
            else
            {
                dateSelectorView.SetDateTimeAndRemind(SelectedDateInfo?.PlanDateTime, SelectedDateInfo?.RemindDateTime);
            }
            //因为每次选择完成后需要隐藏popup, 重新打开时不选择
            dateSelectorBtn.IsChecked = false;
        }


        #region 依赖属性

        #region 计划时间
        public static readonly DependencyProperty PlanDateTimeProperty =
          DependencyProperty.Register("PlanDateTime", typeof(DateTime?), typeof(SFDateSelectorPopupButton), new FrameworkPropertyMetadata(null, PlanDateTimePropertyChangeCallback));
        //计划时间
        public DateTime? PlanDateTime
        {
            get { return (DateTime?)GetValue(PlanDateTimeProperty); }
            set { SetValue(PlanDateTimeProperty, value); }
        }

        /// <summary>
        /// A null plan time clears both times in SelectedDateInfo and in the view, not only the
        /// plan time. For example, if PlanDateTime becomes null while RemindDateTime holds a value,
        /// SelectedDateInfo gets two nulls, but the RemindDateTime property itself keeps its value.
        /// </summary>
        static void PlanDateTimePropertyChangeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var value = d.GetValue(PlanDateTimeProperty);

            var control = d as SFDateSelectorPopupButton;
            if (value == null)
            {
                control.ClearDateTimeControl();
                return;
            }
            if (value is DateTime)
            {
                // Pairs the new plan time with whatever RemindDateTime currently holds, which may
                // be null.
                control.ReSetPlanDateTimeAndRemind((DateTime)value, control.RemindDateTime);
            }
        }

        #endregion

        #region 提醒时间
        public static readonly DependencyProperty RemindDateTimeProperty =
          DependencyProperty.Register("RemindDateTime", typeof(DateTime?), typeof(SFDateSelectorPopupButton), new FrameworkPropertyMetadata(null, RemindDateTimePropertyChangeCallback));
        //提醒时间
        public DateTime? RemindDateTime
        {
            get { return (DateTime?)GetValue(RemindDateTimeProperty); }
            set { SetValue(RemindDateTimeProperty, value); }
        }

        static void RemindDateTimePropertyChangeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only a non-null reminder is applied, paired with the current PlanDateTime. Setting
            // RemindDateTime to null leaves SelectedDateInfo and the view unchanged.
            var value = d.GetValue(RemindDateTimeProperty);

            if (value != null && value is DateTime)
            {
                (d as SFDateSelectorPopupButton).ReSetPlanDateTimeAndRemind((d as SFDateSelectorPopupButton).PlanDateTime, (DateTime)value);
            }
        }

        /// <summary>
        /// Neither this method nor the property callbacks raise SelectedDateTimeInfoEvent, so
        /// values that come in through bindings are not sent back out to subscribers.
        /// </summary>
        private void ReSetPlanDateTimeAndRemind(DateTime? planDateTime, DateTime? remindDataTime)
        {
            SelectedDateInfo = new ItemDateInfo() { PlanDateTime = planDateTime, RemindDateTime = remindDataTime };
            dateSelectorView.SetDateTimeAndRemind(SelectedDateInfo.PlanDateTime, SelectedDateInfo.RemindDateTime);
        }

        #endregion

        #endregion


        /// <summary>
        /// Clears first, then raises the event with the now-empty ItemDateInfo, so subscribers
        /// receive both times as null rather than a null object.
        /// </summary>
        private void deleteClick(object sender, RoutedEventArgs e)
        {
            ClearDateTimeControl();
            SelectedDateTimeInfoEvent?.Invoke(SelectedDateInfo);
        }

        /// <summary>
        /// Unlike the delete handler, this does not raise SelectedDateTimeInfoEvent.
        /// </summary>
        public void ClearDateTimeControl()
        {
            SelectedDateInfo = new ItemDateInfo() { PlanDateTime = null, RemindDateTime = null };
            dateSelectorView.SetDateTimeAndRemind(null, null);
        }

        #region 动态显示分享图符号

        /// <summary>
        ///  取得分享的状态
        /// </summary>
        public SharedPillStatus SharedPillStatus
        {
            get { return _sharedPillStatus; }
            set { _sharedPillStatus = value; RaiseChange("SharedPillStatus"); }
        }

        private SharedPillStatus _sharedPillStatus;


        /// <summary>
        /// 设置UI界面分享图标的显示状态
        /// </summary>
        public SharedPillStatus CurrentSharedPillStatus
        {
            get { return (SharedPillStatus)GetValue(CurrentSharedPillStatusProperty); }
            set { SetValue(CurrentSharedPillStatusProperty, value); }
        }

        public static readonly DependencyProperty CurrentSharedPillStatusProperty =
            DependencyProperty.Register("CurrentSharedPillStatus", typeof(SharedPillStatus), typeof(SFDateSelectorPopupButton), new FrameworkPropertyMetadata(default(SharedPillStatus), IDCurrentSharedPillStatusChangeCallback));
        private static void IDCurrentSharedPillStatusChangeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A boxed enum value is never null, so every change is copied into SharedPillStatus,
            // which raises PropertyChanged for anything bound to it.
            var value = d.GetValue(CurrentSharedPillStatusProperty);

            if (value != null && value is SharedPillStatus)
            {
                (d as SFDateSelectorPopupButton).SharedPillStatus = (SharedPillStatus)value;
            }
        }


        #endregion

        #region VMBase+INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaiseChange(string PropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PropertyName));
        }
        #endregion
        //右击时设置菜单项是否可用
        private void ContextMenu_Placement(object sender, MouseButtonEventArgs e)
        {
            if ((sender as Grid)?.ContextMenu != null)
            {
                foreach (var child in (sender as Grid).ContextMenu.Items)
                {
                    // The delete item is found by the text of its Tag. It is enabled only when a
                    // plan time exists, so a reminder without a plan time leaves it disabled.
                    if ((child as MenuItem).Tag.ToString() == "DeleteMenu")
                    {
                        (child as MenuItem).IsEnabled = SelectedDateInfo != null && SelectedDateInfo.IsExistPlanTime;
                    }
                }
            }
        }
    }

    public class ItemDateInfo
    {
        public DateTime? RemindDateTime { get; set; }
        public DateTime? PlanDateTime { get; set; }

        /// <summary>
        /// Returns null when there is no plan time. Otherwise both times are formatted by
        /// IdeaPillUtils, so a reminder is only shown alongside a plan time.
        /// </summary>
        public string ShowDateTime
        {
            get
            {
                string result = null;
                if (PlanDateTime != null)
                {
                    result = IdeaPillUtils.GetDateTimeFormatInfoWithCurrentDateTime(PlanDateTime.Value, RemindDateTime);
                }
                return result;
            }
        }

        /// <summary>
        /// The control's context menu uses this to decide whether the delete item is enabled.
        /// </summary>
        public bool IsExistPlanTime
        {
            get
            {
                return PlanDateTime != null;
            }
        }

    }
}
