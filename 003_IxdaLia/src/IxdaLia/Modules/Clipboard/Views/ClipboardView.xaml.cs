/*
 * Hosts the clipboard list, an import box and a clear button, bound to a ClipboardViewModel
 * created in the constructor. A messenger notification switches between the list and an empty
 * placeholder. Mouse preview handlers arm drag-and-drop only when a single press lands on a list
 * item and disarm it on release, so a move with the left button down drags the selected contents
 * joined by newlines. Other handlers copy item text to the system clipboard, delete selected
 * items, clear everything after a Yes answer and send typed text to the phone.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Base;
using IxdaLia.Core.Model.Clipboard;
using IxdaLia.Modules.Clipboard.ViewModels;
using IxdaLia.Core.Enum;
using IxdaLia.UI.Main;
using IxdaLia.ContextMenus;

namespace IxdaLia.Modules.Clipboard.Views
{
    public partial class ClipboardView:HSPCSuiteControl
    {
        #region Locals

        private readonly ClipboardViewModel _clipboardViewModel;
        private ContextMenu ClipboardItemContextMenu
        {
            // The menu is looked up from resources on every access.
            get { return FindResource("clipboardContextMenu") as ContextMenu; }
         }
        #endregion Locals

        #region Ctors
        public ClipboardView()
        {
            InitializeComponent();
            // The virtualization settings are applied only when CheckDotNet451Installed returns
            // true; ScrollUnit.Pixel makes the list scroll by pixels rather than by whole items.
            if(App.CheckDotNet451Installed())
            {
                VirtualizingPanel.SetIsVirtualizing(ClipboardList,true);
                VirtualizingPanel.SetIsContainerVirtualizable(ClipboardList,true);
                VirtualizingPanel.SetIsVirtualizingWhenGrouping(ClipboardList,true);
                VirtualizingPanel.SetScrollUnit(ClipboardList,ScrollUnit.Pixel);
             }
            // A bool sent under this token switches between the list and the empty view.
            Messenger.Default.Register<bool>(this,"UpdateClipboardListViewVisibility",OnUpdateClipboardListViewVisibility);
            _clipboardViewModel=new ClipboardViewModel();
            this.DataContext=_clipboardViewModel;
            ClipboardList.PreviewMouseDown+=new MouseButtonEventHandler(ClipboardList_PreviewMouseDown);
            ClipboardList.PreviewMouseMove+=new MouseEventHandler(ClipboardList_PreviewMouseMove);
            ClipboardList.PreviewMouseUp+=new MouseButtonEventHandler(MyListView_PreviewMouseUp);
         }
        private void ClipboardList_PreviewMouseDown(object sender,MouseButtonEventArgs e)
        {
            // Every press first disarms dragging, so double clicks and presses outside items leave
            // it off.
            _canClipboardListDragDrop=false;
            if(e.ClickCount>1)
            {
                return;
             }
            // ContainerFromElement walks up from the pressed element to its ListViewItem; presses
            // that are not inside any item give no ListViewItem and do not arm the drag.
            if(sender is System.Windows.Controls.ListView&&System.Windows.Controls.ItemsControl.ContainerFromElement(sender as System.Windows.Controls.ListView,e.OriginalSource as DependencyObject) is System.Windows.Controls.ListViewItem)
            {
                _canClipboardListDragDrop=true;
             }
         }
        bool _canClipboardListDragDrop = false;

        private void ClipboardList_PreviewMouseMove(object sender,MouseEventArgs e)
        {
            if(!_canClipboardListDragDrop)
            {
                return;
             }
            // Moves that start over a button inside an item don't begin a drag, so the button
            // still gets its click.
            if(e.OriginalSource is System.Windows.Controls.Button)
            {
                return;
             }
            if(e.LeftButton==MouseButtonState.Pressed&&e.Source!=null)
            {
                String tansmitString = String.Empty;
                // Contents are joined with "\n" in the order of SelectedClipboardsInList; for
                // example, items "a" and "b" give "a\nb".
                foreach(SFClipboardShowModel item in _clipboardViewModel.SelectedClipboardsInList)
                {
                    if(tansmitString==String.Empty)
                    {
                        tansmitString+=item.Content;
                     }
                    else
                    {
                        tansmitString=tansmitString+"\n"+item.Content;
                     }
                 }
                // DoDragDrop blocks until the drop finishes, and the handler builds the string
                // again on each move while the drag stays armed.
                DragDrop.DoDragDrop(this.ClipboardList,tansmitString,DragDropEffects.Copy|DragDropEffects.Move);
             }
         }
        private void MyListView_PreviewMouseUp(object sender,MouseButtonEventArgs e)
        {
            _canClipboardListDragDrop=false;
         }
        #endregion Ctors

        #region EventHandlers

        #region Notification
        /// <summary>
        /// The Visibility checks make a repeated message with the same value do nothing; the clear
        /// button is disabled while the list is empty.
        /// </summary>
        private void OnUpdateClipboardListViewVisibility(bool isEmpty)
        {
            if(isEmpty)
            {
                if(EmptyClipboardView.Visibility!=Visibility.Visible)
                {
                    ClearBtn.IsEnabled=false;
                    EmptyClipboardView.Visibility=Visibility.Visible;
                    ClipboardList.Visibility=Visibility.Hidden;
                 }
             }
            else
            {
                if(ClipboardList.Visibility!=Visibility.Visible)
                {
                    ClearBtn.IsEnabled=true;
                    EmptyClipboardView.Visibility=Visibility.Hidden;
                    ClipboardList.Visibility=Visibility.Visible;
                 }
             }
         }
        #endregion Notification

        #region Local Events
        private void ImportContent_Click(object sender,RoutedEventArgs e)
        {
            if(string.IsNullOrWhiteSpace(ImportContent.Text))
            {
                return;
             }
            // The box is cleared only when ImportContentToPhone reports success, so text that
            // failed to import stays in place.
            if(_clipboardViewModel.ImportContentToPhone(ImportContent.Text))
            {
                ImportContent.Text=string.Empty;
             }
         }

        private void ClearBtn_Click(object sender,RoutedEventArgs e)
        {
            String deleteSureTitle = System.Windows.Application.Current.Resources["DeleteSureTitle"] as string;
            String clearMessage = System.Windows.Application.Current.Resources["ClearMessage"] as string;
            // Everything is cleared only on an explicit Yes from the confirmation dialog.
            var result=UICommon.Message.SFDeleteFileMsg.Show(deleteSureTitle,clearMessage);
            if(result==MessageBoxResult.Yes)
            {
                _clipboardViewModel.ClearAllClipboardInfo();
             }
         }

        private void MenuItem_Click(object sender,RoutedEventArgs e)
        {
            var isDelFrDevice = true;
            // A single selected item is deleted without asking; for more than one,
            // IsDeleteFileFromDevice decides whether the deletion goes ahead.
            if(_clipboardViewModel.SelectedClipboardsInList.Count > 1)
            {
                isDelFrDevice = FileOperationHelper.IsDeleteFileFromDevice(SFModelType.ClipboardType, _clipboardViewModel.SelectedClipboardsInList.Count) ;
            }
            if(isDelFrDevice)
            {
                _clipboardViewModel.DeleteSelectedItemsFromPhone();
             }
         }

        private void CopyClipboardContent(object sender,RoutedEventArgs e)
        {
            // The DataContext of the clicked element is expected to be the item model; otherwise
            // the cast yields null and nothing is copied.
            SFClipboardShowModel model = (sender as FrameworkElement).DataContext as SFClipboardShowModel;
            if(model!=null)
            {
                System.Windows.Clipboard.SetDataObject(model.Content);
             }
         }

        #endregion


        #endregion EventHandlers

        private void MyListView_PreviewMouseRightButtonDown(object sender,MouseButtonEventArgs e)
        {
            foreach (FrameworkElement item in this.ClipboardItemContextMenu.Items)
            {
               // Save As stays visible when at most one item is selected, and also when the
               // selection list is null, because a null count compared with 1 is false.
               if(item.Tag.ToString()=="SaveAs")
                {
                    item.Visibility =_clipboardViewModel.SelectedClipboardsInList?.Count > 1 ? Visibility.Collapsed : Visibility.Visible;
                }
            }       
        }

        private void ClipboardList_MouseLeftButtonUp(object sender,MouseButtonEventArgs e)
        {
            // Releases that are not over any element skip the count refresh.
            if(e.MouseDevice.DirectlyOver==null)
            {
                return;
             }
            _clipboardViewModel.RefreshItemCounts();
         }

        private void ClipboardList_PreviewKeyDown(object sender,KeyEventArgs e)
        {
            // Ctrl+C copies only SelectedClipboardInfo, not the whole multi-selection, and does
            // nothing when its content is blank.
            if(_clipboardViewModel.SelectedClipboardInfo==null||string.IsNullOrWhiteSpace(_clipboardViewModel.SelectedClipboardInfo.Content))
            {
                return;
             }
            if(e.Key==Key.C&&(Keyboard.Modifiers & ModifierKeys.Control)==ModifierKeys.Control)
            {
                var view=sender as FrameworkElement;
                if(view.DataContext is ClipboardViewModel)
                {
                    System.Windows.Clipboard.SetDataObject(_clipboardViewModel.SelectedClipboardInfo.Content);
                 }
             }
         }

        private void ImportContent_PreviewKeyDown_1(object sender,KeyEventArgs e)
        {
            if(Keyboard.IsKeyDown(Key.Return))
            {
                // Enter with exactly one of Alt, Ctrl or Shift inserts a line break instead of
                // importing.
                if(Keyboard.Modifiers==ModifierKeys.Alt||Keyboard.Modifiers==ModifierKeys.Control||Keyboard.Modifiers==ModifierKeys.Shift)
                {
                    System.Windows.Documents.EditingCommands.EnterLineBreak.Execute(null,ImportContent);
                    e.Handled=true;
                    return;
                 }
             }
            // Plain Enter, or Enter with a combination of modifiers, imports the text and marks
            // the key handled so the box gets no newline.
            if(Keyboard.IsKeyDown(Key.Return))
            {
                ImportContent_Click(null,null);
                e.Handled=true;
             }
         }
        }
}
