/*
 * A user control for picking a pill color from a group of radio-style buttons, keeping the
 * SelectedPillColor dependency property and the checked button in step. Setting the property
 * checks the matching button, and checking a button invokes the ColorButtonChecked callback. Mouse
 * presses and number-key shortcuts both pass through SwitchPillType, which asks the user to
 * confirm in a message box when the shared button is currently checked. A single left press
 * anywhere in the panel sets IsEditing on an IdeaPillShowModel data context.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.Core;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Controls;
using IxdaLia.SettingView;

namespace IxdaLia.IdeaPills.UI.View
{
    /// <summary>
    /// ColorSelector.xaml 的交互逻辑
    /// </summary>
    public partial class ColorSelector : UserControl
    {
        public ColorSelector()
        {
            this.InitializeComponent();
        }

        public PillColor SelectedPillColor
        {
            get { return (PillColor)GetValue(SelectedPillColorProperty); }
            set { SetValue(SelectedPillColorProperty, value); }
        }

        /// <summary>
        /// Using a DependencyProperty as the backing store for SelectedPillColor.  This enables animation, styling, binding, etc...
        /// </summary>
        public static readonly DependencyProperty SelectedPillColorProperty =
            DependencyProperty.Register("SelectedPillColor", typeof(PillColor), typeof(ColorSelector), new PropertyMetadata(OnSelectedPillColorChanged));

        /// <summary>
        /// Reads the value back from the dependency object instead of using e.NewValue, and ignores
        /// null or non-PillColor values; a color with no case here leaves the checked buttons
        /// unchanged.
        /// </summary>
        private static void OnSelectedPillColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var newPillColorObj = d.GetValue(SelectedPillColorProperty);
            if (newPillColorObj == null || !(newPillColorObj is PillColor))
                return;

            var self = d as ColorSelector;
            PillColor newPillColor = (PillColor)newPillColorObj;
            switch (newPillColor)
            {
                case PillColor.PillColorBlue:
                    self.blueButton.IsChecked = true;
                    break;
                case PillColor.PillColorPurple:
                    self.purpleButton.IsChecked = true;
                    break;
                case PillColor.PillColorRed:
                    self.redButton.IsChecked = true;
                    break;
                case PillColor.PillColorYellow:
                    self.yellowButton.IsChecked = true;
                    break;
                case PillColor.PillColorGreen:
                    self.greenButton.IsChecked = true;
                    break;
                case PillColor.PillColorShared:
                    self.sharedButton.IsChecked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only single left presses count: a double click is marked handled so it goes no further,
        /// while a single press sets IsEditing when the data context is an IdeaPillShowModel.
        /// </summary>
        private void StackPanel_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left)
                return;

            if (e.ClickCount > 1)
            {
                e.Handled = true;
                return;
            }
            var viewModule = DataContext as IdeaPillShowModel;
            if (viewModule != null)
            {
                viewModule.IsEditing = true;
            }
        }

        /// <summary>
        /// Invoked with the button that was checked; when nothing is assigned, the null-conditional
        /// call does nothing.
        /// </summary>
        public Action<object> ColorButtonChecked;
        private void SFImageRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            ColorButtonChecked?.Invoke(sender);
        }

        /// <summary>
        /// 响应快捷键的事件
        /// </summary>
        public void ShortCutKeyEvent()
        {
            // Keys 1 to 5 select blue, red, yellow, green and purple, tested from 1 upward so the
            // lowest held key wins; holding 2 and 4 together selects red.
            if (Keyboard.IsKeyDown(Key.D1))
            {
                SelectPillType(blueButton);
                return;
            }
            if (Keyboard.IsKeyDown(Key.D2))
            {
                SelectPillType(redButton);
                return;
            }
            if (Keyboard.IsKeyDown(Key.D3))
            {
                SelectPillType(yellowButton);
                return;
            }
            if (Keyboard.IsKeyDown(Key.D4))
            {
                SelectPillType(greenButton);
                return;
            }
            if (Keyboard.IsKeyDown(Key.D5))
            {
                SelectPillType(purpleButton);
                return;
            }
            if (Keyboard.IsKeyDown(Key.D6))
            {
                // Key 6 raises a synthetic left press on the shared button so its preview handler
                // runs the same confirmation as a real click, then checks the button only when a
                // share relation has been created.
                sharedButton.RaiseEvent(new MouseButtonEventArgs(Mouse.PrimaryDevice, Environment.TickCount, MouseButton.Left)
                { RoutedEvent = SFImageRadioButton.PreviewMouseLeftButtonDownEvent });
                if (IdeaPillDataService.Get().ShareRelationStatus != ShareRelationShip.RELATION_NOT_CREATED)
                {
                    sharedButton.IsChecked = true;
                }
            }

        }

        /// <summary>
        /// Leaving the press unhandled lets it reach the button so it becomes checked; marking it
        /// handled when the user cancels keeps the current selection.
        /// </summary>
        private void SFImageRadioButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (SwitchPillType((ToggleButton)sender))
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Returns true at once when the shared button is not checked; otherwise returns true only
        /// after the user confirms OK in a message box owned by this control's window, in which
        /// case it also checks the target button before returning.
        /// </summary>
        private bool SwitchPillType(ToggleButton button)
        {
            if (sharedButton.IsChecked == true)
            {
                string content = string.Format(Application.Current.Resources["ColorSelectorSwitchFromShareTips"] as string);
                string caption = Application.Current.Resources["BtnFeedbackTip"] as string;
                string OkCancelbutton = Application.Current.Resources["BtnOK"] as string;
                string CancelBtnText = Application.Current.Resources["BtnCancel"] as string;
                if (SFMessageBoxEx.Show(Window.GetWindow(this), content, caption,
                    MessageBoxButton.OKCancel, new List<string> { OkCancelbutton, CancelBtnText }, MessageBoxImage.None, WindowStartupLocation.CenterOwner) == MessageBoxResult.Cancel)
                {
                    return false;
                }
                button.IsChecked = true;
            }
            return true;
        }

        /// <summary>
        /// Used by the keyboard shortcuts, where no real click would check the button, so it checks
        /// the button itself once SwitchPillType allows the switch.
        /// </summary>
        private void SelectPillType(ToggleButton button)
        {
            if (SwitchPillType(button))
            {
                button.IsChecked = true;
            }
        }
    }
}
