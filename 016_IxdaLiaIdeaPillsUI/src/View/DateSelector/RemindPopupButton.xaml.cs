/*
 * Drop-down for picking a remind option: a list of PopupInfo items is shown in popupView, and a
 * click there sets the selection, notifies selectedTypeEvent subscribers and unchecks settingBtn.
 * Both properties write straight to the list box and raise PropertyChanged, so code and list stay
 * in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.UICommon.Controls.PopupButton;

namespace IxdaLia.IdeaPills.UI.View.DateSelector
{
  /// <summary>
  /// RemindPopupButton.xaml 的交互逻辑
  /// </summary>
  public partial class RemindPopupButton : UserControl, INotifyPropertyChanged
  {
    public event MouseLeftButtonDownEventHandler selectedTypeEvent = null;

    /// <summary>
    /// PopupButton Item，Item为条目类型
    /// </summary>
    public List<PopupInfo> PopupInfos
    {
      get => _popupInfos;
      set
      {
        // The list box gets the items directly instead of through a binding, so a new list must be
        // assigned here to show up.
        popupView.popupViewlistbox.ItemsSource = value;
        _popupInfos = value;
        RaiseChange("PopupInfos");
      }
    }

    /// <summary>
    /// PopupButton 被选择的条目
    /// </summary>
    public PopupInfo SelectedPopupInfo
    {
      get => _selectedPopupInfo;
      set
      {
        try
        {
          popupView.popupViewlistbox.SelectedItem = value;
          _selectedPopupInfo = value;

          RaiseChange("SelectedPopupInfo");
        }
        catch (Exception)
        {

          throw;
        }
      }
    }

    public RemindPopupButton()
    {
      InitializeComponent();
      popupView.PopupViewMouseLeftButtonDownEvent += PopupView_MouseLeftButtonDownEvent;
      this.IsVisibleChanged += RemindPopupButton_IsVisibleChanged;
    }

    /// <summary>
    /// Clears the toggle on any visibility change, shown or hidden, so the control never comes back
    /// with the button still checked.
    /// </summary>
    private void RemindPopupButton_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      var ischeck = settingBtn.IsChecked;
      if (ischeck == true)
      {
        settingBtn.IsChecked = false;
      }
    }

    /// <summary>
    /// Popup被点击事件
    /// </summary>
    /// <param name="item"></param>
    private void PopupView_MouseLeftButtonDownEvent(PopupInfo item)
    {
      try
      {
        // IsSelecting is true only while a click is being handled, letting PropertyChanged
        // listeners tell a click apart from a selection set in code.
        IsSelecting = true;
        SelectedPopupInfo = item;
        // Subscribers already see the new SelectedPopupInfo, because it is assigned first.
        selectedTypeEvent(item);
        settingBtn.IsChecked = false;
        IsSelecting = false;
      }
      catch
      {
        throw;
      }
    }

    public bool IsSelecting = false;
    List<PopupInfo> _popupInfos;
    PopupInfo _selectedPopupInfo;

    public event PropertyChangedEventHandler PropertyChanged;
    public void RaiseChange(string PropertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
    }
  }
}
