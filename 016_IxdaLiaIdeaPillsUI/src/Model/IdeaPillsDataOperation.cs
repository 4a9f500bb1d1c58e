/*
 * Applies the result of dropping one or more idea pills onto a navigation menu entry, choosing the
 * action from the pills' source container and the target's container type. Pills from the recycle
 * bin are restored, finished, recoloured or sent for classification. Pills from any other
 * container are recoloured or shared, classified, finished or moved to the recycle bin.
 * Recolouring goes through IdeaPillDataService, and on success either the view model's
 * CurrentShowIdeaPills list or the pill objects themselves are updated to match. Folder drops are
 * sent through the MVVM Light messenger with the token SetIdeaPillsClassification.
 */
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.ViewModels;
using IxdaLia.UICommon;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace IxdaLia.IdeaPills.UI.Model
{
    public static class IdeaPillsDataOperation
    {
        /// <summary>
        /// 多选鼠标拖动选中的数据到目标容器
        /// </summary>
        /// <param name="sourceItems">源容器选中拖拉项</param>
        /// <param name="targetItem">目标容器</param>
        /// <param name="vm">想法页面的数据绑定源VM</param>
        public static void DragDropSomeItemsToTargetItem(List<IdeaPillShowModel> sourceItems, IdeaPillNavMenuShowModel targetItem, SFIdeaPillsViewModel vm)
        {
            // The source container is read from the first pill only, so all dragged pills are
            // treated as coming from the same container.
            var sourceContainer = sourceItems.FirstOrDefault().Container;
            if (sourceContainer == PillContainer.PillContainerRemoved)
            {
                #region 回收站想法

                #region 目标容器选择 回收站==>
                // Dropping recycle-bin pills onto the recycle bin itself or onto the All list
                // changes nothing.
                switch (targetItem.ContainerType)
                {
                    case PillContainer.PillContainerRemoved: break;

                    case PillContainer.PillContainerAll: break;

                    case PillContainer.PillContainerPlanned:
                        vm.RestoreRecycleIdeaPills(sourceItems);
                        break;

                    case PillContainer.PillContainerFinished://完成
                        // Pills are taken off the current page only when FinishSelectedPills
                        // reports success. Matching is by Id, so a different object with the same
                        // Id still removes the shown pill.
                        if (vm.FinishSelectedPills(sourceItems))
                        {
                            sourceItems.ForEach(p =>
                            {
                                IdeaPillShowModel rptOne = vm.CurrentShowIdeaPills.FirstOrDefault(t => t.Id == p.Id);
                                if (rptOne != null)
                                {
                                    vm.CurrentShowIdeaPills.Remove(rptOne);
                                }
                            });
                        }
                        break;

                    case PillContainer.PillContainerColor: //设置颜色
                    case PillContainer.PillContainerShared:
                        // The shared list needs an existing share relationship; without one the drop is
                        // dropped silently.
                        if ((targetItem.ContainerType == PillContainer.PillContainerShared) && (!vm.VerifyIsExistSharedShip())) { return; }
                        // Recolouring to a colour list asks for confirmation when any note is
                        // already shared, and Cancel aborts the whole drop.
                        if ((targetItem.ContainerType == PillContainer.PillContainerColor) && (sourceItems.Any(p => p.Color == PillColor.PillColorShared) && !ConfirmToRestoreShareIdeaPills()))
                        {
                            return;
                        }
                        // In this branch every dragged pill is recoloured, including ones that
                        // already have the target colour, and all of them leave the current page
                        // on success.
                        if (IdeaPillDataService.Get().SetIdeaPillsColor(sourceItems, targetItem.ColorType))
                        {
                            sourceItems.ForEach(p =>
                            {
                                IdeaPillShowModel rptOne = vm.CurrentShowIdeaPills.FirstOrDefault(t => t.Id == p.Id);
                                if (rptOne != null) { vm.CurrentShowIdeaPills.Remove(rptOne); }
                            });
                        }
                        break;
                    case PillContainer.PillContainerFolder:
                        // The pills are handed to whatever receiver is registered for this token,
                        // and nothing here checks the outcome.
                        Messenger.Default.Send(sourceItems, "SetIdeaPillsClassification");
                        break;
                }
                #endregion
                #endregion
            }
            else
            {
                #region 已完成、指定右下角容器想法

                #region 目标容器选择 普通、已完成、指定右下角容器==> 
                switch (targetItem.ContainerType)
                {
                    case PillContainer.PillContainerShared:
                    case PillContainer.PillContainerColor:
                        // Colour and shared targets take one path, which recolours only pills
                        // whose colour differs from the target.
                        ProcessUpdateSharedPillToOtherColor(sourceItems, targetItem, vm, sourceContainer);
                        break;

                    case PillContainer.PillContainerFolder:
                        // Dropping pills from a folder onto a folder is ignored.
                        if (sourceContainer == PillContainer.PillContainerFolder) { break; }
                        Messenger.Default.Send(sourceItems, "SetIdeaPillsClassification");
                        break;

                    case PillContainer.PillContainerFinished://完成
                        List<IdeaPillShowModel> items = new List<IdeaPillShowModel>();
                        // A drop from the Finished list onto Finished does nothing.
                        if (sourceContainer == PillContainer.PillContainerFinished) { break; }
                        sourceItems.ForEach(p =>
                          {
                              // Only pills not yet done are flagged and passed on, so finishing
                              // three pills of which one is already done sends two to
                              // FinishSelectedPills. The flag is set on the shown objects before
                              // that call, whatever it returns.
                              if (!p.Is_Done)
                              {
                                  p.Is_Done = true;
                                  items.Add(p);
                              }
                          });
                        if (items.Any()) { vm.FinishSelectedPills(items); }
                        break;
                    case PillContainer.PillContainerRemoved:
                        // Moving the pills to the recycle bin is left entirely to the view model.
                        vm.RemoveSelectedItems(sourceItems);
                        break;
                    case PillContainer.PillContainerAll: break;
                    case PillContainer.PillContainerPlanned: break;
                }
                #endregion

                #endregion
            }
        }

        /// <summary>
        /// Asks the user whether to go on, in a message box over the main window with texts taken
        /// from application resources. It returns false only when the result is Cancel; any other
        /// result counts as yes.
        /// </summary>
        private static bool ConfirmToRestoreShareIdeaPills()
        {
            string message = string.Format(Application.Current.Resources["SFStringIdeaPillsShareChStatus"] as string);
            string title = Application.Current.Resources["SFString_Error_1"] as string;
            string btnOK = Application.Current.Resources["SFString_isActive_91"] as string;
            string btnCancel = Application.Current.Resources["SFString_isActive_92"] as string;

            if (SFMessageBoxEx.Show(Application.Current.MainWindow, message, title, MessageBoxButton.OKCancel,
                new List<string> { btnOK, btnCancel }, MessageBoxImage.None, WindowStartupLocation.CenterOwner) == MessageBoxResult.Cancel)
            {
                return false;
            }
            return true;
        }

        private static void ProcessUpdateSharedPillToOtherColor(List<IdeaPillShowModel> sourceItems, IdeaPillNavMenuShowModel targetItem, SFIdeaPillsViewModel vm, PillContainer sourceContainer)
        {
            // Example: dragging a red, a blue and a shared pill onto the blue list keeps only the
            // red and the shared pill. If no pill differs, the method does nothing at all,
            // skipping the checks and the prompt.
            var items = sourceItems.FindAll(p => p.Color != targetItem.ColorType);//颜色东改变不相等 修改颜色
            if (items.Any())
            {
                if ((targetItem.ContainerType == PillContainer.PillContainerShared) && (!vm.VerifyIsExistSharedShip())) { return; }
                // The prompt is triggered by shared pills among all dragged pills, not just the
                // filtered ones, though only the filtered pills are recoloured.
                if ((targetItem.ContainerType == PillContainer.PillContainerColor) && (sourceItems.Any(p => p.Color == PillColor.PillColorShared) && !ConfirmToRestoreShareIdeaPills()))
                {
                    return;
                }
                if (IdeaPillDataService.Get().SetIdeaPillsColor(items, targetItem.ColorType))
                {
                    #region 修改颜色
                    // Pills that came from a colour or shared list no longer belong to it after
                    // recolouring, so they are removed from the page by Id.
                    if ((vm != null) && (sourceContainer == PillContainer.PillContainerColor || sourceContainer == PillContainer.PillContainerShared))
                    {
                        items.ForEach(p => { IdeaPillShowModel rptOne = vm.CurrentShowIdeaPills.FirstOrDefault(t => t.Id == p.Id); if (rptOne != null) { vm.CurrentShowIdeaPills.Remove(rptOne); } });
                    }
                    // On the Planned, Folder, Finished and All lists the pills stay on the page,
                    // so their shown objects are updated in place to the new colour and share
                    // state.
                    if ((sourceContainer == PillContainer.PillContainerPlanned) || (sourceContainer == PillContainer.PillContainerFolder) || (sourceContainer == PillContainer.PillContainerFinished) || (sourceContainer == PillContainer.PillContainerAll))
                    {
                        items.ForEach(p =>
                        {
                            p.Color = targetItem.ColorType;
                            // Share state is cleared first and set again only for the shared colour.
                            p.SharedStatus = SharedPillStatus.ShareStatusNotShared;
                            p.IsPendingShared = false;
                            if (targetItem.ColorType == PillColor.PillColorShared)
                            {
                                // A shared note waits for sharing and counts as pending only while
                                // the share relationship is OK.
                                p.SharedStatus = SharedPillStatus.ShareStatusSharedFromMe;
                                if (vm.SharedState == ShareRelationShip.RELATION_CREATED)
                                {
                                    p.IsPendingShared = true;
                                }
                            }
                        });
                    }
                    #endregion 修改颜色
                }
            }
        }
    }
}
