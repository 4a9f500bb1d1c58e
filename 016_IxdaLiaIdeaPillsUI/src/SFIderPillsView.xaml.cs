/*
 * Hosts the idea-pill list screen: it builds the view model, loads data in the background on first
 * load, and turns mouse, keyboard and context-menu input into view-model calls. Other parts reach
 * it through MVVM Light messages registered in the constructor and through the data service's
 * remind event; both end in dispatcher work that scrolls or selects rows in ideaPillsList.
 * Selection is kept in two places, the ListBox and each model's IsSelected flag, and the handlers
 * keep them in step. Context menus are rebuilt on each right-click, and the plan-time dialog
 * writes through the data service before it updates the shown models.
 */
using IxdaLia.DataContract;
using IxdaLia.DataContract.CommonUtils;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.Menu;
using IxdaLia.IdeaPills.UI.View;
using IxdaLia.IdeaPills.UI.View.DateSelector;
using IxdaLia.IdeaPills.UI.ViewModels;
using IxdaLia.Infrastructure.IxdaLiaSetting;
using IxdaLia.UICommon.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Documents;
using IxdaLia.Infrastructure.ConfigSettings;

namespace IxdaLia.IdeaPills.UI.Views.IdeaPill {
    /// <summary>
    /// SFIderPillsView.xaml 的交互逻辑
    /// </summary>
    public partial class SFIderPillsView : UserControl {
        #region 字段


        /// <summary>
        /// The view model is created once in the constructor and is also the DataContext, so XAML
        /// bindings and these handlers work on the same instance.
        /// </summary>
        private SFIdeaPillsViewModel SFIdeaPillsVM;
        /// <summary>
        /// Guards one-time initialisation, because Loaded fires again each time the control
        /// re-enters the visual tree.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Count received with the UpdateCacheCount message; it is passed to the next search and
        /// then reset to zero, so it applies to a single search only.
        /// </summary>
        private int cacheCount;
        #endregion


        #region 构造函数
        /// <summary>
        /// The data service is initialised before anything else, and InitializeComponent runs
        /// before the view model is wired so that named elements such as searchTextBox and
        /// ideaPillsList exist when messages or loading touch them.
        /// </summary>
        public SFIderPillsView() {
            IdeaPillDataService.Get().Init();

            DataContract.Report.Message(ReportIdeaPillEvent.APP_EVENT__APP_OPEN, "");
            InitializeComponent();

            SFIdeaPillsVM = new SFIdeaPillsViewModel();
            this.DataContext = SFIdeaPillsVM;
            SFIdeaPillsVM.CurView = this;
            //注册消息
            Messenger.Default.Register<int>(this, MessageSectionKeys.UpdateCacheCount, s => { cacheCount = s; searchTextBox.Text = string.Empty; });
            Messenger.Default.Register<bool>(this, MessageSectionKeys.IdeaPillsListScrollToTop, IdeaPillsScrollViewToTop);
            Messenger.Default.Register<Core.IdeaPillShowModel>(this, MessageSectionKeys.IsInsertIdeaPillToIdeaPillsList, OnIsInsertIdeaPillToIdeaPillsList);
            Messenger.Default.Register<Core.IdeaPillShowModel>(this, MessageSectionKeys.IsInsertIdeaPillToEditList, OnIsInsertIdeaPillToEditList);
            Messenger.Default.Register<Core.IdeaPillShowModel>(this, MessageSectionKeys.IndexToIdeaPill, OnIndexToIdeaPill);
            Messenger.Default.Register<List<Core.IdeaPillShowModel>>(this, MessageSectionKeys.ContextMenuSetPlanTime, OnContextMenuSetPlanTime);

            IdeaPillDataService.Get().NotifyIdeaPillRemind += SFIderPillsView_NotifyIdeaPillRemind;

            Loaded += loaded;
        }


        /// <summary>
        /// Focus goes to the grid on every load, but the data load runs only the first time;
        /// LoadData and the record-button setup run on a thread-pool task so the UI thread is not
        /// blocked.
        /// </summary>
        private void loaded(object sender, RoutedEventArgs e) {
            grid.Focus();

            if (isLoaded) return;
            isLoaded = true;

            SFIdeaPillsVM.EmptyContent = Application.Current.Resources[ResourcesDictionaryKeys.EmptyContent] as string;
            Task.Factory.StartNew(() => {
                SFIdeaPillsVM.LoadData();
                newIdeaPillView.InitRecordButton();
            });
        }

        #endregion

        #region List中的选中事件
        /// <summary>
        /// Mirrors the ListBox selection change onto the models' IsSelected flags, so code reading
        /// IsSelected sees the same set the ListBox shows, including Ctrl/Shift multi-selection.
        /// </summary>
        private void ListBoxItems_SelectionChanged(object sender, SelectionChangedEventArgs e) {

            foreach (Core.IdeaPillShowModel pill in e.RemovedItems.Cast<Core.IdeaPillShowModel>())
                pill.IsSelected = false;

            foreach (Core.IdeaPillShowModel pill in e.AddedItems.Cast<Core.IdeaPillShowModel>())
                pill.IsSelected = true;
        }

        #endregion

        #region 事件

        /// <summary>
        /// 插入一个灵感时，所处容器管理
        /// </summary>
        /// <param name="model"></param>
        private void OnIsInsertIdeaPillToIdeaPillsList(Core.IdeaPillShowModel model) {
            // BeginInvoke defers the scroll until the dispatcher has handled the pending insert.
            // When the list has more than one item and the first is selected, the template's inner
            // ScrollViewer (Border then ScrollViewer) is scrolled to the top; otherwise the
            // selected item is brought into view.
            Dispatcher.BeginInvoke(new System.Action(() => {
                if (ideaPillsList.Items.Count > 1 && ideaPillsList.SelectedIndex == 0) {
                    var border = (Border)VisualTreeHelper.GetChild(ideaPillsList, 0);
                    var scrollViewer = (ScrollViewer)VisualTreeHelper.GetChild(border, 0);
                    scrollViewer.ScrollToTop();
                    return;
                }
                ideaPillsList.ScrollIntoView(ideaPillsList.SelectedItem);
            }));
        }

        /// <summary>
        /// 向编辑列表插入灵感提醒
        /// </summary>
        /// <param name="model"></param>
        private void OnIsInsertIdeaPillToEditList(IdeaPillShowModel model) {
            // Runs the visibility check synchronously on the UI thread; its useful effect here is
            // that it sets IsMoreThanCurrentContainer on the model.
            Dispatcher.Invoke(() => {
                IsScrollChangeVisiable(model);
            });
        }

        /// <summary>
        /// 定位到选中的灵感
        /// </summary>
        /// <param name="model"></param>
        private void OnIndexToIdeaPill(IdeaPillShowModel model) {
            Dispatcher.Invoke(() => {
                ideaPillsList.ScrollIntoView(ideaPillsList.SelectedItem);
            });
        }

        /// <summary>
        /// 灵感条目是否超出列表可见区域
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool IsScrollChangeVisiable(IdeaPillShowModel model) {
            // Returns false when the item has no generated container (for example while
            // virtualised) or is hidden. Otherwise it maps the item's bounds into the parent's
            // space and returns true if either corner falls outside. Example: parent 400 high,
            // item top at 350 and 100 high, so the bottom is 450 and the method returns true.
            var parent = VisualTreeHelper.GetParent(ideaPillsList) as FrameworkElement;
            var container = ideaPillsList.ItemContainerGenerator.ContainerFromItem(model) as FrameworkElement;
            if (container == null || !container.IsVisible) return false;

            var itemBounds = container.TransformToAncestor(parent).TransformBounds(new Rect(0, 0, container.ActualWidth, container.ActualHeight));
            var viewBounds = new Rect(0, 0, parent.ActualWidth, parent.ActualHeight);
            model.IsMoreThanCurrentContainer = container.ActualHeight > parent.ActualHeight;
            return !viewBounds.Contains(itemBounds.TopLeft) || !viewBounds.Contains(itemBounds.BottomRight);
        }

        /// <summary>
        /// 滚到顶部
        /// </summary>
        /// <param name="isScrollToTop"></param>
        public void IdeaPillsScrollViewToTop(bool isScrollToTop) {
            // Same scroll-to-top as on insert, but each step is checked (no items, no template
            // child, not a Border or ScrollViewer), so it simply does nothing before the template
            // is applied.
            Dispatcher.BeginInvoke(new System.Action(() => {
                if (ideaPillsList == null) return;
                if (ideaPillsList.Items == null) return;
                if (ideaPillsList.Items.Count <= 0) return;

                if (VisualTreeHelper.GetChildrenCount(ideaPillsList) <= 0) return;
                var border = VisualTreeHelper.GetChild(ideaPillsList, 0) as Border;
                if (border != null) {
                    var scrollViewer = VisualTreeHelper.GetChild(border, 0) as ScrollViewer;
                    if (scrollViewer != null) {
                        scrollViewer.ScrollToTop();
                    }
                }

            }));

        }

        /// <summary>
        /// Needs at least eight menu items so index 7 exists. If the current container is not the
        /// planned one, it switches to MenuItems[7] and re-queries planned pills before searching.
        /// The pill is then matched by Id, not by reference, and selected and scrolled to on the
        /// dispatcher.
        /// </summary>
        private void SFIderPillsView_NotifyIdeaPillRemind(object sender, Core.IdeaPillShowModel remindedPill) {
            
            if (SFIdeaPillsVM.MenuItems.Count <= 7) return;

            if (SFIdeaPillsVM.SelectedMenuItemItem.ContainerType != PillContainer.PillContainerPlanned) {
                SFIdeaPillsVM.SelectedMenuItemItem = SFIdeaPillsVM.MenuItems[7];
                SFIdeaPillsVM.QuerypPlannedIdeaPillsInfos();
            }
            
            var list = SFIdeaPillsVM.CurrentShowIdeaPills.Where(p => p.Id == remindedPill.Id).ToList();
            if (!list.Any()) return;
            
            var index = SFIdeaPillsVM.CurrentShowIdeaPills.IndexOf(list[0]);
            if (index < 0) return;

            Dispatcher.BeginInvoke(new System.Action(() => {
                ideaPillsList.ScrollIntoView(list[0]);
                ideaPillsList.SelectedIndex = index;
            }));

        }

        /// <summary>
        /// Clicks on attachments are left alone. When the visual hit is not a ListBoxItem, a single
        /// click clears the selection; the event is marked handled for any click count, so the
        /// ListBox does not treat it as a row click.
        /// </summary>
        private void GridSelectedAll(object sender, MouseButtonEventArgs e) {

            if (((FrameworkElement)e.OriginalSource).DataContext is AccessoryInfo) {
                return;
            }

            if (VisualTreeHelper.HitTest(this, e.GetPosition(this)).VisualHit.GetType() != typeof(ListBoxItem)) {
                if (e.ClickCount == 1) {
                    ideaPillsList.UnselectAll();
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// With any modifier key held it returns without handling, so the ListBox keeps its
        /// Ctrl/Shift multi-select behaviour. A plain click on the already-selected, collapsed pill
        /// expands it; clicking it again while expanded does nothing.
        /// </summary>
        private void OnItemSelecte(object sender, MouseButtonEventArgs e) {
            if (((FrameworkElement)e.OriginalSource).DataContext is AccessoryInfo) {
                return;
            }

            //如果有快捷键执行
            if (Keyboard.Modifiers != default(ModifierKeys)) {
                return;
            }

            var model = (sender as FrameworkElement)?.DataContext as IdeaPillShowModel;
            if (model != null && model == SFIdeaPillsVM.SelectedIdeaPill) {
                if (model.IsExpanded) return;
                SFIdeaPillsVM.ExpandedOrCollapsedSelectedPill();
            }

            e.Handled = true;
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortCutkey(object sender, KeyEventArgs e) {
            // Ctrl+A selects every row unless some pill is being edited or the key came from an
            // attachment, so the text box keeps its own select-all.
            if (e.Key == Key.A && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control) {
                if (SFIdeaPillsVM.CurrentShowIdeaPills.Any(p => p.IsEditing)) return;

                if (((FrameworkElement)e.OriginalSource).DataContext is AccessoryInfo) return;
                ideaPillsList.SelectAll();
            }
        }

        /// <summary>
        /// 复制操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyKey(object sender, KeyEventArgs e) {
            // Copies only when the key reached the element whose DataContext is the view model;
            // the copy handler ignores its arguments, so nulls are passed.
            if (e.Key == Key.C && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control) {
                if (((FrameworkElement)sender).DataContext is SFIdeaPillsViewModel)
                    SetMutiIdeaPillCopyToBoard(null, null);
            }
        }


        /// <summary>
        /// A checked toggle expands every pill and an unchecked one collapses them; the report is
        /// sent in both cases.
        /// </summary>
        private void cbxIsExpandOrCollapsagePill_Checked(object sender, RoutedEventArgs e) {
            if (((ToggleButton)sender).IsChecked == true) {
                SFIdeaPillsVM.ExpandedAllIdeaPillList();
            }
            else {
                SFIdeaPillsVM.CollapsedAllIdeaPillList();
            }
            DataContract.Report.Message(ReportIdeaPillEvent.APP_EVENT__EXPEND_COLLAPSE_PILL, "");
        }

        /// <summary>
        /// The filter state is applied and saved to config in both branches; only turning it on
        /// also sends the message shown when the filter hides every pill.
        /// </summary>
        private void ToggleBtn_OnChecked(object sender, RoutedEventArgs e) {
            if (((ToggleButton)sender).IsChecked == true) {
                SFIdeaPillsVM.IdeaPillsFilter(true);
                ConfigHelper.SaveConfigInfo(ConfigSettingKeys.SetSetting, ConfigSettingKeys.IdeaPillsFilterByCurrentNavigationPill);
                //显示对应显示的灵感才会看到
                Messenger.Default.Send(Application.Current.Resources[ResourcesDictionaryKeys.FilterByCurrentNavigationPill] as string, MessageSectionKeys.NoIdeaPillShowByCurrentSelectNavigation);

            }
            else {
                SFIdeaPillsVM.IdeaPillsFilter(false);
                ConfigHelper.SaveConfigInfo(ConfigSettingKeys.SetSetting, ConfigSettingKeys.NotchecIdeaPillsFilterByCurrentNavigationPill);
            }
        }

        private void SyncIdeaPills_OnClick(object sender, RoutedEventArgs e) {
            // IsStartSync blocks a second start while a sync is running. Without a login or with
            // sync turned off, the settings page opens instead of syncing.
            if (SFIdeaPillsVM == null || SFIdeaPillsVM.IsStartSync) return;

            if (!SFIdeaPillsVM.IsValvodexLogined || !SFIdeaPillsVM.IsIdeaPillSync) {
                SFConfigAccessor.OpenSettingView(SettingViewIndexEnums.ValvodexView);
                return;
            }

            SFIdeaPillsVM.StartSyncIdeaPills();
            SFIdeaPillsVM.IsStartSync = true;
        }

        private void BtnSetting_OnClick(object sender, RoutedEventArgs e) {
            // The Tag decides which settings page opens: the IdeaTips tag opens the common page,
            // and any other tag opens the other page.
            if (((FrameworkElement)sender).Tag.ToString() == ResourcesDictionaryKeys.IdeaTips) {
                SFConfigAccessor.OpenSettingView(SettingViewIndexEnums.CommonView);

            }
            else {
                SFConfigAccessor.OpenSettingView(SettingViewIndexEnums.ValvodexView);
            }
        }

        /// <summary>
        /// 右键菜单打开行为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NormalIdeaPillItem_OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e) {
            // Only right-clicks raised by a pill item or detail item build the menu; clicks
            // elsewhere leave the previous menu as it was.
            if (e.Source.GetType() != typeof(IdeaPillDetailItem) && e.Source.GetType() != typeof(IdeaPillItem)) {
                return;
            }

            var model = ((ContentControl)sender).Content as IdeaPillShowModel;
            if (model != null) {
                //未选中的灵感条目，右键菜单时  换到选中的灵感条目
                if (SFIdeaPillsVM.SelectedIdeaPill != model && !model.IsSelected) {
                    SFIdeaPillsVM.SelectedIdeaPill = model;
                }

                if (SFIdeaPillsVM.SelectedIdeaPill == null) {
                    SFIdeaPillsVM.SelectedIdeaPill = model;
                }

                InitIdeaPillMenu();
            }
        }

        private void CheckBox_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            var model = ((ContentControl)sender).Content as IdeaPillShowModel;
            if (model != null) {
                // A plain click, or a modified click that lands in a TextBox, makes this pill the
                // only selection: if more than one row is still selected, the rest are cleared.
                if (Keyboard.Modifiers == default(ModifierKeys) || (e.OriginalSource.GetType() == typeof(TextBox) && Keyboard.Modifiers != default(ModifierKeys))) {
                    SFIdeaPillsVM.SelectedIdeaPill = model;
                    if (SFIdeaPillsVM.CurrentShowIdeaPills.Where(p => p.IsSelected).Count() > 1) {
                        SFIdeaPillsVM.UnSelectedAllIdeaPillsNotSelectedPill();
                    }
                }
            }
        }


        private void InitIdeaPillMenu() {

            // Items are cleared first because the menu resource is shared and rebuilt on every
            // right-click. For a new pill the menu is made fully transparent with no items instead
            // of being suppressed.
            normalIdeaPillItemContextMenu.Items.Clear();

            if (SFIdeaPillsVM.SelectedIdeaPill.IsNewPill) {
                normalIdeaPillItemContextMenu.Opacity = 0;
                return;
            }
            else {
                normalIdeaPillItemContextMenu.Opacity = 1;
            }

            IRightMenuClick menu = new RightMenuClick();
            menu.AddMenuItem(normalIdeaPillItemContextMenu, GetSelectedIdeaPill(), SFIdeaPillsVM);

            SetEventHandler(normalIdeaPillItemContextMenu);
        }

        /// <summary>
        ///  为菜单关联事件
        /// </summary>
        /// <param name="contextMenu"></param>
        private void SetEventHandler(ContextMenu contextMenu) {
            // Handlers are attached by Tag. A MenuItem without a Tag ends the loop, so items after
            // it get no handler; other items are left to RightMenuClick.
            foreach (var item in contextMenu.Items) {
                var menu = item as MenuItem;
                if (menu != null) {
                    if (menu.Tag == null) return;

                    if (menu.Tag.ToString() == ResourcesDictionaryKeys.IdeaPillSetPlanTime) {
                        menu.Click += ContextMenuSetPlanTimeClick;
                    }
                    else if (menu.Tag.ToString() == ResourcesDictionaryKeys.IdeaPillCopy) {
                        menu.Click += SetMutiIdeaPillCopyToBoard;
                    }
                }
            }
        }

        /// <summary>
        /// Joins the selected pills' text with Environment.NewLine. Example: "a", "b" gives
        /// "a\r\nb". The empty-string check also skips the separator after a leading pill with
        /// empty text, and an empty selection puts an empty string on the clipboard.
        /// </summary>
        private void SetMutiIdeaPillCopyToBoard(object sender, RoutedEventArgs e) {
            string msg = string.Empty;
            foreach (var pill in GetSelectedIdeaPill()) {
                if (msg == string.Empty) {
                    msg += pill.Text;
                }
                else {
                    msg = msg + Environment.NewLine + pill.Text;
                }
            }

            Clipboard.SetDataObject(msg);
        }

        private void ContextMenuSetPlanTimeClick(object sender, RoutedEventArgs e) {
            ShowSetPlanTimeWindow(this.SFIdeaPillsVM.SelectedIdeaPill);
        }

        /// <summary>
        /// 右键菜单修改灵感时间
        /// </summary>
        /// <param name="items"></param>
        private void OnContextMenuSetPlanTime(List<Core.IdeaPillShowModel> items) {
            ShowSetPlanTimeWindow(items.FirstOrDefault(), items);
        }

        /// <summary>
        /// The dialog opens with the first pill's plan and remind times. When items is null, the
        /// selection is read only when a date is confirmed, not when the dialog opens. It is added
        /// into the grid across three columns rather than shown as a separate window.
        /// </summary>
        private void ShowSetPlanTimeWindow(Core.IdeaPillShowModel defaultShowPill, List<Core.IdeaPillShowModel> items = null) {
            var setPlanTime = new DateSelectorWindow(defaultShowPill.PlanTime, defaultShowPill.RemindTime);
            setPlanTime.SelectedDateTimeInfoEvent += (dateInfo) => {
                List<Core.IdeaPillShowModel> list = items ?? GetSelectedIdeaPill();
                this.SetIdeaPillRemindTime(dateInfo, list);
            };

            //加入到 中间 列， 右侧按钮点击 会取消 选利数据
            Grid.SetColumnSpan(setPlanTime, 3);
            grid.Children.Add(setPlanTime);
        }

        private void SetIdeaPillRemindTime(ItemDateInfo dateInfo, List<Core.IdeaPillShowModel> list) {
            // Models are updated only after the data service reports success. In the finished
            // container the changed pills are then removed from the shown list, matched by Id.
            var isSucceed = IdeaPillDataService.Get().SetIdeaPillsPlanTime(list, dateInfo.PlanDateTime, dateInfo.RemindDateTime);
            if (isSucceed) {
                list.ForEach(p => {
                    p.RemindTime = dateInfo.RemindDateTime;
                    p.PlanTime = dateInfo.PlanDateTime;
                });

                if (SFIdeaPillsVM.SelectedMenuItemItem.ContainerType == PillContainer.PillContainerFinished) {
                    list.ForEach((p) => {
                        var l = SFIdeaPillsVM.CurrentShowIdeaPills.FirstOrDefault(t => t.Id == p.Id);
                        if (l != null) {
                            SFIdeaPillsVM.CurrentShowIdeaPills.Remove(l);
                        }
                    });
                }
            }

        }



        /// <summary>
        /// 右键菜单    回收站 行为 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recycle_OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e) {
            OnRecycledItemsRightClick();
        }

        /// <summary>
        /// The recycle-bin menu is also cleared and rebuilt on each right-click, for the menu item
        /// selected at that moment.
        /// </summary>
        private void OnRecycledItemsRightClick() {
            RecycledContextMenu.Items.Clear();
            IRightMenuClick menu = new RightMenuClick();
            menu.AddNavRecycledRightMenuItem(RecycledContextMenu, this.SFIdeaPillsVM.SelectedMenuItemItem, SFIdeaPillsVM);
        }

        /// <summary>
        /// 工具搜索框搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchTextBox_OnSearch(object sender, RoutedEventArgs e) {
            //搜索数据
            string text = ((TextBox)sender).Text;

            // The search gets the text and the pending cache count as a tuple; the count is then
            // zeroed, so later searches pass 0 until the next UpdateCacheCount message.
            SFIdeaPillsVM.SearchPillsCommand.Execute(new Tuple<string, int>(text, this.cacheCount));

            //缓存数据恢复
            this.cacheCount = 0;

        }

        /// <summary>
        /// Both menus are looked up in the resources on each access, so every call returns whatever
        /// the resource holds at that moment.
        /// </summary>
        public ContextMenu normalIdeaPillItemContextMenu => FindResource(ResourcesDictionaryKeys.IdeaPillContextMenu) as ContextMenu;
        public ContextMenu RecycledContextMenu => FindResource(ResourcesDictionaryKeys.RecycledContextMenu) as ContextMenu;

        /// <summary>
        /// 获取选中的灵感
        /// </summary>
        /// <returns></returns>
        private List<Core.IdeaPillShowModel> GetSelectedIdeaPill() {
            // Selection comes from the view model, which works with the IsSelected flags kept in
            // step by the SelectionChanged handler.
            return SFIdeaPillsVM.SelectedIdeaPills();
        }

        private void CanExecuteNavigationCommand(object sender, ExecutedRoutedEventArgs e) {

        }
        #endregion

        #region 开始录音h
        public void StartRecord() {
            // Recording is refused while the finished or removed container is shown, so no new
            // pill is created there.
            if (
                SFIdeaPillsVM.SelectedMenuItemItem.ContainerType == PillContainer.PillContainerFinished ||
                SFIdeaPillsVM.SelectedMenuItemItem.ContainerType == PillContainer.PillContainerRemoved
                ) {
                return;
            }
            newIdeaPillView.RecordShortcutKey();
        }

        /// <summary>
        /// Smartrecorde切换功能是，导航列表若灵感已在录音则进行切换灵感
        /// </summary>
        public void SwitchNavToStopRecod() {
            // Stops only an active recording, passing the recorder's current nav menu so the pill
            // is saved against it before the navigation switch.
            if (newIdeaPillView.IsRecording)
                newIdeaPillView.StopRecord(newIdeaPillView.CurrentSelectedNavMenu);
        }

        /// <summary>
        /// 按左Alt 停止录音
        /// </summary>
        public void StopRecord() {
            // Same as the navigation-switch stop: it does nothing unless a recording is running.
            if (newIdeaPillView.IsRecording)
                newIdeaPillView.StopRecord(newIdeaPillView.CurrentSelectedNavMenu);
        }
        #endregion

        private void ideaPillsRoot_MouseDown(object sender, MouseButtonEventArgs e) {
            // Moves keyboard focus back to the grid after a click anywhere in the root.
            grid.Focus();
        }
    }
}
