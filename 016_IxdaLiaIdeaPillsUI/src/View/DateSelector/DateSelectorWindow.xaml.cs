/*
 * Hosts a date selector as a dismissible overlay, seeds it with the current plan and remind times,
 * and passes a confirmed choice on as one ItemDateInfo. Confirm, cancel and a mouse-up outside the
 * inner view each close it by removing it from its parent Panel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxdaLia.IdeaPills.UI.View.DateSelector
{
  /// <summary>
  /// DateSelectorWindow.xaml 的交互逻辑
  /// </summary>
  public partial class DateSelectorWindow : UserControl
  {
    public event Action<ItemDateInfo> SelectedDateTimeInfoEvent = null;

    public DateSelectorWindow(DateTime? planDatetime, DateTime? remindDatetime)
    {
      InitializeComponent();
      dateSelectorView.SetDateTimeAndRemind(planDatetime, remindDatetime);
      dateSelectorView.SelectedDateTimeInfoEvent += DateSelectorView_SelectedDateTimeInfoEvent;
    }

    /// <summary>
    /// Cancel skips the notification but still falls through to the removal below, so the overlay
    /// closes either way.
    /// </summary>
    private void DateSelectorView_SelectedDateTimeInfoEvent(DateTime? planDateTime, DateTime? remindDatetime, bool isCancle = false)
    {
      if (!isCancle)
      {
        ItemDateInfo itemDate = new ItemDateInfo();
        itemDate.RemindDateTime = remindDatetime;
        itemDate.PlanDateTime = planDateTime;

        SelectedDateTimeInfoEvent?.Invoke(itemDate);
      }
      System.Windows.Controls.Panel parent = (System.Windows.Controls.Panel)Parent;
      parent?.Children?.Remove(this);
    }

    private void DateSelectorView_MouseUp(object sender, MouseButtonEventArgs e)
    {
      // Handling the mouse-up stops it from bubbling up, so clicks inside the selector never reach
      // the outer close handler.
      e.Handled = true;
    }

    private void DateSelectorWindow_MouseUp(object sender, MouseButtonEventArgs e)
    {
      System.Windows.Controls.Panel parent = (System.Windows.Controls.Panel)Parent;
      parent?.Children?.Remove(this);
    }
  }
}
