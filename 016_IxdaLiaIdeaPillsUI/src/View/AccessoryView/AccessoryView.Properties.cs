/*
 * Holds the attachment list view's state and its handlers for adding, deleting, opening and saving
 * attachments. Dependency properties carry the input flag, edit enablement, the shared-pill status
 * and the bound attachment collection. Files added by the button, the context menu or a drop all
 * pass through ClassifyFiles, which applies a 14-item cap and an upload check before raising
 * AddNewAccessoryInfoEvent. Deletions are confirmed and then raised through
 * RemovedAccessoryInfoEvent, so the only direct change to the collection here is SetDefaultData.
 * Right-clicking rebuilds the context menu and wires each item by its Tag, and downloads run on
 * worker tasks that hand UI updates back through Dispatcher.
 */
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.Model;
using IxdaLia.UICommon.Message;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.WindowsAPICodePack.Dialogs;
using IxdaLia.Infrastructure;

namespace IxdaLia.IdeaPills.UI.View.AccessoryView
{
    public partial class AccessoryView
    {
        #region event
        /// <summary>
        /// Raised by ClassifyFiles with only the files that passed the count check and
        /// IdeaPillUtils.IsAllowUploadNewAccessory; no code here adds them to AccessoryInfos.
        /// </summary>
        public Action<List<AccessoryInfo>> AddNewAccessoryInfoEvent;
        /// <summary>
        /// Raised by Delete_Click with the whole selection, either after the user confirms or
        /// without asking when no selected item has a positive Id.
        /// </summary>
        public Action<List<AccessoryInfo>> RemovedAccessoryInfoEvent;
        #endregion

        public static readonly DependencyProperty IsInputProperty = DependencyProperty.Register("IsInput", typeof(bool), typeof(AccessoryView), null);

        /// <summary>
        /// The change callback copies the new value onto accessoryBtn.IsEnabled; it runs only on a
        /// real change, so the default of true does not touch the button.
        /// </summary>
        public static readonly DependencyProperty IsEnabledEditProperty = DependencyProperty.Register("IsEnabledEdit", typeof(bool),
                   typeof(AccessoryView), new PropertyMetadata(true, (s, e) =>
                   {
                       (s as AccessoryView).accessoryBtn.IsEnabled = (bool)e.NewValue;
                   }));

        /// <summary>
        /// Backing field for the plain CLR SharedPillStatus property;
        /// OnCurrentSharedPillStatusPropertyChanged keeps it in step with the dependency property.
        /// </summary>
        private SharedPillStatus _currentStatus = SharedPillStatus.ShareStatusNotShared;

        /// <summary>
        /// Every change is copied into SharedPillStatus, so INotifyPropertyChanged listeners see it
        /// as well as dependency-property bindings.
        /// </summary>
        public static readonly DependencyProperty CurrentSharedPillStatusProperty = DependencyProperty.Register("CurrentSharedPillStatus", typeof(SharedPillStatus),
        typeof(AccessoryView), new FrameworkPropertyMetadata(SharedPillStatus.ShareStatusNotShared, OnCurrentSharedPillStatusPropertyChanged));

        /// <summary>
        /// The default is null; the constructor assigns a new collection, and that assignment fires
        /// the callback that sets the list box ItemsSource.
        /// </summary>
        public static readonly DependencyProperty AccessoryInfosProperty = DependencyProperty.Register("AccessoryInfos", typeof(ObservableCollection<AccessoryInfo>),
        typeof(AccessoryView), new FrameworkPropertyMetadata(null, OnAccessoryInfosPropertyChanged));
    }

    public partial class AccessoryView
    {
        public bool IsInput
        {
            get { return (bool)GetValue(IsInputProperty); }
            set { SetValue(IsInputProperty, value); }
        }

        public bool IsEnabledEdit
        {
            get { return (bool)GetValue(IsEnabledEditProperty); }
            set { SetValue(IsEnabledEditProperty, value); }
        }

        /// <summary>
        /// Looked up through FindResource on every access, which throws if the
        /// "accessoryContextMenu" key cannot be found.
        /// </summary>
        public ContextMenu accessoryContextMenu
        {
            get { return this.FindResource("accessoryContextMenu") as ContextMenu; }
        }
    }

    public partial class AccessoryView
    {
        /// <summary>
        /// Raised by the data service, so Dispatcher.Invoke blocks until the UI thread has run the
        /// update; only the first item with a matching Id gets the new PercentDone.
        /// </summary>
        void AccessoryView_NotifyDownloadAttachmentProgress(object sender, AttachmentTransferProgressArgs e)
        {
            Dispatcher.Invoke(() =>
            {
                if (AccessoryInfos != null)
                {
                    foreach (var item in AccessoryInfos)
                    {
                        if (item.Id == e.Accessory.Id)
                        {
                            item.PercentDone = e.PercentDone;
                            break;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public SharedPillStatus SharedPillStatus
        {
            get
            {
                return _currentStatus;
            }
            set
            {
                _currentStatus = value;
                RaiseChange("SharedPillStatus");
            }
        }

        public SharedPillStatus CurrentSharedPillStatus
        {
            get { return (SharedPillStatus)GetValue(CurrentSharedPillStatusProperty); }
            set { SetValue(CurrentSharedPillStatusProperty, value); }
        }

        /// <summary>
        /// Reads the value back from s instead of using e.NewValue; after a change the two are
        /// equal, and the type check skips anything that is not a SharedPillStatus.
        /// </summary>
        static void OnCurrentSharedPillStatusPropertyChanged(DependencyObject s, DependencyPropertyChangedEventArgs e)
        {
            object currentStatus = s.GetValue(CurrentSharedPillStatusProperty);
            if (currentStatus != null && currentStatus is SharedPillStatus)
            {
                (s as AccessoryView).SharedPillStatus = (SharedPillStatus)currentStatus;
            }
        }

        public ObservableCollection<AccessoryInfo> AccessoryInfos
        {
            get { return (ObservableCollection<AccessoryInfo>)GetValue(AccessoryInfosProperty); }
            set { SetValue(AccessoryInfosProperty, value); }
        }

        /// <summary>
        /// A null value or a value of another type leaves the list box's previous ItemsSource in
        /// place.
        /// </summary>
        static void OnAccessoryInfosPropertyChanged(DependencyObject s, DependencyPropertyChangedEventArgs e)
        {
            object accessoryInfos = s.GetValue(AccessoryInfosProperty);
            if (accessoryInfos != null && accessoryInfos is ObservableCollection<AccessoryInfo>)
            {
                (s as AccessoryView).accessoryListBox.ItemsSource = accessoryInfos as ObservableCollection<AccessoryInfo>;
            }
        }

        /// <summary>
        /// Rejects before the dialog opens when 14 or more items are already listed; ClassifyFiles
        /// checks again against the combined count once files are chosen.
        /// </summary>
        private void _addBtn_Click(object sender, RoutedEventArgs e)
        {
            if (AccessoryInfos.Count >= 14)
            {
                // The resource string is a format string whose placeholder is filled with "14".
                MsgBox.ShowMsg(string.Format(Application.Current.Resources["limittedUpload14fileMsg"] as string, "14"));
                return;
            }
            List<AccessoryInfo> infos = IdeaPillUtils.AddAccessoryWithDialog();
            ClassifyFiles(infos);
        }

        void OnAccessoryBtnDrop(string[] arr)
        {
            if (AccessoryInfos.Count >= 14)
            {
                MsgBox.ShowMsg(string.Format(Application.Current.Resources["limittedUpload14fileMsg"] as string, "14"));
                return;
            }
            List<AccessoryInfo> infos = IdeaPillUtils.CreatAccessory(arr);
            ClassifyFiles(infos);
        }

        /// <summary>
        /// Takes the whole batch or nothing: with 12 items listed, choosing 3 gives 12 + 3 = 15
        /// &gt; 14, so all three are rejected and a message is shown. A null or empty list does
        /// nothing.
        /// </summary>
        void ClassifyFiles(List<AccessoryInfo> infos)
        {
            if (infos != null && infos.Count > 0)
            {
                if (AccessoryInfos.Count + infos.Count > 14)
                {
                    MsgBox.ShowMsg(string.Format(Application.Current.Resources["limittedUpload14fileMsg"] as string, "14"));
                    return;
                }

                // The utility receives a copy of the current items together with the new ones; a
                // false result ends the add without raising the event.
                if (!IdeaPillUtils.IsAllowUploadNewAccessory(AccessoryInfos.ToList<AccessoryInfo>(), infos))
                {
                    return;
                }

                if (AddNewAccessoryInfoEvent != null)
                {
                    AddNewAccessoryInfoEvent(infos);
                }
            }
        }

        /// <summary>
        /// Preview_Click opens whatever AccessoryInfo is the sender's DataContext and never reads
        /// its event args, so passing null is fine; Handled stops the double-click from routing
        /// further.
        /// </summary>
        private void _addBtn_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Preview_Click(sender, null);
            e.Handled = true;
        }

        /// <summary>
        /// Clearing the bound collection empties the list box directly and does not raise
        /// RemovedAccessoryInfoEvent.
        /// </summary>
        public void SetDefaultData()
        {
            AccessoryInfos.Clear();
        }

        #region Implement property changed
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaiseChange(string PropertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
        #endregion

        /// <summary>
        /// Rebuilds the menu for each right-click in a fixed order: clear the old items, add
        /// entries for the current selection, disable Delete when editing is off, then attach click
        /// handlers. The new items have no handlers until addMenuItemEvent runs.
        /// </summary>
        private void accessoryListBox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (accessoryListBox.SelectedIndex < 0)
            {
                return;
            }

            accessoryContextMenu.Items.Clear();
            var menu = new IxdaLia.IdeaPills.UI.Menu.RightMenuClick();
            if (menu != null)
            {
                menu.AddAccessoryMenuItem(accessoryContextMenu, GetSelectedItems());
            }

            menuConfigration();

            addMenuItemEvent(accessoryContextMenu);
        }

        /// <summary>
        /// Does nothing while editing is enabled; otherwise it disables the first item whose Tag is
        /// MenuType.DeleteAccessory.
        /// </summary>
        void menuConfigration()
        {
            if (IsEnabledEdit)
            {
                return;
            }

            MenuItem menu = null;
            foreach (MenuItem item in accessoryContextMenu.Items)
            {
                if (item.Tag.Equals(UICommon.Enums.MenuType.DeleteAccessory))
                {
                    menu = item;
                    break;
                }
            }
            if (menu != null)
            {
                menu.IsEnabled = IsEnabledEdit;
            }
        }

        /// <summary>
        /// Maps each MenuItem's Tag to a handler. Entries that are not MenuItems are skipped, and
        /// the first MenuItem with a null Tag ends the loop, so items after it get no handler.
        /// </summary>
        void addMenuItemEvent(ContextMenu accessoryContextMenu)
        {
            foreach (object menuitem in accessoryContextMenu.Items)
            {
                if (menuitem is MenuItem)
                {
                    var mi = (MenuItem)menuitem;
                    if (mi.Tag == null)
                    {
                        return;
                    }
                    switch ((UICommon.Enums.MenuType)mi.Tag)
                    {
                        case UICommon.Enums.MenuType.OpenAccessory:
                            mi.Click += Preview_Click;
                            break;
                        case UICommon.Enums.MenuType.AddAccessory:
                            mi.Click += _addBtn_Click;
                            break;
                        case UICommon.Enums.MenuType.DeleteAccessory:
                            mi.Click += Delete_Click;
                            break;
                        case UICommon.Enums.MenuType.Download:
                            mi.Click += Download_Click;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// In a shared pill, deletion is refused if any selected item still needs downloading.
        /// Otherwise the user is asked to confirm, with a single-file or a batch wording, unless
        /// every selected item has an Id of 0 or less, in which case removal proceeds without
        /// asking.
        /// </summary>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            List<AccessoryInfo> list = GetSelectedItems();
            if (list.Count <= 0)
            {
                return;
            }

            if (CurrentSharedPillStatus == SharedPillStatus.ShareStatusSharedFromMe || CurrentSharedPillStatus == SharedPillStatus.ShareStatusSharedFromOther)
            {
                if (list.Exists(p => p.NeedDownload))
                {
                    MsgBox.ShowMsg(Application.Current.Resources["deletedTip"] as string);
                    return;
                }
            }
            
            bool isNeedPopMsg = false;
            MessageBoxResult result = MessageBoxResult.No;
            // Example: two freshly added items with Id 0 skip the dialog; if one of them had Id 5,
            // the batch confirmation showing a count of 2 would appear.
            if (list.Find(p => p.Id > 0) == null)
            {
                isNeedPopMsg = true;
            }
            else
            {
                string msg;
                string submitbtn;
                if (list.Count == 1)
                {
                    msg = string.Format(Application.Current.Resources["deleteSingleFilemsgBox"] as string, list[0].FileName);
                    submitbtn = Application.Current.Resources["deleteLabelBtnMsg"] as string;
                }
                else
                {
                    msg = string.Format(Application.Current.Resources["batchDeleteFilemsgBox"] as string, list.Count);
                    submitbtn = Application.Current.Resources["batchDeleteLabelBtnMsg"] as string;
                }

                result = SFDeleteFileMsg.Show(msg, submitbtn);
            }

            // Both operands are bools, so | is a logical OR that evaluates both sides: remove on
            // Yes, or when no confirmation was needed.
            if (result == MessageBoxResult.Yes | isNeedPopMsg)
            {
                if (RemovedAccessoryInfoEvent != null)
                {
                    RemovedAccessoryInfoEvent(list);
                }
            }
        }

        /// <summary>
        /// If any selected item needs downloading while the user is logged out, the whole save is
        /// cancelled before the folder picker opens. Each item is then saved to the chosen folder,
        /// downloaded first if needed or copied from its local file; items that have no local file
        /// and need no download are skipped.
        /// </summary>
        private void Download_Click(object sender, RoutedEventArgs e)
        {
            List<AccessoryInfo> list = GetSelectedItems();
            foreach (AccessoryInfo item in list)
            {
                if (item.NeedDownload && !IdeaPillDataService.Get().IsLoggedIn())
                {
                    MsgBox.ShowMsg(Application.Current.Resources["reLoginMuti"] as string, null);
                    return;
                }
            }
            var fileDialog = new CommonOpenFileDialog();
            fileDialog.IsFolderPicker = true;
            fileDialog.DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (fileDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                foreach (var item in list)
                {
                    // The leaf name drops any directory part of FileName so the copy lands
                    // directly in the chosen folder, e.g. "docs/report.pdf" becomes "report.pdf".
                    var pcPath = fileDialog.FileName + "\\" + GetLeafFileName(item.FileName);
                    pcPath = Utils.FormatLongFileName(pcPath);
                    if (item.NeedDownload)
                    {
                        item.IsDownLoadError = false;
                        item.IsDownloading = true;

                        // Each item gets its own task, so several downloads can run at once; the
                        // item flags are set on the worker thread, and only the list refresh goes
                        // through the dispatcher.
                        Task.Run(() =>
                        {
                            if (IdeaPillDataService.Get().DownloadIdeaPillAttachment(item))
                            {
                                item.IsDownloading = false;
                                Dispatcher.Invoke(() =>
                                {
                                    accessoryListBox.Items.Refresh();
                                });

                                // Runs on the worker thread only after the download reported
                                // success, so FullFileName refers to the downloaded file.
                                FileCopy(item.FullFileName, pcPath);
                            }
                            else
                            {
                                item.IsDownLoadError = true;
                                Dispatcher.Invoke(() =>
                                {
                                    MsgBox.ShowMsg(Application.Current.Resources["deletedAttachmentMsg"] as string);
                                });
                            }
                        });
                    }
                    else if (File.Exists(item.FullFileName))
                    {
                        Task.Run(() =>
                        {
                            FileCopy(item.FullFileName, pcPath);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Finds a free name by adding a counter before the extension: if report.pdf exists, it
        /// tries report(1).pdf, then report(2).pdf, and so on, so existing files are not
        /// overwritten.
        /// </summary>
        void FileCopy(string strFile, string targetPath)
        {
            int count = 1;
            string fileName = Path.GetFileNameWithoutExtension(targetPath);
            string fileExt = Path.GetExtension(targetPath);
            string dir = Path.GetDirectoryName(targetPath);
            while (File.Exists(targetPath))
            {
                string tempFileName = string.Format("{0}({1})", fileName, count++);
                targetPath = Path.Combine(dir, tempFileName + fileExt);
            }
            File.Copy(strFile, targetPath, true);
        }

        /// <summary>
        /// Returns the text after the last '\\', '/' or ':'; null becomes an empty string, and
        /// "C:notes.txt" gives "notes.txt".
        /// </summary>
        private static string GetLeafFileName(string fileName)
        {
            string name = fileName ?? string.Empty;
            int index = name.LastIndexOfAny(new[] { '\\', '/', ':' });
            return index >= 0 ? name.Substring(index + 1) : name;
        }

        /// <summary>
        /// Items needing download require login, are downloaded on a worker task and then copied
        /// beside the downloaded file under their leaf name before opening. Local items are copied
        /// into a new temporary folder and opened from there, so the listed file itself is never
        /// opened. A sender without an AccessoryInfo DataContext does nothing.
        /// </summary>
        private void Preview_Click(object sender, RoutedEventArgs e)
        {
            var currItem = (sender as FrameworkElement).DataContext as AccessoryInfo;
            if (currItem != null)
            {
                if (currItem.NeedDownload)
                {
                    if (!IdeaPillDataService.Get().IsLoggedIn())
                    {
                        MsgBox.ShowMsg(Application.Current.Resources["reLoginMuti"] as string, null);
                        return;
                    }

                    currItem.IsDownLoadError = false;
                    currItem.IsDownloading = true;

                    Task.Run(() =>
                    {
                        if (IdeaPillDataService.Get().DownloadIdeaPillAttachment(currItem))
                        {
                            currItem.IsDownloading = false;
                            Dispatcher.Invoke(() =>
                            {
                                accessoryListBox.Items.Refresh();
                            });
                            // Overwrites any earlier copy with the same leaf name in the download
                            // folder.
                            var tempFilePath = Path.GetDirectoryName(currItem.FullFileName) + "\\" + GetLeafFileName(currItem.FileName);
                            tempFilePath = Utils.FormatLongFileName(tempFilePath);
                            File.Copy(currItem.FullFileName, tempFilePath, true);
                            FileOperation.OpenWithDefaultWay(tempFilePath);
                        }
                        else
                        {
                            currItem.IsDownLoadError = true;
                            Dispatcher.Invoke(() =>
                            {
                                MsgBox.ShowMsg(Application.Current.Resources["deletedAttachmentMsg"] as string);
                            });
                        }
                    });
                }
                else
                {
                    if (File.Exists(currItem.FullFileName))
                    {
                        // The "N" format gives 32 hex digits without hyphens, so each preview gets
                        // its own folder and same-named files from different previews do not
                        // overwrite each other.
                        var tempDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                        Directory.CreateDirectory(tempDir);
                        var tempFilePath = tempDir + "\\" + GetLeafFileName(currItem.FileName);
                        tempFilePath = Utils.FormatLongFileName(tempFilePath);
                        File.Copy(currItem.FullFileName, tempFilePath, true);
                        FileOperation.OpenWithDefaultWay(tempFilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Safe to call from any thread; Items.Refresh makes the list box re-read the item values
        /// shown in its templates.
        /// </summary>
        void _attachView_UpdateListViewEvent()
        {
            Dispatcher.Invoke(() =>
            {
                accessoryListBox.Items.Refresh();
            });
        }

        /// <summary>
        /// Copies SelectedItems in their current order and returns an empty list when nothing is
        /// selected; entries that are not AccessoryInfo are added as null.
        /// </summary>
        List<AccessoryInfo> GetSelectedItems()
        {
            List<AccessoryInfo> list = new List<AccessoryInfo>();
            var selectedItems = this.accessoryListBox.SelectedItems;
            if (null != selectedItems)
            {
                foreach (object item in selectedItems)
                {
                    list.Add(item as AccessoryInfo);
                }
            }

            return list;
        }

        /// <summary>
        /// Marking the event handled stops it from reaching parent Selector controls through
        /// routing.
        /// </summary>
        private void accessoryListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true;
        }
    }
}
