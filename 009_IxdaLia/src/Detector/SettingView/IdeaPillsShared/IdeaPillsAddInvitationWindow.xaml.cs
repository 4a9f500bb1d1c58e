/*
 * Runs a small dialog that takes an account to invite into shared idea pills and closes once the
 * invitation is sent or no longer needed. Callers must use Show(vm) rather than the base Show,
 * because every handler reads _vm and the DataContext is set only there. Editing the text clears
 * the view model's InviteError and enables or disables the invite button. The invite handler
 * checks the account with the view model, adds the country code in front of phone accounts and
 * passes the result to InviteCommand.
 */
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.Setting.Common.Country;
using IxdaLia.UICommon.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxdaLia.Detector.SettingView.IdeaPillsShared
{
    /// <summary>
    /// IdeaPillsAddInvitationWindow.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaPillsAddInvitationWindow : Window
    {
        /// <summary>
        /// Set only by Show(vm) and shared with the parent view, so the error text and invitation
        /// list seen here are the parent's own state.
        /// </summary>
        IdeaPillsSharedViewModel _vm;

        public IdeaPillsAddInvitationWindow()
        {
            InitializeComponent();
        }

        public void Show(IdeaPillsSharedViewModel vm)
        {
            _vm = vm;
            DataContext = _vm;

            // The view model outlives this window, so an error left over from an earlier dialog is
            // cleared before the new one appears.
            _vm.InviteError = string.Empty;
            ShowInTaskbar = false;
            Show();
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is only valid while the left button is held, so the call is guarded.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnInvite_Click(object sender, RoutedEventArgs e)
        {
            // Closes when a partner is already in the "Shared" state, and skips the checks below.
            if (_vm.IdeaPillsInvitionList.Where(c => c.RelationShipDisplay == Application.Current.Resources["Shared"] as string).ToList().Count > 0)
            {
               this.Close();
               return;
            }


            // Empty or whitespace-only input returns without any message.
            var account = this.txtAccount.Text.Trim();
            if (string.IsNullOrEmpty(account))
            {
                return;
            }

            // isChina is true only when the selected code is exactly "+86".
            bool isChina = _country.CountryCode == "+86";
            if (!_vm.IsAccountAvailable(account, isChina))
            {
                // The button stays disabled until the next edit, when txtAccount_TextChanged
                // enables it again.
                btnInvite.IsEnabled = false;
                return;
            }


            // Phone accounts are sent with the code and one space in front, e.g. code "+86" and
            // text "12345" become "+86 12345"; other accounts are sent as trimmed text.
            if (_vm.IsPhoneAccout)
            {
                account = _country.CountryCode + " " + this.txtAccount.Text.Trim();
            }
            else
            {
                account = this.txtAccount.Text.Trim();
            }
    

            // When InviteCommand returns false the window stays open, so the user can correct the
            // account and try again.
            if (_vm.InviteCommand(account))
            {
                this.Close();
            }
        }

        private void stopBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void txtAccount_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            _vm.InviteError = string.Empty;
            // This test uses the untrimmed text, so whitespace enables the button; the empty check
            // in btnInvite_Click then ignores the click.
            if (string.IsNullOrEmpty(this.txtAccount.Text))
            {
                btnInvite.IsEnabled = false;
            }
            else
            {
                btnInvite.IsEnabled = true;
            }
        }

        private void btnloginModel_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the text raises TextChanged, which clears InviteError and disables the
            // invite button.
            this.txtAccount.Text = string.Empty;
        }
    }
}
