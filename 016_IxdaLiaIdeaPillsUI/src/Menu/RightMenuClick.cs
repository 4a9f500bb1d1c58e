/*
 * Builds WPF context menus for idea pills, the recycle-bin nav entry and attachments, wiring pill
 * and nav items to private click handlers. AddMenuItem and AddNavRecycledRightMenuItem store the
 * view model and selection in fields when the menu is built, and the handlers read those fields
 * later when an item is clicked, so each handler acts on whatever the most recent build call
 * stored. AddAccessoryMenuItem attaches no handlers; its items carry only MenuType tags for the
 * caller to act on, as does the property item in the pill menu.
 */
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.Model;
using IxdaLia.IdeaPills.UI.ViewModels;
using IxdaLia.Infrastructure;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Enums;
using IxdaLia.UICommon.Message;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.IdeaPills.UI.Menu
{
    public class RightMenuClick : IRightMenuClick
    {
        /// <summary>
        /// View model used by every click handler. AddMenuItem and AddNavRecycledRightMenuItem set
        /// it, and it stays null until one of them has run.
        /// </summary>
        private SFIdeaPillsViewModel _sFVwViewModel;

        /// <summary>
        /// Selection captured when the pill menu is built. The handlers change and pass on this
        /// same list and do not query the current selection again.
        /// </summary>
        private List<IdeaPillShowModel> _selectedIdeaPills;

        private IdeaPillNavMenuShowModel _selectedNavMenu;

        /// <summary>
        /// The add nav recycled right menu item.
        /// </summary>
        /// <param name="leftMenu">
        /// The left menu.
        /// </param>
        /// <param name="navMenuModel"> The Nav Menu Model.</param>
        /// <param name="vm"> The View Model.</param>
        public void AddNavRecycledRightMenuItem(ContextMenu leftMenu, IdeaPillNavMenuShowModel navMenuModel, SFIdeaPillsViewModel vm)
        {
            // Only the removed-items container gets the clear item; any other container type
            // leaves the menu and the fields unchanged.
            if (navMenuModel.ContainerType == PillContainer.PillContainerRemoved)
            {
                this._selectedNavMenu = navMenuModel;
                this._sFVwViewModel = vm;
                var clearMenuItem = new MenuItem();
                clearMenuItem.Header = Application.Current.Resources[Strings.KEY_MenuClearClick] as string;
                clearMenuItem.Click += this.ClearRecycledDetailReq;

                // The clear item stays visible but is disabled when the view shows no pills (count
                // of zero or less).
                if (vm.CurrentShowIdeaPills.Count <= 0)
                {
                    clearMenuItem.IsEnabled = false;
                }

                leftMenu.Items.Add(clearMenuItem);
            }
        }

        private void ClearRecycledDetailReq(object sender, RoutedEventArgs e)
        {
            // Runs the view model's clear command with the routed event args as its parameter.
            this._sFVwViewModel.ClearRecycledCommand.Execute(e);
        }

        /// <summary>
        /// The add menu item.
        /// </summary>
        /// <param name="rightMenu">
        /// The right menu.
        /// </param>
        /// <param name="selectedIdeaPills">
        /// The selected idea pill.
        /// </param>
        /// <param name="vm">
        /// The view model.
        /// </param>
        public void AddMenuItem(ContextMenu rightMenu, List<IdeaPillShowModel> selectedIdeaPills, SFIdeaPillsViewModel vm)
        {
            // A null or empty selection adds nothing and keeps the view model and selection stored
            // by any earlier call.
            if (selectedIdeaPills == null || !selectedIdeaPills.Any())
            {
                return;
            }

            this._sFVwViewModel = vm;
            this._selectedIdeaPills = selectedIdeaPills;

            // The branch is chosen from the first selected pill only. For example, if the first
            // pill is finished and the others are not, the whole selection still gets the
            // finished-view menu.
            if (selectedIdeaPills[0].IsInFinished)
            {
                // Completed & UnFinished
                var markUnFinishedMenu = new MenuItem();
                markUnFinishedMenu.Header = Application.Current.Resources[Strings.KEY_MenuUnCompletedClick] as string;
                markUnFinishedMenu.Click += this.MarkUnDoneReq;
                markUnFinishedMenu.Tag = Strings.KEY_MenuUnCompletedClick;
                rightMenu.Items.Add(markUnFinishedMenu);

                // Delete
                var deleteMenu = new MenuItem();
                deleteMenu.Header = Application.Current.Resources[Strings.KEY_MenuDeleteClick] as string;
                deleteMenu.Click += this.DeleteIdeaPillReq;
                deleteMenu.Tag = Strings.KEY_MenuDeleteClick;
                rightMenu.Items.Add(deleteMenu);
            }
            else if (selectedIdeaPills[0].IsInRecycleBin)
            {
                // Recyled Bin
                var restoreMenu = new MenuItem();
                restoreMenu.Header = Application.Current.Resources[Strings.KEY_MenuRestoreClick] as string;
                restoreMenu.Click += this.RestoreRecycledReq;
                restoreMenu.Tag = Strings.KEY_MenuRestoreClick;
                rightMenu.Items.Add(restoreMenu);

                var deleteMenu = new MenuItem();
                // This item removes pills permanently through EmptyRecycledReq, which asks for
                // confirmation first. Its Tag reuses the delete key.
                deleteMenu.Header = Application.Current.Resources[Strings.KEY_MenuEmptyClick] as string;
                deleteMenu.Click += this.EmptyRecycledReq;
                deleteMenu.Tag = Strings.KEY_MenuDeleteClick;
                rightMenu.Items.Add(deleteMenu);
            }
            else
            {
                // If even one pill is done, only the undo item is offered. For example, with three
                // pills of which one is done, clicking it sets all three to not done.
                if (selectedIdeaPills.Any(p => p.Is_Done))
                {
                    var markUnDoneMenu = new MenuItem();
                    markUnDoneMenu.Header = Application.Current.Resources[Strings.KEY_MenuUnCompletedClick] as string;
                    markUnDoneMenu.Click += this.MarkUnDoneReq;
                    markUnDoneMenu.Tag = Strings.KEY_MenuUnCompletedClick;
                    rightMenu.Items.Add(markUnDoneMenu);
                }
                else
                {
                    var markDoneMenu = new MenuItem();
                    markDoneMenu.Header = Application.Current.Resources[Strings.KEY_MenuDoneClick] as string;
                    markDoneMenu.Click += this.MarkDoneReq;
                    markDoneMenu.Tag = Strings.KEY_MenuDoneClick;
                    rightMenu.Items.Add(markDoneMenu);
                }

                var addAccessoryMenu = new MenuItem();
                addAccessoryMenu.Header = Application.Current.Resources[Strings.KEY_SFNav_AddAccessoryMenuItem] as string;
                // The add-attachment item runs OpenReminder, which works on the view model's
                // SelectedIdeaPill.
                addAccessoryMenu.Click += this.OpenReminder;
                addAccessoryMenu.Tag = Strings.KEY_AddAccessory;
                rightMenu.Items.Add(addAccessoryMenu);

                var fSprtr = new Separator();
                rightMenu.Items.Add(fSprtr);

                var property = new MenuItem();
                property.Header = Application.Current.Resources[Strings.KEY_IdeaPillPropertyClick] as string;
                // The view (SetEventHandler) opens the plan/remind time window for this tag.
                property.Tag = IxdaLia.Infrastructure.IxdaLiaSetting.ResourcesDictionaryKeys.IdeaPillSetPlanTime;
                rightMenu.Items.Add(property);

                // Plan and reminder settings apply to a single pill, so the property item is
                // disabled when more than one is selected.
                if (selectedIdeaPills.Count > 1)
                {
                    property.IsEnabled = false;
                }

                var sctdMenu = new Separator();
                rightMenu.Items.Add(sctdMenu);

                // Delete to recycle
                var deleteMenu = new MenuItem();
                deleteMenu.Header = Application.Current.Resources[Strings.KEY_SFNav_MoveToRecycleBinMenuItem] as string;
                deleteMenu.Click += this.DeleteIdeaPillReq;
                deleteMenu.Tag = Strings.KEY_DeleteIdeaPill;
                rightMenu.Items.Add(deleteMenu);

                // Delete Menu
                var removeIdeaPillMenu = new MenuItem();
                removeIdeaPillMenu.Header = Application.Current.Resources[Strings.KEY_MenuDeleteClick] as string;
                removeIdeaPillMenu.Click += this.DeleteIdeaPillReq;
                removeIdeaPillMenu.Tag = Strings.KEY_MenuDeleteClick;
                rightMenu.Items.Add(removeIdeaPillMenu);
            }
        }

        /// <summary>
        /// Wired to the add-attachment item; it adds attachments to the view model's SelectedIdeaPill
        /// rather than to the stored selection.
        /// </summary>
        private void OpenReminder(object sender, RoutedEventArgs e)
        {
            // Without a view model, a selected pill or an attachment collection there is nothing
            // to add to, so the method returns quietly.
            if (this._sFVwViewModel == null || this._sFVwViewModel.SelectedIdeaPill == null ||
                this._sFVwViewModel.SelectedIdeaPill.Attachments == null)
            {
                return;
            }

            try
            {
                // 附件数量检查
                if (this._sFVwViewModel.SelectedIdeaPill.Attachments.Count >= 14)
                {
                    MsgBox.ShowMsg(
                        string.Format(
                            Application.Current.Resources[Strings.KEY_UploadMultipleFiles_ErrorMsg_1] as string,
                            Constant.MAX_ACCESSORYNUMBER));
                    return;
                }

                // A null or empty result means no files were chosen, and nothing changes.
                var files = IdeaPillUtils.AddAccessoryWithDialog();
                if (files != null && files.Count > 0)
                {
                    // If IdeaPillUtils rejects the chosen files, the method returns without
                    // showing its own message here.
                    if (!IdeaPillUtils.IsAllowUploadNewAccessory(
                        this._sFVwViewModel.SelectedIdeaPill.Attachments.ToList(),
                        files))
                    {
                        return;
                    }
                    // Checks the combined count. For example, 12 existing plus 3 chosen is 15,
                    // which is over 14, so all three are rejected; 12 plus 2 is exactly 14 and is
                    // allowed.
                    if (this._sFVwViewModel.SelectedIdeaPill.Attachments.Count + files.Count > 14)
                    {
                        MsgBox.ShowMsg(
                            string.Format(
                                Application.Current.Resources[Strings.KEY_UploadMultipleFiles_ErrorMsg_1] as string,
                                Constant.MAX_ACCESSORYNUMBER));
                        return;
                    }

                    foreach (var item in files)
                    {
                        // Each file is saved through the data service first. Only a successful
                        // save adds it to the collection and sets the flag, so files that fail are
                        // skipped and the rest can still be added.
                        if (IdeaPillDataService.Get().AddIdeaPillAttachment(this._sFVwViewModel.SelectedIdeaPill, item))
                        {
                            this._sFVwViewModel.SelectedIdeaPill.Attachments.Add(item);
                            this._sFVwViewModel.SelectedIdeaPill.IsExistedAttachment = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialog, the checks or the service are logged with a prefix
                // and are not rethrown.
                Log.Message("[IdeaPillHelper.AddMenuItem]" + ex.ToString());
            }
        }

        private void RestoreRecycledReq(object sender, RoutedEventArgs e)
        {
            // Restores the selection captured when the menu was built.
            this._sFVwViewModel.RestoreRecycleIdeaPills(this._selectedIdeaPills);
        }

        private void EmptyRecycledReq(object sender, RoutedEventArgs e)
        {
            var detailMessage = Application.Current.Resources[Strings.KEY_GLOB_Confirm] as string;
            // The removal is permanent, so a Yes/No confirmation is shown first; any answer other
            // than Yes does nothing.
            if (MsgBox.ShowMsg(Application.Current.Resources[Strings.KEY_MenuSureToEmptyClick] as string, detailMessage, MessageBoxButton.YesNo) ==
                   MessageBoxResult.Yes)
            {
                this._sFVwViewModel.AbsolutelyRemoveIdeaPills(this._selectedIdeaPills);
            }
        }

        private void DeleteIdeaPillReq(object sender, RoutedEventArgs e)
        {
            // Used by both delete items in the pill menu and by the delete item in the finished
            // branch.
            this._sFVwViewModel.RemoveSelectedItems(this._selectedIdeaPills);
        }

        private void MarkDoneReq(object sender, RoutedEventArgs e)
        {
            // Sets the done flag on the models before the view model handles the finished state.
            this._selectedIdeaPills.ForEach(p => { p.Is_Done = true; });
            this._sFVwViewModel.FinishSelectedPills(this._selectedIdeaPills);
        }

        /// <summary>
        /// The mark completed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void MarkUnDoneReq(object sender, RoutedEventArgs e)
        {
            // Clears the done flag on every selected pill, including those that were not done.
            this._selectedIdeaPills.ForEach(p => { p.Is_Done = false; });
            this._sFVwViewModel.MarkUnFinishedIdeaPills(this._selectedIdeaPills);
        }

        /// <summary>
        /// 向右键菜单添加文件/文件夹相关的选项
        /// </summary>
        public void AddAccessoryMenuItem(ContextMenu rightMenu, List<AccessoryInfo> selectedAccessorys)
        {
            if (selectedAccessorys == null || selectedAccessorys.Count == 0)
            {
                return;
            }
            // If any selected attachment is still downloading, the open, add and delete items are
            // disabled.
            bool isDownloading = selectedAccessorys.FindAll(p => p.IsDownloading).Count > 0;
            // 打开文件
            var open = new MenuItem();
            string name = selectedAccessorys[0].FileName;
            // Long names are shortened to fit 50 characters, keeping the extension taken from
            // FullFileName. For example, a 60-character name with ".docx" becomes its first 45
            // characters plus "..." plus ".docx". If FullFileName is blank, the extension is
            // empty, so the first 50 characters are followed by "...".
            if (selectedAccessorys[0].FileName.Length > 50)
            {
                //如果文件名大于50，取前50个字符，将名字替换
                string ext = string.Empty;
                if (!string.IsNullOrWhiteSpace(selectedAccessorys[0].FullFileName))
                {
                    ext = System.IO.Path.GetExtension(selectedAccessorys[0].FullFileName);
                }
                name = selectedAccessorys[0].FileName.Substring(0, 50 - ext.Length) + "..." + ext;
            }
            // The header is the localized open text followed by the name in double quotes.
            open.Header = Application.Current.Resources[Strings.KEY_MenuOpenClick] as string + "\"" + name + "\"";
            open.Tag = MenuType.OpenAccessory;
            rightMenu.Items.Add(open);
            // Open works on exactly one attachment that is not downloading.
            if (selectedAccessorys.Count > 1 || isDownloading)
            {
                open.IsEnabled = false;
            }

            // 添加
            var add = new MenuItem();
            add.Header = Application.Current.Resources[Strings.KEY_MenuAddClick] as string;
            // The add and delete items get a MenuType tag but no Click handler here, so the code
            // that shows the menu must act on the tag.
            add.Tag = MenuType.AddAccessory;
            rightMenu.Items.Add(add);
            if (isDownloading)
            {
                add.IsEnabled = false;
            }

            // 删除
            var deleteMenu = new MenuItem();
            deleteMenu.Header = Application.Current.Resources[Strings.KEY_MenuDeleteClick] as string;
            deleteMenu.Tag = MenuType.DeleteAccessory;
            rightMenu.Items.Add(deleteMenu);
            if (isDownloading)
            {
                deleteMenu.IsEnabled = false;
            }
        }
    }
}
