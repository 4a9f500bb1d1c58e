/*
 * Holds the clipboard list shown by the view. On construction it loads the records from DataSource
 * on a worker thread, newest first, and gives each one a localized date-range label. On the UI
 * dispatcher it then swaps in a new collection that is grouped by ShowDateQuantum. Later
 * ClipboardDataUpdate events adjust that same collection in place, matching records by CreateDate.
 * Each change to the list sends an empty or non-empty flag on EmptyNavPageNotice and rebuilds
 * ItemCounts. Clear, import and delete are passed straight to DataSource without touching the
 * local collections.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Android.Common;
using IxdaLia.Communicator.Data;
using IxdaLia.Core;
using IxdaLia.Core.Data;
using IxdaLia.Core.Model.Clipboard;
using IxdaLia.Framework;
using IxdaLia.Resources.Languages;
using IxdaLia.UICommon.Framework;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;

namespace IxdaLia.Modules.Clipboard.ViewModels
{
    public class ClipboardViewModel : ViewModelBase
    {
        private ObservableCollection<SFClipboardShowModel> _clipboardsInfo;

        public ObservableCollection<SFClipboardShowModel> ClipboardsInfo
        {
            // A null field yields a new empty collection on each read, so callers never get null,
            // but anything added to that temporary collection is lost.
            get { return _clipboardsInfo ?? new ObservableCollection<SFClipboardShowModel>(); }
            set
            {
                // This is a reference comparison, so assigning the same collection again sends
                // nothing and does not refresh the counts.
                if (_clipboardsInfo != value)
                {
                    _clipboardsInfo = value;

                    if (_clipboardsInfo == null || _clipboardsInfo.Count <= 0)
                    {
                        Messenger.Default.Send(true, MessageTokens.EmptyNavPageNotice);
                    }
                    else
                    {
                        Messenger.Default.Send(false, MessageTokens.EmptyNavPageNotice);
                    }

                    RefreshItemCounts();

                    RaisePropertyChanged("ClipboardsInfo");
                }
            }
        }

        private SFClipboardShowModel _selectedClipboardInfo;

        public SFClipboardShowModel SelectedClipboardInfo
        {
            get { return _selectedClipboardInfo; }
            set
            {
                // Reference comparison, so assigning the same item again raises no notification.
                if (_selectedClipboardInfo != value)
                {
                    _selectedClipboardInfo = value;
                    RaisePropertyChanged("SelectedClipboardInfo");
                }
            }
        }

        private ObservableCollection<SFClipboardShowModel> _selectedClipboardsInList;
        public ObservableCollection<SFClipboardShowModel> SelectedClipboardsInList
        {
            get { return _selectedClipboardsInList; }
            set
            {
                if (_selectedClipboardsInList != value)
                {
                    _selectedClipboardsInList = value;
                    RaisePropertyChanged("SelectedClipboardsInList");
                }
            }
        }

        private List<int> _itemCounts;

        public List<int> ItemCounts
        {
            get { return _itemCounts; }
            set
            {
                if (_itemCounts != value)
                {
                    _itemCounts = value;
                    RaisePropertyChanged("ItemCounts");
                }
            }
        }

        public void RefreshItemCounts()
        {
            //                                  checked            total items            list max capacity for clipboards
            List<int> itemCounts = new List<int>() { 0, (ClipboardsInfo == null ? 0 : ClipboardsInfo.Count), 5 };

            // The setter accepts null; in that case the checked count stays 0.
            if (SelectedClipboardsInList != null)
            {
                itemCounts[0] = SelectedClipboardsInList.Count;
            }

            if (ClipboardsInfo != null)
            {
                itemCounts[1] = ClipboardsInfo.Count;
            }

            // A new list is built so the reference changes and the setter raises ItemCounts;
            // changing the old list in place would notify nothing. Example: 2 selected of 7 gives
            // {2, 7, 5}.
            ItemCounts = new List<int>(itemCounts);
        }

        public ClipboardViewModel()
        {
            // This collection is created first so that RefreshItemCounts can read a real checked
            // count.
            SelectedClipboardsInList = new ObservableCollection<SFClipboardShowModel>();
            // The load starts and returns without waiting; ClipboardsInfo is filled later on the
            // dispatcher.
            GetFromCached();
            DataSource.Current.ClipboardDataUpdate += Current_ClipboardDataUpdate;
        }

        private void Current_ClipboardDataUpdate(object sender, EventArgs e)
        {
            if (e is ClipboardDataEventArgs)
            {
                // The list is sorted oldest first because each new record is inserted at index 0.
                // Records dated 1, 2, 3 end up shown as 3, 2, 1.
                var datas = ((ClipboardDataEventArgs)e).ClipboardList.OrderBy(p => p.CreateDate).ToList();
                DataSource.Current.UpdateCountInfo?.Invoke(DataContract.WcfIxdaLiaDataContract.PhoneNavItemEnum.CLIPBORAD, DataContract.ReportEvent.DataCount, datas.Count);
                // The bound collection is changed only on the UI thread; the count above is
                // reported from the event's own thread.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    UpdateClipboardInfo(datas);
                }));
            }
        }

        private void UpdateClipboardInfo(List<SFClipboardShowModel> datas)
        {
            //update Files info for ViewModel
            for (int i = 0; i < ClipboardsInfo.Count; i++)
            {
                if (datas.Find(p => p.CreateDate == ClipboardsInfo[i].CreateDate) == null)
                {
                    ClipboardsInfo.Remove(ClipboardsInfo[i]);
                    i--;
                }
            }
            for (int i = 0; i < datas.Count; i++)
            {
                // Matching uses CreateDate alone, so two records with the same timestamp count as
                // one.
                if (ClipboardsInfo.FirstOrDefault(p => p.CreateDate == datas[i].CreateDate) == null)
                {
                    // Only newly added items get a label; items that are kept keep their existing
                    // DateWQuantumStr.
                    Format(datas[i]);
                    ClipboardsInfo.Insert(0, datas[i]);
                }
            }

            if (ClipboardsInfo == null || ClipboardsInfo.Count <= 0)
            {
                Messenger.Default.Send(true, MessageTokens.EmptyNavPageNotice);
            }
            else
            {
                Messenger.Default.Send(false, MessageTokens.EmptyNavPageNotice);
            }

            RefreshItemCounts();
        }

        private async void GetFromCached()
        {
            // The query and labelling run on the thread pool so the constructor is not blocked.
            await Task.Run(() => UI());
        }

        public bool ClearAllClipboardInfo()
        {
            return DataSource.Current.ClearClipboards();
        }

        public bool ImportContentToPhone(string addedStr)
        {
            // The new record is stamped with the local time at the moment of import.
            return DataSource.Current.PostClipboard(new SFClipboardShowModel() { Content = addedStr, CreateDate = DateTime.Now });
        }

        public void DeleteSelectedItemsFromPhone()
        {
            if (SelectedClipboardsInList == null)
            {
                return;
            }

            // Each selected item is sent to DeleteClipboard in turn; its result is not collected.
            foreach (var item in SelectedClipboardsInList)
            {
                DataSource.Current.DeleteClipboard(item);
            }
        }

        private void UI()
        {
            // This is the opposite order to the event path: the whole list is assigned newest
            // first, not inserted one by one.
            var datas = DataSource.Current.QueryClipboards().OrderByDescending(p => p.CreateDate).ToList();
            ProcessClipboardData(datas);
            DataSource.Current.UpdateCountInfo?.Invoke(DataContract.WcfIxdaLiaDataContract.PhoneNavItemEnum.CLIPBORAD, DataContract.ReportEvent.DataCount, datas.Count);
        }

        private void ProcessClipboardData(List<SFClipboardShowModel> clipboardDatas)
        {
            // With a null list, ClipboardsInfo is left as it was.
            if (clipboardDatas == null)
            {
                return;
            }

            foreach (var item in clipboardDatas)
            {
                Format(item);
            }

            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Assigning through the setter sends the empty notice and refreshes the counts.
                ClipboardsInfo = new ObservableCollection<SFClipboardShowModel>(clipboardDatas);

                // Grouping is attached to the default view of this new collection. Because later
                // updates edit the same collection in place, the grouping stays in effect.
                var view = (CollectionView)CollectionViewSource.GetDefaultView(ClipboardsInfo);
                PropertyGroupDescription desc = new PropertyGroupDescription("ShowDateQuantum");
                view.GroupDescriptions?.Add(desc);
                RefreshItemCounts();
            }));
        }

        private void Format(SFClipboardShowModel item)
        {
            // Maps the record's date bucket to a localized string resource. A bucket not listed
            // leaves DateWQuantumStr unchanged, and a missing or non-string resource gives null
            // through the as cast.
            switch (item.ShowDateQuantum)
            {
                case DateQuantum.Last7Days:
                    item.DateWQuantumStr = Application.Current.Resources["TxtThisWeek"] as string;
                    break;
                case DateQuantum.PastMonth:
                    item.DateWQuantumStr = Application.Current.Resources["TxtThisMonth"] as string;
                    break;
                case DateQuantum.ThreeMonths:
                    item.DateWQuantumStr = Application.Current.Resources["TxtThreeMonths"] as string;
                    break;
                case DateQuantum.SixMonths:
                    item.DateWQuantumStr = Application.Current.Resources["TxtSixMonths"] as string;
                    break;
                case DateQuantum.Earlier:
                    item.DateWQuantumStr = Application.Current.Resources["TxtBeyondSixMonths"] as string;
                    break;
            }
        }
    }
}
