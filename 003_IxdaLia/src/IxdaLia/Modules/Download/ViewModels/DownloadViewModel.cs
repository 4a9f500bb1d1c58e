/*
 * Backs a device file list: it queries the files of the current directory for the phone or SD card
 * view on a worker thread, sorts them and fills a bound collection that background threads change
 * under a shared lock. After that, device events keep the list current. Folder-change events add,
 * update or remove entries at the right level of expanded folders, and thumbnail events attach
 * image bytes to matching entries. Selection is found by walking the whole tree on each read, and
 * after most changes the selected and total counts are rebuilt into ItemCounts. CurrentModelType
 * keeps its default until QueryDownloadFiles sets it, and most methods branch on it.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Communicator.Data;
using IxdaLia.ContextMenus;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.File;
using IxdaLia.Infrastructure;
using IxdaLia.Localization;
using IxdaLia.UI.Main;
using IxdaLia.UICommon.Message;
using IxdaLia.UICommon.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Resx = IxdaLia.Localization.StringResources;
using System.Windows.Data;
using System.Windows.Shapes;
using IxdaLia.Core.Commands;

namespace IxdaLia.Modules.Download.ViewModels
{
    public class DownloadViewModel : ViewModelBase
    {
        #region Fiels

        /// <summary>
        /// Paths still waiting for a thumbnail. RequestCurrThumbnail stores the caller's list
        /// itself, not a copy, and the thumbnail handler removes each path once its bytes are
        /// applied, so later events only look up the rest.
        /// </summary>
        private List<string> _imageOrVideosFullName = new List<string>();
        /// <summary>
        /// When true, setting SelectedDownloadInfo first deselects selected items that sit in other
        /// directories.
        /// </summary>
        public bool IsGridView = true;
        /// <summary>
        /// Sort key and direction used by DisplayData and AddSortByCondition.
        /// FilesListBySelectedSortType compares the key against SFFileSortBy member names.
        /// </summary>
        public string defaultSortType = Resx.LOCALIZED_Name;
        public ListSortDirection sortDirection = ListSortDirection.Ascending;

        /// <summary>
        /// Guards CurrPathDownloadInfos. It is also registered for WPF collection synchronization,
        /// so the binding engine takes this same lock when it reads the collection while worker
        /// threads clear or fill it.
        /// </summary>
        private object thislock = new object();
        /// <summary>
        /// Incremented by each QueryDownloadFiles call so that a query finishing after a newer one
        /// has started does not overwrite the newer result.
        /// </summary>
        private int _queryVersion;

        /// <summary>
        /// Substring looked for in a folder's IconPath2 to decide whether the icon is loaded as a
        /// bitmap or passed on as a path string.
        /// </summary>
        private const string FolderIconResourceMarker = "FOLDER_ICON_RESOURCE_MARKER";
        /// <summary>
        /// Messenger token sent once DisplayData has started filling the list.
        /// </summary>
        private const string DisplayDataLoadedToken = "DownloadDisplayDataLoaded";
        #endregion

        #region Properties

        private SFModelType _currModelType;
        /// <summary>
        /// 当前模块类型
        /// </summary>
        public SFModelType CurrentModelType
        {
            get { return _currModelType; }
            set
            {
                if (_currModelType != value)
                {
                    _currModelType = value;
                    RaisePropertyChanged("CurrentModelType");
                }
            }
        }

        private SFFileShowModel _lastSelectedFileDir;
        /// <summary>
        /// 最后选中的目录
        /// </summary>
        public SFFileShowModel LastSelectedFileDir
        {
            get { return _lastSelectedFileDir; }
            set
            {
                if (_lastSelectedFileDir != value)
                {
                    _lastSelectedFileDir = value;

                    RaisePropertyChanged("LastSelectedFileDir");

                }
            }
        }

        private SFFileShowModel _downloadInfo;
        public SFFileShowModel SelectedDownloadInfo
        {
            get { return _downloadInfo; }
            set
            {
                if (_downloadInfo != value)
                {
                    // In grid view the deselection runs before the new value is stored, so it
                    // compares against the incoming selection.
                    if (IsGridView)
                    {
                        UnselectOtherDirectoryFiles(value);
                    }
                    _downloadInfo = value;
                    RaisePropertyChanged("SelectedDownloadInfo");
                }
            }
        }


        private ObservableCollection<SFFileShowModel> _currPathDownloadInfos;
        public ObservableCollection<SFFileShowModel> CurrPathDownloadInfos
        {
            get { return _currPathDownloadInfos; }
            set
            {
                if (_currPathDownloadInfos != value)
                {
                    _currPathDownloadInfos = value;
                    RaisePropertyChanged("CurrPathDownloadInfos");
                }
            }
        }

        private ObservableCollection<SFFileShowModel> _selectedFiles;
        public ObservableCollection<SFFileShowModel> SelectedFiles
        {
            get { return _selectedFiles; }
            set
            {
                if (_selectedFiles != value)
                {
                    _selectedFiles = value;
                    RaisePropertyChanged("SelectedFiles");
                }
            }
        }
		
        private List<SFFileShowModel> tempList;    // 局部变量转为全局，避免重复申请堆栈
        /// <summary>
        /// Each read resets tempList and walks the whole tree again, so every read returns a fresh
        /// list; callers that use it more than once should keep one copy. The setter only replaces
        /// tempList, and the next read discards it.
        /// </summary>
        public List<SFFileShowModel> SelectedDownloadInfos
        {
            get
            {
                tempList = new List<SFFileShowModel>();
                return GetHmSelectedItems(CurrPathDownloadInfos);
            }
            set { tempList = value; }
        }

        private bool _isShowEmptyFileBG;
        public bool IsShowEmptyFileBG
        {
            get { return _isShowEmptyFileBG; }
            set
            {
                if (_isShowEmptyFileBG != value)
                {
                    _isShowEmptyFileBG = value;
                    RaisePropertyChanged("IsShowEmptyFileBG");
                }
            }
        }

        /// <summary>
        /// 判断视图是否是根目录
        /// </summary>
        public bool IsRootDir
        {
            get
            {
                // A null LastSelectedFileDir is also what QueryFilesAsync passes to the managers
                // for the top level.
                if (LastSelectedFileDir == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// 当前页面被选中的或者当前目录下一共有多少项
        /// </summary>
        List<int> _itemCounts;
        /// <summary>
        /// Holds the three values built by RefreshItemCounts: selected count, visible total, and 3
        /// for WIN8 or 4 otherwise. A new list is assigned each time so the change notification
        /// fires.
        /// </summary>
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

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the DownloadViewModel class.
        /// </summary>
        public DownloadViewModel(SFModelType modelType)
        {
            // The backing field is set before EnableCollectionSynchronization because
            // synchronization is registered on this particular collection instance.
            _currPathDownloadInfos = new ObservableCollection<SFFileShowModel>();
            EnableCollectionSync();
            // CurrentModelType keeps its default value until QueryDownloadFiles sets it, so events
            // arriving before that branch on the default.
            DataSource.Current.FileThumbnailDataUpdate += new EventHandler(Current_FileThumbnailDataUpdate);
            DataSource.Current.FolderDataUpdate += new EventHandler(DataSource_FolderDataUpdate);

            SelectedFiles = new ObservableCollection<SFFileShowModel>(); //多选共用

        }
        #endregion

        /// <summary>
        /// 启动多线程同步
        /// </summary>
        private void EnableCollectionSync()
        {
            // Lets the binding engine enumerate the collection under thislock while
            // QueryFilesAsync and DisplayData change it from Task.Run threads.
            BindingOperations.EnableCollectionSynchronization(CurrPathDownloadInfos, thislock);
        }

        /// <summary>
        /// 获取数据并显示在相应的列表中
        /// </summary>
        /// <param name="modelType"></param>
        public async void QueryDownloadFiles(SFModelType modelType)
        {
            // Set first because the query, thumbnail requests and later events all branch on it.
            // WIN8 maps to the Photo busy flag and every other type to Audio.
            CurrentModelType = modelType;
            if (modelType == SFModelType.WIN8)
            {
                Messenger.Default.Send<Tuple<string, bool>>(Tuple.Create("Photo", true), "Sfmodel");
            }
            else
            {
                Messenger.Default.Send<Tuple<string, bool>>(Tuple.Create("Audio", true), "Sfmodel");
            }
            //排序模式，因为目前没有设置选项，这里默认为当前的排序模式
            string selectedType = defaultSortType;
            // Example: calls A and B get versions 1 and 2. If A's query returns after B has
            // started, 1 != 2 and A's files are dropped, while B's are still shown.
            int version = ++_queryVersion;
            List<SFFileShowModel> files = await QueryFilesAsync(modelType);

            if (version == _queryVersion)
            {
                DisplayData(selectedType, files);
            }

            // The busy flag is cleared even when the result was stale and not shown.
            if (modelType == SFModelType.WIN8)
            {
                Messenger.Default.Send<Tuple<string, bool>>(Tuple.Create("Photo", false), "Sfmodel");
            }
            else
            {
                Messenger.Default.Send<Tuple<string, bool>>(Tuple.Create("Audio", false), "Sfmodel");
            }

        }

        /// <summary>
        /// 清空当前列表并在后台查询当前目录下的文件
        /// </summary>
        /// <param name="modelType"></param>
        /// <returns></returns>
        private Task<List<SFFileShowModel>> QueryFilesAsync(SFModelType modelType)
        {
            // Runs off the UI thread. The clear is done under thislock because the UI may be
            // reading the bound collection at the same time.
            return Task.Run(() =>
            {
                lock (thislock)
                {
                    if (CurrPathDownloadInfos.Any())
                    {
                        CurrPathDownloadInfos.Clear();
                    }
                }
                // WIN8 reads from DownloadManager, and SD card and all other types read from
                // FileManager. The flag is true only for SDCardType, and a null
                // LastSelectedFileDir is passed through unchanged.
                if (modelType == SFModelType.WIN8)
                {
                    return (Application.Current as App).CurrSFPhoneContext.DownloadManager.QueryDownloadFiles(LastSelectedFileDir, false);
                }
                else if (modelType == SFModelType.SDCardType)
                {
                    return (Application.Current as App).CurrSFPhoneContext.FileManager.QueryFiles(LastSelectedFileDir, true);
                }
                else
                {
                    return (Application.Current as App).CurrSFPhoneContext.FileManager.QueryFiles(LastSelectedFileDir, false);
                }
            });
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="selectedType"></param>
        /// <param name="fileLists"></param>
        public void DisplayData(string selectedType, List<SFFileShowModel> fileLists)
        {
            // A null result leaves the current list and the empty-background flag as they were.
            if (fileLists == null)
            {
                return;
            }
            // Sorting happens before the loop, so handlers and icons are attached to the same
            // objects that are later added to the list.
            ObservableCollection<SFFileShowModel> infos = new ObservableCollection<SFFileShowModel>(FilesListBySelectedSortType(selectedType, fileLists));
            for (int i = 0; i < infos.Count; i++)
            {
                if (infos[i].IsDirectory)
                {
                    // Removing before adding keeps a single subscription per folder even when the
                    // same object is displayed again.
                    infos[i].OpertionDir -= RemoveChildrenAndUpdateCount;
                    infos[i].OpertionDir += RemoveChildrenAndUpdateCount;
                }
                // Only folders with no bitmap get an icon. A marker path is turned into a bitmap
                // in Thumbnail1, and any other path is handed on as a string in Thumbnail2.
                if (infos[i].Thumbnail1 == null && infos[i].IconPath2 != null && infos[i].IsDirectory)
                {
                    if (infos[i].IconPath2.Contains(FolderIconResourceMarker))
                    {
                        infos[i].Thumbnail1 = ImageExtension.GetBitmapImageWithStringPath(infos[i].IconPath2);
                    }
                    else
                    {
                        infos[i].Thumbnail2 = infos[i].IconPath2;
                    }
                }
            }
            // The fill runs on a worker thread under thislock so the UI thread is not blocked.
            // This method returns before the fill ends, and the counts are refreshed only after
            // it.
            Task.Run(() =>
            {
                lock (thislock)
                {
                    CurrPathDownloadInfos.Clear();
                    for (int i = 0; i < infos.Count; i++)
                    {
                        CurrPathDownloadInfos.Add(infos[i]);
                    }
                }
                RefreshItemCounts();
            });
            // Uses the sorted count rather than the bound collection, which may still be filling.
            IsShowEmptyFileBG = infos.Count > 0 ? false : true;
            Messenger.Default.Send<bool>(true, DisplayDataLoadedToken);
        }

        /// <summary>
        /// 从设备下载指定文件的缩略图或其他信息
        /// </summary>
        /// <param name="fullName"></param>
        public void RequestCurrThumbnail(List<String> fullName)
        {
            try
            {
                // Null or empty input is ignored, and the earlier pending list stays in place.
                if (fullName != null && fullName.Count > 0)
                {
                    _imageOrVideosFullName = fullName;
                    if (CurrentModelType == SFModelType.SDCardType)
                    {
                        DataSource.Current.RequestFileThumbnailData(_imageOrVideosFullName, true);
                    }
                    else
                    {
                        DataSource.Current.RequestFileThumbnailData(_imageOrVideosFullName, false);
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure in the request is shown to the user instead of propagating to the
                // caller.
                MsgBox.ShowMsg(ex.Message, null);
            }
        }

        /// <summary>
        /// 处理文件夹与文件之间也可以进行多选处理的问题
        /// </summary>
        /// <param name="selected"></param>
        private void UnselectOtherDirectoryFiles(SFFileShowModel selected)
        {
            // SelectedDownloadInfos is rebuilt on each access, so it is read once before this
            // loop.
            List<SFFileShowModel> selectedInfos = SelectedDownloadInfos;
            // Example: if items under \A and \B are selected and an item under \A becomes the
            // selection, only the \B items are deselected. A null selection deselects nothing.
            for (int i = 0; i < selectedInfos.Count; i++)
            {
                //当前文件的目录与选中文件的目录不一致时取消勾选
                if (selected != null && (FilePathHelper.GetDirectoryName(selectedInfos[i].Path) != FilePathHelper.GetDirectoryName(selected.Path)))
                {
                    selectedInfos[i].IsSelected = false;
                }
            }
        }

        /// <summary>
        /// 从列表及展开的子目录中移除被删除的项
        /// </summary>
        /// <param name="deletedItem"></param>
        /// <param name="downloadInfos"></param>
        public void DeletedFileInfos(BaseModel deletedItem, ObservableCollection<SFFileShowModel> downloadInfos)
        {
            for (int i = 0; i < downloadInfos.Count; i++)
            {
                // Matches by Name and Path. A match at this level is removed and ends this call; a
                // match inside an expanded folder ends only the nested call, so the scan of this
                // level goes on.
                if (downloadInfos[i].Name == deletedItem.Name && downloadInfos[i].Path == deletedItem.Path)
                {
                    downloadInfos.Remove(downloadInfos[i]);
                    return;
                }
                // Collapsed folders are not searched.
                if (downloadInfos[i].IsDirectory && downloadInfos[i].IsExpanded)
                {
                    DeletedFileInfos(deletedItem, downloadInfos[i].Children);
                }
            }
        }

        /// <summary>
        /// 不同模块接收手机文件缩略图信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Current_FileThumbnailDataUpdate(object sender, EventArgs e)
        {
            try
            {
                // Runs only while paths are pending. Both model types query DownloadManager, with
                // the flag true only for the SD card view.
                if (_imageOrVideosFullName != null && _imageOrVideosFullName.Count > 0)
                {
                    Dictionary<string, byte[]> thumbnails = null;
                    if (CurrentModelType == SFModelType.SDCardType)
                    {
                        thumbnails = (System.Windows.Application.Current as App).CurrSFPhoneContext.DownloadManager.QueryFileThumbnails(_imageOrVideosFullName, true);
                    }
                    else
                    {
                        thumbnails = (System.Windows.Application.Current as App).CurrSFPhoneContext.DownloadManager.QueryFileThumbnails(_imageOrVideosFullName, false);
                    }

                    if (thumbnails != null && thumbnails.Count > 0)
                    {
                        foreach (var item in thumbnails)
                        {
                            // Only top-level entries of the current list are matched by path, so
                            // paths of items inside expanded folders stay pending.
                            SFFileShowModel matchingFile = CurrPathDownloadInfos.FirstOrDefault(p => p.Path == item.Key);
                            if (matchingFile != null)
                            {
                                matchingFile.Thumbnail = item.Value;
                                // Removing from the pending list, not from the dictionary being
                                // enumerated, lets later events skip paths already filled.
                                _imageOrVideosFullName.Remove(item.Key);
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {

                // Failures are logged and shown in a message box instead of propagating to the
                // event source.
                Log.Message("Receive current items thumbnail occur exceptions:" + ex.Message);
                MessageBox.Show("Receive current items thumbnail occur exceptions:" + ex.Message);
            }
        }

        /// <summary>
        /// Data Source 发生变化后作出更新的处理
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void DataSource_FolderDataUpdate(object c, EventArgs e)
        {

            // Events with any other argument type are ignored.
            if (e != null && e is Core.Data.FileDataEventArgs)
            {
                try
                {
                    // The list changes run on the UI thread through a blocking Invoke, so the flag
                    // and counts set after it see the finished changes.
                    Application.Current.Dispatcher.Invoke(() =>
                   {
                       //文件是从SD卡还是Phone中获取的
                       if ((e as Core.Data.FileDataEventArgs).IsSDCardChange)
                       {
                           // SD card changes are ignored in the WIN8 view.
                           if (CurrentModelType == SFModelType.WIN8)																		  
                               return;

                           // For SD card changes, Added is treated as the full current content:
                           // entries missing from it are removed and new ones are appended.
                           List<SFFileShowModel> sdCardFiles = (e as Core.Data.FileDataEventArgs).Added;
                           if (sdCardFiles != null && sdCardFiles.Count > 0)
                           {
                               //remove 
                               for (int i = 0; i < CurrPathDownloadInfos.Count; i++)
                               {
                                   if (sdCardFiles.Find(p => p.Path == CurrPathDownloadInfos[i].Path) == null)
                                   {
                                       CurrPathDownloadInfos.Remove(CurrPathDownloadInfos[i]);
                                       // Stepping back after a removal makes sure the item that
                                       // shifted into slot i is checked too.
                                       i--;
                                   }
                               }

                               //add
                               for (int i = 0; i < sdCardFiles.Count; i++)
                               {
                                   if (CurrPathDownloadInfos.FirstOrDefault(p => p.Path == sdCardFiles[i].Path) == null)
                                   {
                                       // Appended at the end rather than sorted in. Each new file
                                       // becomes the only selection in turn, so the last one added
                                       // ends up selected.
                                       CurrPathDownloadInfos.Add(sdCardFiles[i]);
                                       UncheckedFile(sdCardFiles[i]);
                                   }
                               }
                               
                               Messenger.Default.Send<bool>(true, "ShowToast");
                           }
                       }
                       else
                       {
                           List<SFFileShowModel> added = (e as Core.Data.FileDataEventArgs).Added;
                           if (added != null && added.Count > 0)
                           {
                               foreach (var item in added)
                               {
                                   //如果文件路径不带有根目录，添加根目录
                                   if (item.Path.Substring(0, 1) != @"\")
                                   {
                                       // Example: "Pictures\a.jpg" becomes "\Pictures\a.jpg".
                                       // Paths that already start with a backslash are left alone.
                                       item.Path = @"\" + item.Path;
                                   }
                                   // In the WIN8 view only paths that start with the localized
                                   // device root, ignoring case, are added. Other views accept
                                   // every path.
                                   if (CurrentModelType != SFModelType.WIN8 || item.Path.StartsWithIgnoreCase(Resx.LOCALIZED_MyDevice))
                                   {
                                       AddSFFileInfo(item, CurrPathDownloadInfos, true);
                                   }

                               }
                               //添加的文件中有当前目录下的图片或视频时，请求其缩略图
                               if (CurrPathDownloadInfos != null && CurrPathDownloadInfos.Count > 0)
                               {
                                   // Picks added images or videos that have no thumbnail and whose
                                   // directory matches that of the first displayed item, and
                                   // requests their thumbnails. This replaces the pending list.
                                   List<SFFileShowModel> imgorVideosinfos = added.FindAll(p => FilePathHelper.GetDirectoryName(p.Path) == FilePathHelper.GetDirectoryName(CurrPathDownloadInfos[0].Path) && MediaHelper.IsImageOrVideo(FilePathHelper.GetFileName(p.Path)) && p.Thumbnail == null);
                                   if (imgorVideosinfos != null && imgorVideosinfos.Count > 0)
                                   {
                                       List<String> maps = imgorVideosinfos.Select(p => p.Path).ToList();
                                       RequestCurrThumbnail(maps);
                                   }
                               }
                           }

                           // Deletions go through the same routine with isAdd false, which removes
                           // by path at whichever expanded level holds the parent directory.
                           List<SFFileShowModel> removed = (e as Core.Data.FileDataEventArgs).Deleted;
                           if (removed != null && removed.Count > 0)
                           {
                               foreach (var item in removed)
                               {
                                   AddSFFileInfo(item, CurrPathDownloadInfos, false);
                               }
                           }
                           
                       }
                   });
                    // These run after Invoke has returned, on the thread that raised the event.
                    IsShowEmptyFileBG = CurrPathDownloadInfos.Count > 0 ? false : true;
                    RefreshItemCounts();
                }
                catch (Exception ex)
                {
                    Log.Message("Set current device model occur error: " + ex.Message);
                    MessageBox.Show("Set current device model occur error: " + ex.Message);
                }


            }
        }

        /// <summary>
        /// 对文件进行增删后的维护
        /// </summary>
        /// <param name="sfFileInfo"></param>
        /// <param name="downInfos"></param>
        /// <param name="isAdd"></param>
        private void AddSFFileInfo(SFFileShowModel sfFileInfo, ObservableCollection<SFFileShowModel> downInfos, bool isAdd)
        {
            SFFileShowModel operationFile = sfFileInfo;
            // A file with no parent is attached to the current directory.
            if (operationFile.Parent == null)
            {
                operationFile.Parent = LastSelectedFileDir;
            }

            // An empty list takes an added file directly, without sorting. A removal on an empty
            // list does nothing.
            if (downInfos == null || downInfos.Count <= 0)
            {
                if (isAdd)
                    downInfos.Add(operationFile);
                return;
            }
            string operationFileParentDir = FilePathHelper.GetDirectoryName(operationFile.Path);
            // The first entry's directory stands for the whole level, so every entry in one
            // collection is expected to share a parent directory.
            string currFileDir = FilePathHelper.GetDirectoryName(downInfos[0].Path);

            // Example: adding \A\b.txt while the list shows \A matches on the first pass, so the
            // file is inserted or updated and the loop stops. If the list shows the top level and
            // \A is expanded, the loop finds the entry whose path is \A and recurses into its
            // Children.
            for (int i = 0; i < downInfos.Count; i++)
            {
                if (operationFileParentDir == currFileDir)
                {
                    if (isAdd)
                    {
                        // An existing path means the file changed on the device, so its properties
                        // are copied onto the displayed object instead of adding a duplicate.
                        SFFileShowModel existingFile = downInfos.FirstOrDefault(p => p.Path == operationFile.Path);
                        if (existingFile == null)
                        {
                            AddSortByCondition(downInfos, operationFile);
                            UncheckedFile(operationFile);
                        }
                        else
                        {
                            //文件属性变化，更新页面文件
                            AutoMatic(existingFile, operationFile);
                            UncheckedFile(existingFile);
                        }
                        break;
                    }
                    else
                    {
                        // The scan goes on until a path matches; no match leaves the list
                        // unchanged.
                        if (operationFile.Path == downInfos[i].Path)
                        {
                            downInfos.Remove(downInfos[i]);
                            break;
                        }
                    }
                }
                else
                {
                    // Only expanded folders have loaded children, so collapsed ones are skipped.
                    if (downInfos[i].IsExpanded && downInfos[i].IsDirectory && downInfos[i].Path == operationFileParentDir)
                    {
                        AddSFFileInfo(operationFile, downInfos[i].Children, isAdd);
                    }
                }
            }
        }


        /// <summary>
        /// 对增添的文件排序
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="sfFileInfo"></param>
        private void AddSortByCondition(ObservableCollection<SFFileShowModel> collection, SFFileShowModel sfFileInfo)
        {
            // Sorting a copy that includes the new item gives its position, and since the
            // displayed list is already in that order, inserting there keeps it sorted. Example:
            // names A, C plus B give index 1, so B goes between them. If the sort key matches
            // nothing, the sorted list is empty, the index is -1 and nothing is inserted.
            List<SFFileShowModel> itemsWithNew = new List<SFFileShowModel>(collection);
            itemsWithNew.Add(sfFileInfo);
            int index = FilesListBySelectedSortType(defaultSortType, itemsWithNew).IndexOf(sfFileInfo);
            if (index > -1)
            {
                collection.Insert(index, sfFileInfo);
            }
        }

        /// <summary>
        /// 选中文件
        /// </summary>
        /// <param name="sfFileInfo"></param>
        private void UncheckedFile(SFFileShowModel sfFileInfo)
        {
            // Clears every selection in the tree, then selects only this file and signals the view
            // with the NearIconVisible message.
            UnCheckedAllFiles();
            sfFileInfo.IsSelected = true;
            Messenger.Default.Send<bool>(true, "NearIconVisible");
        }


        /// <summary>
        /// 对文件属性变换进行的维护
        /// </summary>
        /// <param name="outSndFileBM"></param>
        /// <param name="addSFFile"></param>
        private void AutoMatic(SFFileShowModel outSndFileBM, SFFileShowModel addSFFile)
        {
            // Copies the changed attributes onto the displayed object so existing bindings update.
            // Name, Path, Parent, Children, selection and thumbnails stay as they were.
            outSndFileBM.CreatedDate = addSFFile.CreatedDate;
            outSndFileBM.DestFolderWhenDownload = addSFFile.DestFolderWhenDownload;
            outSndFileBM.Height = addSFFile.Height;
            outSndFileBM.IconPath = addSFFile.IconPath;
            outSndFileBM.IconPath2 = addSFFile.IconPath2;
            outSndFileBM.IsDirectory = addSFFile.IsDirectory;
            outSndFileBM.IsSystemFile = addSFFile.IsSystemFile;
            outSndFileBM.IsNoRename = addSFFile.IsNoRename;
            outSndFileBM.Mime_type = addSFFile.Mime_type;
            outSndFileBM.ModifiedDate = addSFFile.ModifiedDate;
            outSndFileBM.Orientation = addSFFile.Orientation;
            outSndFileBM.OrigName = addSFFile.OrigName;
            outSndFileBM.Size = addSFFile.Size;
            outSndFileBM.Width = addSFFile.Width;
        }


        /// <summary>
        /// 对当前页面的文件按照选中的类型进行排序操作
        /// </summary>
        /// <param name="selectedType"></param>
        /// <param name="fileLists"></param>
        /// <returns></returns>
        public List<SFFileShowModel> FilesListBySelectedSortType(string selectedType, List<SFFileShowModel> fileLists)
        {
            // Starts empty, so a key that matches none of the five SFFileSortBy names returns an
            // empty list. Each branch builds a new list and leaves the input order untouched.
            List<SFFileShowModel> sortedFiles = new List<SFFileShowModel>();
            // Any direction other than Ascending sorts descending.
            if (sortDirection == ListSortDirection.Ascending)
            {
                if (selectedType == SFFileSortBy.SFFileSortByName.ToString())
                {
                    sortedFiles = (from f in fileLists
                            orderby f.Name
                            select f).ToList<SFFileShowModel>();
                }
                else if (selectedType == SFFileSortBy.SFFileSortByKind.ToString())
                {
                    sortedFiles = (from f in fileLists
                            orderby f.Extension
                            select f).ToList<SFFileShowModel>();
                }
                else if (selectedType == SFFileSortBy.SFFileSortByModifiedDate.ToString())
                {
                    sortedFiles = (from f in fileLists
                            orderby f.ModifiedDate
                            select f).ToList<SFFileShowModel>();
                }
                else if (selectedType == SFFileSortBy.SFFileSortByCreatedDate.ToString())
                {
                    sortedFiles = (from f in fileLists
                            orderby f.CreatedDate
                            select f).ToList<SFFileShowModel>();
                }
                else if (selectedType == SFFileSortBy.SFFileSortBySize.ToString())
                {
                    sortedFiles = (from f in fileLists
                            orderby f.Size
                            select f).ToList<SFFileShowModel>();
                }
            }
            else
            {
                if (selectedType == SFFileSortBy.SFFileSortByName.ToString())
                {
                    sortedFiles = (from f in fileLists
                            orderby f.Name descending
                            select f).ToList<SFFileShowModel>();
                }
                else if (selectedType == SFFileSortBy.SFFileSortByKind.ToString())
                {
                    sortedFiles = (from f in fileLists
                            orderby f.Extension descending
                            select f).ToList<SFFileShowModel>();
                }
                else if (selectedType == SFFileSortBy.SFFileSortByModifiedDate.ToString())
                {
                    sortedFiles = (from f in fileLists
                            orderby f.ModifiedDate descending
                            select f).ToList<SFFileShowModel>();
                }
                else if (selectedType == SFFileSortBy.SFFileSortByCreatedDate.ToString())
                {
                    sortedFiles = (from f in fileLists
                            orderby f.CreatedDate descending
                            select f).ToList<SFFileShowModel>();
                }
                else if (selectedType == SFFileSortBy.SFFileSortBySize.ToString())
                {
                    sortedFiles = (from f in fileLists
                            orderby f.Size descending
                            select f).ToList<SFFileShowModel>();
                }
            }
            return sortedFiles;
        }

        #region 文件处理

        public void CreatNewFolder()
        {
            string fileDir;

            // With no directory selected, the top level is the localized device root for WIN8 and
            // a backslash otherwise.
            if (this.LastSelectedFileDir == null)
            {
                fileDir = CurrentModelType == SFModelType.WIN8 ? Resx.LOCALIZED_MyDevice : @"\";
            }
            else
            {
                fileDir = this.LastSelectedFileDir.Path;
            }
            string name = UniqueFolderName();
            // The folder is added to the list only if the device reports success.
            if (FileOperationHelper.MkdirOnDevice(CurrentModelType, fileDir, name))
            {
                string parentPath = fileDir;
                // Avoids a doubled separator at the top level. Example: "\" and name N give "\N",
                // not "\\N".
                if (fileDir == @"\")
                {
                    parentPath = "";
                }
                // Created selected and in edit mode, with today's date as both the created and the
                // modified text.
                var folder = new SFFileShowModel
                {
                    Name = name,
                    CreatedDate = DateTime.Now.ToString("MMM dd,yyyy"),
                    ModifiedDate = DateTime.Now.ToString("MMM dd,yyyy"),
                    IconPath = MediaHelper.GetIconPath(new FileTag.Folder().Mime_Type,true),
                    IsDirectory = true,
                    IsEditing = true,
                    IsExpanded = false,
                    IsSelected = true,
                    Mime_type = new FileTag.Folder().Mime_Type,
                    Path = parentPath + @"\" + name,
                    Parent = LastSelectedFileDir,
                    ModelType = CurrentModelType
                };
                // Appended at the end rather than sorted in, and hooked so a later folder
                // operation can reload its children.
                folder.OpertionDir += RemoveChildrenAndUpdateCount;
                CurrPathDownloadInfos.Add(folder);
            }

            // Recorded whether or not the folder was created.
            ReportHelper.NewfolderMenuActionRecorder(SFModelType.DownloadType);
        }

        string UniqueFolderName()
        {
            //获取新建文件夹的默认名称
            string folderName = Application.Current.Resources["MediaManagement_FileFunc_NewFolder"] as string;
            //获取当前列表中所有的文件夹名称
            List<string> names = CurrPathDownloadInfos.Where(p => p.Name.Contains(folderName)).Select(p => p.Name).ToList();
            //如果列表中包含新建文件夹名称，则获取一个不重复的文件夹名称
            if (names != null && names.Count > 0 && names.Contains(folderName))
            {
                // Example: if the default name and "default 2" exist, 2 is taken, so "default 3"
                // is returned. If the default name itself is absent, it is returned even when
                // numbered ones exist.
                int i = 2;
                while (true)
                {
                    string name = folderName + " " + i.ToString();
                    if (!names.Contains(name))
                    {
                        return name;
                    }
                    i++;
                }
            }
            return folderName;
        }

        /// <summary>
        /// 刷新目录下的文件/文件夹的数目
        /// </summary>
        public void RefreshItemCounts()
        {
            // The selected count covers the whole tree, including selections inside collapsed
            // folders, while the total counts only visible items.
            int selectedCount = 0, totalCount = 0;
            if (SelectedDownloadInfos != null)
            {
                selectedCount = SelectedDownloadInfos.Count;
                totalCount = FilesCountInExpandedFolder(CurrPathDownloadInfos);
            }
            ItemCounts = new List<int>() { selectedCount, totalCount, CurrentModelType == SFModelType.WIN8 ? 3 : 4 };
        }

        /// <summary>
        /// 按照文件夹展开的情况来获得在当前目录下的文件总数
        /// </summary>
        /// <param name="children"></param>
        /// <returns></returns>
        int FilesCountInExpandedFolder(ObservableCollection<SFFileShowModel> children)
        {
            // Example: three top-level items, one of them an expanded folder with two children,
            // give 3 + 2 = 5. A collapsed folder's children are not counted.
            int count = children.Count;
            foreach (var child in children)
            {
                if (child.IsExpanded && child.IsDirectory)
                {
                    count += FilesCountInExpandedFolder(child.Children);
                }
            }
            return count;
        }

        /// <summary>
        /// 取消选中当前目录下所有文件
        /// </summary>
        public void UnCheckedAllFiles()
        {
            // SelectedDownloadInfos is rebuilt here, so every item selected anywhere in the tree
            // is cleared.
            SelectedDownloadInfos.ForEach(P => P.IsSelected = false);
        }

        /// <summary>
        /// 封装函数，获得处于选中状态的SFFileShowModel列表（包括子目录下的）
        /// </summary>
        private List<SFFileShowModel> GetHmSelectedItems(ObservableCollection<SFFileShowModel> collection)
        {
            // Appends to the shared tempList, which the caller must reset first. The recursion
            // enters every folder's Children, expanded or not.
            foreach (var item in collection)
            {
                if (item.IsSelected)
                {
                    tempList.Add(item);
                }
                if (item.IsDirectory)
                {
                    GetHmSelectedItems(item.Children);
                }
            }
            return tempList;
        }

        /// <summary>
        /// 扩展删除动作且在更新删除操作后视图有关于文件数目情况的变化
        /// </summary>
        /// <param name="models"></param>
        private void RemoveChildrenAndUpdateCount(SFFileShowModel models)
        {
            // Raised through a folder's OpertionDir. The old children are deselected before they
            // are dropped, so they no longer count as selected.
            foreach (var model in models.Children)
            {
                model.IsSelected = false;
            }
            models.Children.Clear();
            // A collapsed folder stays empty until it is reloaded; only the counts change.
            if (!models.IsExpanded)
            {
                RefreshItemCounts();
                return;
            }
            // Children are fetched again from the device and sorted by extension, using query
            // variants without monitor registration. WIN8 reads from DownloadManager, and SD card
            // and other types read from FileManager.
            List<SFFileShowModel> downloadInfos = new List<SFFileShowModel>();
            if (CurrentModelType == SFModelType.SDCardType)
            {
                downloadInfos = (System.Windows.Application.Current as App).CurrSFPhoneContext.FileManager.QueryFiles_WithoutRegisterMonitor(models, true).OrderBy(p => p.Extension).ToList();
            }
            else if (CurrentModelType == SFModelType.WIN8)
            {
                downloadInfos = (System.Windows.Application.Current as App).CurrSFPhoneContext.DownloadManager.QueryDownloadFiles_WithoutRegisterMonitor(models, false).OrderBy(p => p.Extension).ToList();
            }
            else
            {
                downloadInfos = (System.Windows.Application.Current as App).CurrSFPhoneContext.FileManager.QueryFiles_WithoutRegisterMonitor(models, false).OrderBy(p => p.Extension).ToList();
            }
            foreach (var fileBM in downloadInfos)
            {
                if (fileBM.IsDirectory)
                {
                    // Nested folders get the same handler, once each, so they can reload
                    // themselves later.
                    fileBM.OpertionDir -= RemoveChildrenAndUpdateCount;
                    fileBM.OpertionDir += RemoveChildrenAndUpdateCount;
                }
                models.Children.Add(fileBM);
            }
            RefreshItemCounts();
            RaisePropertyChanged("CurrPathDownloadInfos");//更改了Children的tag以及children中的checkbox但由于isexpand是控制展开节点的tag不受影响所以需要从root处改变
        }
        #endregion
    }
}
