/*
 * Runs the shared idea pills settings page: it creates its own view model, mirrors two stored
 * settings into radio buttons, and sends row button clicks to view-model commands. Each row button
 * carries the item's Id as a long Tag, and SetSelectedItem turns that into vm.SelectedItem before
 * a command runs. At most one invitation window is open at a time; the field holding it is cleared
 * when the window closes. The add button tracks the invitation list and is enabled only while no
 * entry is "Shared" or "WaitInvite". Loading the view rereads the shared config, and unloading
 * calls CleanEvents on the view model.
 */
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.DataContract.Common;
using IxdaLia.DataContract.IdeaPillsShared;
using IxdaLia.Framework.Network;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.IdeaPills.Cloud;
using IxdaLia.Setting.Common.Country;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Controls;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.Detector.SettingView.IdeaPillsShared
{
    /// <summary>
    /// IdeaPillsSharedView.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaPillsSharedView : UserControl
    {
        /// <summary>
        /// The view model receives this view, and the same instance is handed to the invitation
        /// window, so both read and write the same list and error text.
        /// </summary>
        private IdeaPillsSharedViewModel vm;
        /// <summary>
        /// Non-null only while an invitation window is open; AddInvitationWindow uses it to refuse
        /// a second one.
        /// </summary>
        private IdeaPillsAddInvitationWindow addInvitationWindow;
        public IdeaPillsSharedView()
        {
            InitializeComponent();
            this.vm = new IdeaPillsSharedViewModel(this);
            DataContext = vm;

            // Loaded can fire again each time the control is shown again, and every time it does,
            // the config is read again.
            this.Loaded+= IdeaPillsSharedView_Loaded;
            this.Unloaded += IdeaPillsSharedView_Unloaded;

            // Subscribed once here; the handler reads the whole list after each change.
            vm.IdeaPillsInvitionList.CollectionChanged += IdeaPillsInvitionList_CollectionChanged;

            // The Checked handlers compare with the stored value before writing, so this initial
            // sync does not write the settings back.
            InitOperation();
        }

         void IdeaPillsSharedView_Loaded(object sender, RoutedEventArgs e)
        {
            new IdeaPillsSharedConfig().ReadIdeaPillsSharedConfig();
        }

        void IdeaPillsSharedView_Unloaded(object sender, RoutedEventArgs e)
        {
            this.vm.CleanEvents();
        }

        private void InitOperation()
        {
            // Exactly one button of each pair ends up checked, matching the stored flag.
            if (SFConfigAccessor.IsIdeaPillEnterNewLine())
            {
                setRadioButton2.IsChecked = true;
            }
            else
            {
                setRadioButton1.IsChecked = true;
            }

            if (SFConfigAccessor.IsPressedButtonToRecord())
            {
                IsPressedButton.IsChecked = true;
            }
            else
            {
                IsNoPressedButton.IsChecked = true;
            }
        }

        private void setRadioButton1_Checked(object sender, RoutedEventArgs e)
        {
            // The setting is written only when it differs from the stored value; the other three
            // handlers follow the same rule.
            if (SFConfigAccessor.IsIdeaPillEnterNewLine())
            {
                 SFConfigAccessor.SetIdeaPillEnterKey(false);
            }
        }

        private void setRadioButton2_Checked(object sender, RoutedEventArgs e)
        {
            if (!SFConfigAccessor.IsIdeaPillEnterNewLine())
            {
                 SFConfigAccessor.SetIdeaPillEnterKey(true);
            }
        }

        private void IsNoPressedButton_Checked(object sender, RoutedEventArgs e)
        {
            if (SFConfigAccessor.IsPressedButtonToRecord())
            {
                 SFConfigAccessor.SetIdeaPillRecordPattern(false);
            }
        }

        private void IsPressedButton_Checked(object sender, RoutedEventArgs e)
        {
            if (!SFConfigAccessor.IsPressedButtonToRecord())
            {
                 SFConfigAccessor.SetIdeaPillRecordPattern(true);
            }
        }

        public void ShowAddInvited()
        {
            // BeginInvoke queues the work on the UI thread and returns at once, so callers on
            // other threads can use this method, and the window opens later.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                AddInvitationWindow();
            }));
        }

        #region 方法
        public void InitializeData()
        {
            vm.InitShareStatus();
        }

        //邀请好友
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddInvitationWindow();
        }

        private void AddInvitationWindow()
        {
            // Checks run in order: an already open window, network, login token, then the pill
            // sync setting. Each failed check stops with a message box or a messenger notice.
            if (addInvitationWindow != null)
            {
                return;
            }
            //检测网络是否连接
            if (!Microsoft32.IsConnectedInternet)
            {
                SFMessageBox.Show(Application.Current.MainWindow, Application.Current.Resources["ConnectNetwork"] as string, "", true);
                return;
            }

            if (string.IsNullOrEmpty(SFNetworkAgent.Ins.Token))
            {
                // The notice is the resource text sent as an object under the "ToValvodexView"
                // token, so only recipients registered on that token get it.
                Messenger.Default.Send<object>(Application.Current.Resources["ToLoginValvodex"] as string, "ToValvodexView");
                return;
            }

            if (!SFConfigAccessor.IdeaPillSync())
            {

                Messenger.Default.Send<object>(Application.Current.Resources["ToPillSync"] as string, "ToValvodexView");
                return;
            }

            this.addInvitationWindow = new IdeaPillsAddInvitationWindow();
            var window = Window.GetWindow(this);
            // An owner is needed for CenterOwner to place the dialog over this view's window.
            this.addInvitationWindow.Owner = window;
            this.addInvitationWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            // The Closed handler is attached before showing, so the field is reset however the
            // dialog is closed.
            this.addInvitationWindow.Closed += AddInvitationWindow_Closed;
            this.addInvitationWindow.Show(this.vm);

           
        }

        private void AddInvitationWindow_Closed(object sender, EventArgs e)
        {
            this.addInvitationWindow = null;
        }

        //接受邀请
        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            // A confirmation appears only when pending shared pills exist and some entry is
            // waiting; its text names the first waiting entry's account.
            if (IdeaPillsShareModel.Ins.HasPendingSharePills())
            {
                var waitInviteList = vm.IdeaPillsInvitionList.Where(c => c.RelationShipDisplay == Application.Current.Resources["WaitInvite"] as string).ToList();
                if (waitInviteList.Count > 0)
                {
                    string tipString = string.Format(Application.Current.Resources["AcceptInviteTip"] as string, waitInviteList[0].Account);
                    string caption = Application.Current.Resources["ConfirmAcceptInviteTip"] as string;

                    if (SFMessageBoxEx.Show(Application.Current.MainWindow, tipString, caption, MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }
            }

            // When no row has the Tag's Id, SetSelectedItem leaves SelectedItem unchanged, so the
            // next lines act on the item selected before.
            this.SetSelectedItem(sender);
            vm.SelectedItem.IsStartSync = true;
            vm.AcceptInvitionCommand();
            // Accepting also closes any open invitation dialog; when none is open, the
            // null-conditional call does nothing.
            this.addInvitationWindow?.Close();
        }

        //拒绝邀请
        private void benRefuse_Click(object sender, RoutedEventArgs e)
        {
            this.SetSelectedItem(sender);
            vm.SelectedItem.IsStartSync = true;
            vm.RejectInvitionCommand();
        }

        //取消邀请
        private void btnCancelInv_Click(object sender, RoutedEventArgs e)
        {
            this.SetSelectedItem(sender);
            // A confirmation is asked only when pending shared pills exist; otherwise the
            // invitation is cancelled at once.
            if (IdeaPillsShareModel.Ins.HasPendingSharePills())
            {
                string tipString = Application.Current.Resources["CanelInviteTip"] as string;
                string caption = Application.Current.Resources["ConfirmCanelInviteTip"] as string;

                if (SFMessageBoxEx.Show(Application.Current.MainWindow, tipString, caption, MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                {
                    return;
                }
            }

            vm.SelectedItem.IsStartSync = true;
            vm.CancelInvitionCommand();
        }

        //解除共用
        private void btnRelieveShared_Click(object sender, RoutedEventArgs e)
        {
            this.SetSelectedItem(sender);

            string tipString = Application.Current.Resources["CanelSharedTip"] as string;
            string caption = Application.Current.Resources["ConfirmCanelSharedTip"] as string;

            // Ending a share always asks for confirmation, unlike the accept and cancel paths.
            if (SFMessageBoxEx.Show(Application.Current.MainWindow, tipString, caption, MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
            {
                return;
            }

            vm.SelectedItem.IsStartSync = true;
            vm.CancelSharedCommand();
        }

        private void btnRemoveShared_Click(object sender, RoutedEventArgs e)
        {
            this.SetSelectedItem(sender);
            vm.SelectedItem.IsStartSync = true;
            vm.CancelSharedCommand();
            // The row is also removed locally, which raises CollectionChanged and updates the list
            // visibility and the add button.
            vm.IdeaPillsInvitionList.Remove(vm.SelectedItem);
        }

        private void SetSelectedItem(object sender)
        {
            // The Tag must hold a boxed long; a boxed int or another type makes the cast throw
            // InvalidCastException.
            var tag = (sender as Button).Tag;
            long value = (long)tag;


            // If several rows share the Id, the first one is selected.
            var itemList = vm.IdeaPillsInvitionList.Where(c => c.Id == value).ToList();

            if (itemList.Count == 0)
            {
                return;
            }

            vm.SelectedItem = itemList.FirstOrDefault();
        }

        private void txtReadName_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (vm.SelectedItem != null)
            {
                // Edit mode is turned on for the current SelectedItem, which is not set by this
                // click.
                vm.SelectedItem.DevicecommentEdit = Visibility.Visible;
            }
        }

        #endregion

        #region 事件

        private void IdeaPillsInvitionList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The whole list is checked, so the list collapses only when no items remain.
            if (vm.IdeaPillsInvitionList.Count == 0)
            {
                this.ListViewContent.Visibility = Visibility.Collapsed;
                btnAdd.IsEnabled = true;
            }
            else
            {
                //邀请有可能被设置为拒绝邀请
                this.ListViewContent.Visibility = Visibility.Visible;
                // Example: a list holding only rejected entries enables the add button, while one
                // "WaitInvite" entry disables it.
                var acceptInviteList = vm.IdeaPillsInvitionList.Where(c => c.RelationShipDisplay == Application.Current.Resources["Shared"] as string
                || c.RelationShipDisplay == Application.Current.Resources["WaitInvite"] as string).ToList();
                btnAdd.IsEnabled = acceptInviteList.Count > 0 ? false : true;
            }
        }
        #endregion

        private void btnInvAgain_Click(object sender, RoutedEventArgs e)
        {
            this.SetSelectedItem(sender);
            vm.SelectedItem.IsStartSync = true;
            // A new invitation is sent with the invitee's Id, not the row's own Id.
            vm.AfreshInvite(vm.SelectedItem.Invitee.Id);
        }

        private void txtName_LostFocus(object sender, RoutedEventArgs e)
        {
            this.SaveRemark(sender);
        }

        private void txtName_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (System.Windows.Input.Key.Return == e.Key)
            {
                // Moving focus off the text box raises LostFocus, which saves the remark through
                // SaveRemark.
                this.IdeaPillsSharedUser.Focus();
            }
        }

        private void SaveRemark(object sender)
        {

            if (vm.SelectedItem != null)
            {
                // The editor is hidden first; when the sender is not a TextBox, nothing is saved.
                vm.SelectedItem.DevicecommentEdit = Visibility.Hidden;

                TextBox txt = sender as TextBox;
                if (txt != null)
                {
                    vm.Remark(txt.Text);
                }
            }
        }
    }
}
