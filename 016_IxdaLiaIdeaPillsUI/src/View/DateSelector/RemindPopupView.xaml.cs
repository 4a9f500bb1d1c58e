/*
 * List view for remind options that reports a left-button press as the list box's current
 * PopupInfo to one callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IxdaLia.UICommon.Controls.PopupButton;

namespace IxdaLia.IdeaPills.UI.View.DateSelector
{
  /// <summary>
  /// RemindPopupView.xaml 的交互逻辑
  /// </summary>
  public partial class RemindPopupView : UserControl
  {
    public Action<PopupInfo> PopupViewMouseLeftButtonDownEvent = null;

    public RemindPopupView()
    {
      InitializeComponent();
    }

    private void Listbox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // Passes whatever is selected when the press arrives, or null if nothing is selected.
      PopupViewMouseLeftButtonDownEvent?.Invoke(((ListBox)sender).SelectedItem as PopupInfo);
    }

    private void popupViewlistbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // SelectionChanged bubbles, so marking it handled keeps it from reaching enclosing
      // selectors.
      e.Handled = true;
    }
  }
}
