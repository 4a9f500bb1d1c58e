/*
 * Moves files between the PC and a connected device through DataSource.Current, and drives a
 * shared progress window with a nearly invisible click-blocking mask over the main view. Downloads
 * register a Progress<ProgressArgs> as DataSource.Current.CurFileDownloadProgress and uploads
 * register CurFileUploadProgress. Each handler creates _progressMsg on the first report and tears
 * it down through ReleaseProgress once CurrentSize reaches TotalSize. Deletes run in batches of 30
 * on a reused BackgroundWorker whose progress is forwarded to
 * Receiver.Ins.FileTransferProgressReport. Because _progressMsg, cts and the mask live in static
 * fields, the transfers share one window slot; cancel paths close it and remove the mask on the
 * dispatcher. Photo sync is suspended during uploads and deletes, and awakened when they complete
 * or are cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.Communicator.Data;
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.Common;
using IxdaLia.PhoneSuiteResources;
using IxdaLia.PhoneSuiteResources.Controls;
using IxdaLia.PhoneSuiteResources.ContextMenus.OpenWith;
using IxdaLia.PhoneSuiteResources.SFException;
using IxdaLia.SyncClient;
using IxdaLia.UICommon.Controls;
using IxdaLia.UICommon.Message;
using IxdaLia.UICommon.Utils;
using IxdaLia.SFCommunicator;

using Microsoft.WindowsAPICodePack.Dialogs;

namespace IxdaLia.ContextMenus
{
    /// <summary>
    /// Provide primary file copy/dele/rename and so on operation.
    /// </summary>
    public class FileOperationHelper
    {
        /// <summary>
        /// The progress window shared by every operation here. Non-null means a window is showing:
        /// handlers create a new one only while it is null, and CloseCurrentFransfer and
        /// ConflictDecide stop the transfer only when it is set.
        /// </summary>
        private static SFProgressMsg _progressMsg = null;
        private static Grid _mainView = null;
        /// <summary>
        /// Replaced with a fresh source at the start of each transfer. Progress handlers test
        /// IsCancellationRequested on whichever source is current, and SaveFilesToDevice passes its
        /// token to CopyToDevice.
        /// </summary>
        private static CancellationTokenSource cts = null;
        public static SFProgressMsg Progress { get { return _progressMsg; } }
        /// <summary>
        /// Found on first use as the first Grid named "MainView" under the main window, then
        /// cached. First throws if there is no such Grid. The mask is added to and removed from its
        /// Children.
        /// </summary>
        public static Grid mainView
        {
            get
            {
                if (_mainView == null)
                    _mainView = WPFVisualTreeHelper.GetChildObjects<Grid>(System.Windows.Application.Current.MainWindow, "MainView")
                        .First();
                return _mainView;
            }
            set { _mainView = value; }
        }
        /// <summary>
        /// Raised with the model and its local path when an audio file is ready, either at once
        /// from the cache or after its download reports completion.
        /// </summary>
        public static event Action<Tuple<BaseModel, string>> downloadFilePathEvent;
        /// <summary>
        /// Raised on the UI dispatcher by DownloadAudioFailed.
        /// </summary>
        public static event Action<BaseModel> ErrorInfoEvent;
        /// <summary>
        /// Set when a picture export starts in CopyFilesWithTargetPath. Cleared by ReleaseProgress
        /// and StopCurrentTransfer.
        /// </summary>
        public static bool IsImportingPhoto = false;

        /// <summary>
        /// Makes an audio file available locally without a progress window. A cached copy is
        /// reported through downloadFilePathEvent immediately; otherwise the download is started
        /// and the event fires later from the progress handler.
        /// </summary>
        public static void DownloadAudioFileNoProgress(BaseModel fileInfo)
        {
            try
            {
                string fileName = FilePathHelper.GetFileName(fileInfo.Path);
                string folderPath = getCachePath(fileInfo, SFModelType.AudioType);
                string localFilePath = System.IO.Path.Combine(folderPath, fileName);
                // The cache folder is specific to the file's Id, so a file of the same name
                // already there is reused without contacting the device.
                if (System.IO.File.Exists(localFilePath))
                {
                    downloadFilePathEvent?.Invoke(new Tuple<BaseModel, string>(fileInfo, localFilePath));
                }
                else
                {
                    Progress<ProgressArgs> progress = new Progress<ProgressArgs>();

                    cts = new CancellationTokenSource();
                    CancellationToken Token = new CancellationToken();
                    Token = cts.Token;

                    //download file progress callback
                    progress.ProgressChanged += (s, x) =>
                    {
                        // Fires only on a report for this file name whose CurrentSize has reached
                        // a positive TotalSize. For example, 4096 of 4096 for this name fires, but
                        // 0 of 0 does not, and neither does a report for a different file.
                        if (x.CurrentSize >= x.TotalSize && x.TotalSize > 0 && x.Text == fileName)
                        {
                            downloadFilePathEvent?.Invoke(new Tuple<BaseModel, string>(fileInfo, localFilePath));
                        }
                    };
                    // Kept in its own slot, separate from CurFileDownloadProgress, which the
                    // windowed transfers use.
                    DataSource.Current.CurMusicDownloadProgress = progress;
                    // Name conflicts are resolved with a skip-all decision here, whereas OpenFile
                    // overwrites.
                    DataSource.Current.CopyFromDevice(SFModelType.AudioType, new List<BaseModel>() { fileInfo }, folderPath, false, false, UserDecision.UDSkipApplyAll);
                }
            }
            catch(Exception ex)
            {
                // Any failure, including creating the cache folder, is shown in an exception
                // dialog and not rethrown to the caller.
                ExceptionHelper.ShowExceptionDialog("", ex);
            }
        }

        /// <summary>
        /// Raises ErrorInfoEvent through BeginInvoke so subscribers run on the UI thread. The
        /// method returns without waiting for them.
        /// </summary>
        public static void DownloadAudioFailed(BaseModel info)
        {
            Log.Message("DownloadAudioFailed");

            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                ErrorInfoEvent?.Invoke(info);
            }));
        }

        /// <summary>
        /// Open a file from device.
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="modelType"></param>
        /// <param name="openWay"></param>
        /// <param name="exePath">If openWay is AppointedWay, the exePath cannot be null.</param>
        public static void OpenFile(
            BaseModel fileInfo,
            SFModelType modelType,
            OpenWay openWay = OpenWay.DefaultWay,
            string exePath = null)
        {
            // The usage report depends on whether the file is opened the default way or with a
            // chosen program.
            try
            {
                if (openWay == OpenWay.DefaultWay)
                {
                    ReportHelper.OpenItemRecorder(modelType);
                }
                else
                {
                    ReportHelper.OpenWithMenuActionRecorder(modelType);
                }

                string fileName = FilePathHelper.GetFileName(fileInfo.Path);
                string folderPath = getCachePath(fileInfo, modelType);
                string localFilePath = System.IO.Path.Combine(folderPath, fileName);
                // For a cached copy, app packages are deleted and fetched again, while every other
                // type is opened straight from the cache and the method returns.
                if (System.IO.File.Exists(localFilePath))
                {
                    if (modelType == SFModelType.AppApk ||
                        modelType == SFModelType.AppPia ||
                        modelType == SFModelType.AppPackage)
                    {
                        // The stale package is removed so a fresh copy is downloaded. If it still
                        // exists afterwards, the exception thrown is caught below and shown in a
                        // dialog.
                        System.IO.File.Delete(localFilePath);
                        if (System.IO.File.Exists(localFilePath))
                            throw new Exception("Ready to open a file, but deleting the file failed.");
                    }
                    else
                    {
                        if (openWay == OpenWay.DefaultWay)
                        {
                            FileOperation.OpenWithDefaultWay(localFilePath);
                        }
                        else
                        {
                            LaunchPlayerExe(localFilePath, exePath);
                        }

                        return;
                    }
                }

                // Progress<T> captures the SynchronizationContext current at construction. When
                // created on the UI thread, ProgressChanged is posted back to that thread, so the
                // handler can create and update WPF controls.
                Progress<ProgressArgs> progress = new Progress<ProgressArgs>();
                // Set when the transfer completes. Because of this, reports arriving after the
                // window is released do not open a second window.
                string lastFileName = null;

                cts = null;
                cts = new CancellationTokenSource();
                CancellationToken Token = new CancellationToken();
                Token = cts.Token;

                //UI线程与cross-thread UI线程之间，因为不在同一个线程中，所以使用了Progress这种方式。
                //如果在同一个线程中，此处应该定义为IProgress<ProgressArgs>，对应的值ProgressArgs也要改变，然后在同一个线程中，本线程执行保持和主线程一样。

                //download file progress callback
                progress.ProgressChanged += (s, x) =>
                {
                    // The window is created on the first report only, while none is showing and
                    // this transfer has not completed. A pending cancellation in ProcessHelper
                    // suppresses it.
                    if (_progressMsg == null && string.IsNullOrWhiteSpace(lastFileName))
                    {
                        if (IxdaLia.Infrastructure.Common.ProcessHelper.cancelled)
                            return;

                        string title = Application.Current.Resources["UI_Tip"] as string;
                        string msg = Application.Current.Resources["UI_FileTransfer_Copy"] as string;

                        _progressMsg = new SFProgressMsg(
                            title,
                            msg,
                            x.CurrentSize,
                            x.TotalSize,
                            modelType,
                            Application.Current.MainWindow);
                        // Cancelling from the window stops the device operation and tears down the
                        // window and mask.
                        _progressMsg.Cancel += () =>
                        {
                            StopCurrentTransfer();
                        };
                        _progressMsg.Show();
                        // The mask covers the main view while the transfer runs and is removed by
                        // ReleaseProgress or the cancel path.
                        mainView.Children.Add(mask);
                    }

                    if (_progressMsg != null)
                    {
                        _progressMsg.CurrentValue = x.CurrentSize;
                        _progressMsg.FileName = x.Text;
                        _progressMsg.Speed = x.SpeedPerSecond;

                        // A report such as 2048 of 2048 closes the window and then opens the local
                        // file. After that, _progressMsg is null and lastFileName is set, so
                        // repeated final reports do nothing.
                        if (x.CurrentSize >= x.TotalSize)
                        {
                            lastFileName = x.Text;

                            ReleaseProgress();

                            if (openWay == OpenWay.DefaultWay)
                            {
                                FileOperation.OpenWithDefaultWay(localFilePath);
                            }
                            else
                            {
                                LaunchPlayerExe(localFilePath, exePath);
                            }
                        }
                    }
                };

                // Registered before CopyFromDevice starts, so the first report reaches this
                // handler.
                DataSource.Current.CurFileDownloadProgress = progress;
                // Overwrite-all replaces the file at localFilePath, which matters for app packages
                // whose old copy was deleted above.
                DataSource.Current.CopyFromDevice(modelType,
                    new List<BaseModel>() { fileInfo },
                    folderPath,
                    true,
                    true,
                    UserDecision.UDOverriteApplyAll);
            }
            catch (Exception ex)
            {
                ExceptionHelper.ShowExceptionDialog("", ex);
            }
        }

        //release window Progress
        private static void ReleaseProgress()
        {
            // Ends a transfer's UI: clears the photo flag, closes the window and nulls the field
            // so the next transfer can create a window. The mask is removed only if present, so
            // calling this twice does no harm. It touches WPF controls and is called from progress
            // handlers and RunWorkerCompleted.
            IsImportingPhoto = false;
            _progressMsg?.Close();
            _progressMsg = null;

            if (mainView.Children.Contains(mask))
            {
                mainView.Children.Remove(mask);
            }
        }

        #region Cache
        /// <summary>
        /// file cache path = :Temp\SerialNumber\Files\Type\FileId, or :Temp\SerialNumber\Apps\ for apps
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns>The cache folder path, created if it doesn't exist.</returns>
        public static string getCachePath(BaseModel fileInfo, SFModelType modelType)
        {
            // Builds the temp path plus the App_TempName_ resource value plus the device serial
            // number. For example, picture Id 42 with serial ABC gives
            // Temp\<resource>ABC\Files\Picture\42. App types share Temp\<resource>ABC\Apps\, which
            // keeps its trailing separator.
            string systemTemporaryPath = System.IO.Path.GetTempPath();//:\Users\Administrator\AppData\Local\Temp\
            string applicationTempPath = Application.Current.Resources["App_TempName_"] as string;
            applicationTempPath = applicationTempPath + IxdaLia.Communicator.Data.DataSource.Current.PhoneInfo.SerialNumber;
            // All app package types share one folder, not one per file.
            if (modelType == SFModelType.AppApk || modelType == SFModelType.AppPia || modelType == SFModelType.AppPackage)
            {
                systemTemporaryPath = systemTemporaryPath + applicationTempPath + "\\Apps\\";
            }
            else
            {
                systemTemporaryPath = systemTemporaryPath + applicationTempPath + "\\Files\\";

                if (modelType == SFModelType.PictureType)
                {
                    systemTemporaryPath += @"Picture\" + fileInfo.Id;
                }
                else if (modelType == SFModelType.AudioType)
                {
                    systemTemporaryPath += @"Audio\" + fileInfo.Id;
                }
                else
                {
                    // Every other non-app type, including documents, is cached under Video.
                    systemTemporaryPath += @"Video\" + fileInfo.Id;
                }
            }

            // CreateDirectory also creates any missing parent folders, so the first call for a
            // device builds the whole chain.
            if(!Directory.Exists(systemTemporaryPath))
            {
                Directory.CreateDirectory(systemTemporaryPath);
            }

            return systemTemporaryPath;
        }
        #endregion

        #region For OpenWith Start.exe
        /// <summary>
        /// Chooses one of three launch paths from exePath: Start.exe through cmd.exe, a command
        /// string registered in OpenWith.ShellOpensDic with the file path substituted, or starting
        /// exePath directly with the quoted path. Each runs on a thread-pool task, so WaitForExit
        /// does not block the caller. The catch below handles errors raised while choosing and
        /// starting the task.
        /// </summary>
        private static void LaunchPlayerExe(string filePath, string exePath)
        {
            try
            {
                // Start.exe is run through cmd.exe /c. The command is wrapped in an outer pair of
                // quotes, which cmd strips, so both paths stay quoted.
                if (System.IO.Path.GetFileName(exePath).Equals("Start.exe", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Example: exePath C:\A\Start.exe and file C:\f.mp4 give /c ""C:\A\Start.exe"
                    // "C:\f.mp4"".
                    string arg = "/c \"\"" + exePath + "\"" + " \"" + filePath + "\"\"";
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        Process.Start("cmd.exe", arg).WaitForExit();
                    });
                }
                else if (OpenWith.ShellOpensDic.ContainsKey(exePath))
                {
                    // Looks up the same entry that ContainsKey just found and reads its command
                    // string.
                    var kv = OpenWith.ShellOpensDic.FirstOrDefault(p => p.Key == exePath);
                    string commandStr = kv.Value;
                    if (!string.IsNullOrWhiteSpace(commandStr))
                    {
                        // Only the first placeholder found, checked in the order %1, %l, %L, is
                        // replaced. A command with none of them runs unchanged, without the file
                        // path.
                        if (commandStr.Contains("%1"))
                        {
                            commandStr = ReplacePathPlaceholder(commandStr, "%1", filePath);
                        }
                        else if (commandStr.Contains("%l"))
                        {
                            commandStr = ReplacePathPlaceholder(commandStr, "%l", filePath);
                        }
                        else if (commandStr.Contains("%L"))
                        {
                            commandStr = ReplacePathPlaceholder(commandStr, "%L", filePath);
                        }

                        System.Threading.Tasks.Task.Run(() =>
                                {
                                    IxdaLia.UICommon.Utils.ProcessHelper.CommandRun(commandStr);
                                });
                    }
                }
                else
                {
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        // The path is wrapped in quotes so a path with spaces reaches the program
                        // as one argument.
                        Process.Start(exePath, "\"" + filePath + "\"").WaitForExit();
                    });
                }
            }
            catch (Exception ex)
            {
                ExceptionHelper.ShowExceptionDialog("Open with failed.", ex);
            }
        }

        //the file path always goes into the command quoted
        private static string ReplacePathPlaceholder(string command, string placeholder, string filePath)
        {
            // If the command already quotes the placeholder, the quoted form is replaced so the
            // path is not quoted twice. For example, both app.exe "%1" and app.exe %1 become
            // app.exe "C:\a b.mp4". Replace substitutes every occurrence.
            string quotedPath = "\"" + filePath + "\"";
            string quotedPlaceholder = "\"" + placeholder + "\"";
            if (command.Contains(quotedPlaceholder))
                return command.Replace(quotedPlaceholder, quotedPath);
            return command.Replace(placeholder, quotedPath);
        }
        #endregion

        #region CopyTo
        /// <summary>
        /// Copy files from device to a disk path where user selected.
        /// </summary>
        /// <param name="files"></param>
        /// <param name="modelType"></param>
        public static void CopyFilesToTargetPath(List<BaseModel> files, SFModelType modelType)
        {
            // Opens a folder picker that starts at the Desktop. If the picker is dismissed,
            // nothing is copied.
            CommonOpenFileDialog folderDialog = new CommonOpenFileDialog();
            folderDialog.IsFolderPicker = true;
            folderDialog.DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (folderDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                string folderPath = folderDialog.FileName;
                CopyFilesWithTargetPath(files, modelType, folderPath);
            }
        }
        #endregion

        #region Import To Local
        public static void CancelSyncFileToLocal()
        {
            // Cancels the import in PhotoSyncClient, pauses the calling thread for 200 ms, then
            // queues the window and mask cleanup on the dispatcher. Unlike StopCurrentTransfer, it
            // does not touch DataSource or reset IsImportingPhoto.
            PhotoSyncClient.Instance.CancelImport();
            Thread.Sleep(200);

            //UI Settings
            try
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    _progressMsg?.Close();
                    _progressMsg = null;

                    // The mask is removed only when it is the topmost child and tagged COPY_MASK.
                    // A mask covered by another child stays in place.
                    if (mainView.Children[mainView.Children.Count - 1] is Grid)
                    {
                        if((mainView.Children[mainView.Children.Count - 1] as Grid).Tag?.ToString() == "COPY_MASK")
                        {
                            mainView.Children.RemoveAt(mainView.Children.Count - 1);
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                ExceptionHelper.ShowExceptionDialog(ex.Message, ex);
            }
        }

        /// <summary>
        /// The sync names a phone file by its path below the phone's root, on both sides.
        /// </summary>
        private static FileTransferItem ToFileTransferItem(BaseModel file)
        {
            // The path must begin with DataSource.Current.RootDir, whose length is cut off. For
            // example, root /sdcard and path /sdcard/DCIM/a.jpg give /DCIM/a.jpg. A path shorter
            // than the root makes Substring throw.
            string relativePath = file.Path.Substring(DataSource.Current.RootDir.Length);
            return new FileTransferItem()
            {
                LocalRelativePath = relativePath,
                RemoteRelativePath = relativePath,
                Size = file.Size,
                Type = FileTransferType.Download,
            };
        }

        /// <summary>
        /// Import pictures and albums from device to the local album.
        /// </summary>
        /// <param name="list"></param>
        public static void CopyFileToLocal(List<BaseModel> list)
        {
            // Directory items must be SFImageAlbumInfo, whose images are expanded individually. An
            // album with null imageInfos contributes nothing, and plain items are added as they
            // are.
            List<FileTransferItem> files = new List<FileTransferItem>();
            list.ForEach(f =>
            {
                if (f.IsDirectory)
                {
                    SFImageAlbumInfo album = f as SFImageAlbumInfo;
                    if (album.imageInfos != null)
                    {
                        foreach (SFImageInfo image in album.imageInfos)
                        {
                            files.Add(ToFileTransferItem(image));
                        }
                    }
                }
                else
                {
                    files.Add(ToFileTransferItem(f));
                }
            });

            // When nothing remains after expansion, no import starts and no window is shown.
            if (files.Count > 0)
            {
                Progress<ProgressArgs> progress = new Progress<ProgressArgs>();
                string lastFileName = null;

                cts = null;
                cts = new CancellationTokenSource();
                CancellationToken Token = new CancellationToken();
                Token = cts.Token;

                //import file progress callback
                progress.ProgressChanged += (s, x) =>
                {
                    if (_progressMsg == null && string.IsNullOrWhiteSpace(lastFileName))
                    {
                        if (IxdaLia.Infrastructure.Common.ProcessHelper.cancelled)
                            return;

                        // A cancellation on the current cts keeps the window from being created.
                        if (cts.IsCancellationRequested)
                            return;

                        string title = Application.Current.Resources["UI_Tip"] as string;
                        // The message counts the expanded image files, not the selected albums and
                        // items.
                        string msg = string.Format((Application.Current.Resources["UI_FileTransfer_Msg"] as string), files.Count);

                        _progressMsg = new SFProgressMsg(title, msg, x.CurrentSize, x.TotalSize, SFModelType.PictureType, Application.Current.MainWindow);
                        _progressMsg.Cancel += () =>
                        {
                            // Cancel goes to CancelSyncFileToLocal because this import runs
                            // through PhotoSyncClient, not DataSource.CopyFromDevice.
                            CancelSyncFileToLocal();
                        };
                        _progressMsg.Show();
                        mainView.Children.Add(mask);
                    }

                    if (_progressMsg != null)
                    {
                        _progressMsg.CurrentValue = x.CurrentSize;
                        _progressMsg.FileName = x.Text;
                        _progressMsg.Speed = x.SpeedPerSecond;

                        if (x.CurrentSize >= x.TotalSize)
                        {
                            lastFileName = x.Text;

                            ReleaseProgress();
                        }
                    }
                };

                // Registered before the import starts, so the handler receives the import's
                // reports.
                DataSource.Current.CurFileDownloadProgress = progress;
                PhotoSyncClient.Instance.ImportToLocalAlbum(files);
            }
        }
        #endregion

        #region CopyFilesTo
        /// <summary>
        /// Copy files from device to the given disk path.
        /// </summary>
        /// <param name="files"></param>
        /// <param name="modelType"></param>
        /// <param name="targetPath"></param>
        /// <param name="targetTempPath">It's the whole file path, not only the path, if oedering to delete the file.</param>
        public static void CopyFilesWithTargetPath(
            List<BaseModel> files,
            SFModelType modelType,
            string targetPath,
            string targetTempPath = null)
        {
            // Starts a device-to-disk copy into targetPath, with a lazily created progress window,
            // then queues cleanup of the models and the optional temp file.
            ReportHelper.ExportMenuActionRecorder(modelType);

            if (modelType == SFModelType.PictureType)
                IsImportingPhoto = true;

            Progress<ProgressArgs> progress = new Progress<ProgressArgs>();
            string lastFileName = null;

            cts = null;
            cts = new CancellationTokenSource();

            //download file progress callback
            progress.ProgressChanged += (s, x) =>
            {
                if (_progressMsg == null && string.IsNullOrWhiteSpace(lastFileName))
                {
                    if (IxdaLia.Infrastructure.Common.ProcessHelper.cancelled)
                        return;

                    if (cts.IsCancellationRequested)
                        return;

                    string title = Application.Current.Resources["UI_Tip"] as string;
                    string msg = string.Format((Application.Current.Resources["UI_FileTransfer_Msg"] as string), files.Count);
                    // For app types, the message count comes from the report's TotalFilesCount
                    // instead of the number of selected items.
                    if (modelType == SFModelType.AppApk || modelType == SFModelType.AppPia || modelType == SFModelType.AppPackage)
                    {
                        msg = string.Format((Application.Current.Resources["UI_FileTransfer_Msg"] as string), x.TotalFilesCount);
                    }

                    _progressMsg = new SFProgressMsg(title, msg, x.CurrentSize, x.TotalSize, modelType, Application.Current.MainWindow);
                    _progressMsg.Cancel += () =>
                    {
                        StopCurrentTransfer();
                    };
                    _progressMsg.Show();
                    mainView.Children.Add(mask);
                }

                if (_progressMsg != null)
                {
                    _progressMsg.CurrentValue = x.CurrentSize;
                    _progressMsg.FileName = x.Text;
                    _progressMsg.Speed = x.SpeedPerSecond;

                    if (x.CurrentSize >= x.TotalSize)
                    {
                        lastFileName = x.Text;

                        ReleaseProgress();
                    }
                }
            };

            Log.Message("Before call CopyFromDevice.");
            DataSource.Current.CurFileDownloadProgress = progress;
            // Overwrite-all, so files already present in targetPath are replaced without a prompt.
            DataSource.Current.CopyFromDevice(modelType, files, targetPath, false, true, UserDecision.UDOverriteApplyAll);

            // Runs as soon as CopyFromDevice returns. It resets each model's
            // DestFolderWhenDownload and deletes targetTempPath, a full file path, only if that
            // file exists.
            Task.Run(() =>
            {
                files.ForEach(f =>
                {
                    f.DestFolderWhenDownload = null;
                });

                //If exist temp path, delete is automatically
                if (targetTempPath != null && System.IO.File.Exists(targetTempPath))
                {
                    System.IO.File.Delete(targetTempPath);
                }
            });
        }

        /// <summary>
        /// prompt user to resolve conflict of copy file
        /// </summary>
        /// <param name="filename">file short name or entire file path</param>
        /// <returns></returns>
        public static UserDecision ConflictDecide(string filename)
        {
            // Shows the conflict dialog. A Stop answer also tears down the running transfer when a
            // window is open, and the decision is returned in every case.
            UserDecision decision = SFRepeatFileMsg.Show(filename);

            if (decision == UserDecision.UDStop)
            {
                if (_progressMsg != null)
                    StopCurrentTransfer();
            }

            return decision;
        }

        /// <summary>
        /// Close current file transfer and it's window.
        /// </summary>
        /// <returns></returns>
        public static bool CloseCurrentFransfer()
        {
            // Returns true only when a transfer window was open and has been stopped.
            if (_progressMsg != null)
            {
                StopCurrentTransfer();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stop current file transfer and close it's window.
        /// </summary>
        private static void StopCurrentTransfer()
        {
            // Runs in order: tell DataSource to stop, refresh the download and file counts, cancel
            // any delete worker, pause 200 ms, queue the UI cleanup, then clear both progress
            // slots so the handlers registered here are detached from DataSource.
            IsImportingPhoto = false;
            //stop file copy operation by sending siginal to listener
            IxdaLia.Communicator.Data.DataSource.Current.StopFileOperation();

            IxdaLia.Communicator.Data.DataSource.Current.RequestDownloadFileCount();
            IxdaLia.Communicator.Data.DataSource.Current.RequestFilesFileCount();

            // Also cancels the delete BackgroundWorker. The null-conditional call makes this
            // harmless when no delete has run.
            CancelDel();
            System.Threading.Thread.Sleep(200);

            //UI Settings
            try
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    _progressMsg?.Close();
                    _progressMsg = null;

                    if (mainView.Children[mainView.Children.Count - 1] is Grid)
                    {
                        if ((mainView.Children[mainView.Children.Count - 1] as Grid).Tag?.ToString() == "COPY_MASK")
                        {
                            mainView.Children.RemoveAt(mainView.Children.Count - 1);
                        }
                    }
                }));

                //if there's upload progress still alive, cancel it.
                if (IxdaLia.Communicator.Data.DataSource.Current.CurFileUploadProgress != null)
                    IxdaLia.Communicator.Data.DataSource.Current.CurFileUploadProgress = null;

                //if there's download progress left, cancel it
                if (IxdaLia.Communicator.Data.DataSource.Current.CurFileDownloadProgress != null)
                    IxdaLia.Communicator.Data.DataSource.Current.CurFileDownloadProgress = null;
            }
            catch (Exception ex)
            {
                ExceptionHelper.ShowExceptionDialog(ex.Message, ex);
            }
        }
        #endregion

        #region Save Files To Device
        /// <summary>
        /// Copy files dropped from Windows Explorer to the device.
        /// </summary>
        /// <param name="handles"></param>
        /// <param name="modelType"></param>
        /// <param name="devPath">The destination file path.</param>
        public static void CopyFileToDeviceFromWindowsExplorer(SFModelType modelType, string devPath, string[] handles)
        {
            // Filters the dropped paths by type, expanding folders, before uploading to devPath.
            Log.Message("DragCopyFileToDevice, devPath=" + devPath);
            SaveFilesToDevice(GetAvailableFiles(handles, modelType), modelType, devPath);
        }

        public static List<string> GetAvailableCopyFiles(SFModelType modelType)
        {
            // Returns an empty list when the clipboard holds no file-drop data.
            List<string> files = new List<string>();
            IDataObject dataObject = null;
            try
            {
                dataObject = Clipboard.GetDataObject();
            }
            catch
            {
                MsgBox.ShowMsg("Clipboard in Use!", null);
                return files;
            }

            if (dataObject.GetDataPresent(DataFormats.FileDrop))
            {
                files = GetAvailableFiles(dataObject.GetData(DataFormats.FileDrop) as string[], modelType);
            }

            return files;
        }

        public static void CopyFileToDeviceFromClipboard(SFModelType modelType, string devPath)
        {
            Log.Message("CopyFileToDeviceFromClipboard, " + devPath);
            SaveFilesToDevice(GetAvailableCopyFiles(modelType), modelType, devPath);
        }

        public static List<string> GetAvailableFiles(string[] files, SFModelType modelType)
        {
            // Returns a flat list of paths for the upload. Paths that are null, malformed or
            // missing are skipped. For non-app types, folders are expanded recursively into the
            // files that pass IsTypeFile.
            List<string> files_= new List<string>();
            if (files == null)
                return files_;

            foreach (var item in files)
            {
                DirectoryInfo fileOrFolderInfo = null;
                try
                {
                    // DirectoryInfo is built for files and folders alike, only to read Attributes.
                    // A malformed path throws here and is skipped.
                    fileOrFolderInfo = new DirectoryInfo(item);
                }
                catch
                {
                    fileOrFolderInfo = null;
                }

                if (fileOrFolderInfo == null)
                    continue;

                bool isDirectory = (fileOrFolderInfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory;
                // Existence is checked with the API matching the entry's kind.
                if (isDirectory ? !Directory.Exists(fileOrFolderInfo.FullName) : !System.IO.File.Exists(fileOrFolderInfo.FullName))
                    continue;

                // For app types a folder is kept as one entry, because IsTypeFile accepts any path
                // for those types.
                if (isDirectory &&
                    modelType != SFModelType.AppApk &&
                    modelType != SFModelType.AppPia &&
                    modelType != SFModelType.AppPackage)
                {
                    FileSystemInfo[] fileArray = fileOrFolderInfo.GetFileSystemInfos();
                    files_.AddRange(GetAvailableFiles(fileArray, modelType));
                }
                else
                {
                    if (IsTypeFile(modelType, item))
                    {
                        files_.Add(item);
                    }
                }
            }

            return files_;
        }

        /// <summary>
        /// Recursive walk of a folder's contents. A directory is both descended into and then
        /// tested by IsTypeFile on its own path; for types other than picture, audio and video,
        /// that test passes, so the folder path is listed after its contents.
        /// </summary>
        private static List<string> GetAvailableFiles(FileSystemInfo[] fileArray,SFModelType type)
        {
            List<string> files = new List<string>();
            foreach (var item in fileArray)
            {
                if ((item.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    files.AddRange(GetAvailableFiles(((DirectoryInfo)item).GetFileSystemInfos(), type));
                }

                if (IsTypeFile(type, item.FullName))
                {
                    files.Add(item.FullName);
                }
            }
            return files;
        }

        protected static void SaveFilesToDevice(List<string> files, SFModelType modelType, string devPath)
        {
            // Uploads files to devPath. The same Progress object is passed to CopyToDevice and
            // stored as CurFileUploadProgress, and photo sync stays suspended until the handler
            // sees completion or a cancel.
            string lastFileName = null;

            //set progressmsg events
            Progress<ProgressArgs> progress = new Progress<ProgressArgs>();

            cts = null;
            cts = new CancellationTokenSource();

            progress.ProgressChanged += (s, x) =>
            {
                // Once the current cts is cancelled, every later report is ignored.
                if (cts.IsCancellationRequested)
                    return;

                // A window is created only if the first report is still incomplete. A transfer
                // whose first report is already complete, such as 512 of 512 for a small file,
                // never shows one.
                if (_progressMsg == null && string.IsNullOrWhiteSpace(lastFileName) && x.CurrentSize < x.TotalSize)
                {
                    string title = Application.Current.Resources["UI_Tip"] as string;
                    string msg = Application.Current.Resources["UI_FileTransfer_Msg"] as string;

                    _progressMsg = new SFProgressMsg(title, msg, x.CurrentSize, x.TotalSize, modelType, Application.Current.MainWindow);
                    _progressMsg.Cancel += () =>
                    {
                        // After stopping, sync is awakened here because the completion branch will
                        // not run.
                        StopCurrentTransfer();
                        IxdaLia.SyncClient.PhotoSyncClient.Instance.AwakenSync();
                    };
                    _progressMsg.Show();
                    mainView.Children.Add(mask);
                }
                else if (_progressMsg == null && string.IsNullOrWhiteSpace(lastFileName) && x.CurrentSize >= x.TotalSize)
                {
                    // The already-complete case records the name, so later reports do nothing, and
                    // resumes sync directly.
                    lastFileName = x.Text;
                    IxdaLia.SyncClient.PhotoSyncClient.Instance.AwakenSync();
                }

                if (_progressMsg != null)
                {
                    _progressMsg.CurrentValue = x.CurrentSize;
                    _progressMsg.FileName = x.Text;
                    _progressMsg.Speed = x.SpeedPerSecond;

                    if (x.CurrentSize >= x.TotalSize)
                    {
                        lastFileName = x.Text;
                        // UI Settings   
                        ReleaseProgress();
                        // Resumes the photo sync suspended after CopyToDevice was called.
                        IxdaLia.SyncClient.PhotoSyncClient.Instance.AwakenSync();
                    }
                }
            };

            IxdaLia.Communicator.Data.DataSource.Current.CurFileUploadProgress = progress;

            Log.Message("SaveFilesToDevice, files[0]=" + files.FirstOrDefault());
            
            DataSource.Current.CopyToDevice(modelType, files, devPath, progress, cts.Token);
            var photoSuncClient = IxdaLia.SyncClient.PhotoSyncClient.Instance;
            // Suspension happens after CopyToDevice is called; the progress handler awakens sync
            // on completion or cancel.
            photoSuncClient.SuspendSync();
        }
        #endregion

        #region Delete From Device
        /// <summary>
        /// Delete file from device.
        /// </summary>
        /// <returns>If successful, return true, otherwise return false.</returns>
        public static bool DeleteSingleFileFromDevice(SFModelType modelType, BaseModel deleteItem)
        {
            // Deletes one item synchronously. Only on success is the media-delete command sent for
            // its Id. On failure, the device's error is shown when available, otherwise a
            // localized generic message.
            ReportHelper.DeleteMenuActionRecorder(modelType);
            if (!DataSource.Current.DeleteFileOnDevice(modelType, deleteItem))
            {
                var lastErrorInfo = DataSource.Current.GetLastErrorInfo(OperationType.DeleteFile);
                if (lastErrorInfo != null)
                {
                    ErrorInfoHelper.MsgShow(lastErrorInfo);
                }
                else
                {
                    //If the exception is caused by the device, lastErrorInfo is not null.
                    //Others is caused by the program, so can't support multi-language display.
                    MsgBox.ShowModelessMsg(
                        string.Format(Application.Current.Resources["UI_Common_FailedToDelete_"] as string, deleteItem.Name),
                        null);
                }

                return false;
            }

            DataSource.Current.SendDeleteMediaCmd(new List<int> { deleteItem.Id });
            return true;
        }

        /// <summary>
        /// Filled batch by batch by the worker. It is cleared at the start of each run and passed
        /// whole to _deleteEvent on completion.
        /// </summary>
        public static List<BaseModel> deletedItems = new List<BaseModel>();

        /// <summary>
        /// Holds the caller's list by reference. It is cleared in RunWorkerCompleted, which also
        /// empties the list the caller passed in.
        /// </summary>
        private static List<BaseModel> deleteItemsList = new List<BaseModel>();

        private static SFModelType deleteModelType;

        /// <summary>
        /// Invoked from DoWork on the worker thread after each successful batch, and once more from
        /// RunWorkerCompleted with every deleted item.
        /// </summary>
        private static Action<List<BaseModel>> _deleteEvent;

        /// <summary>
        /// Created once and reused; its three handlers are attached only at creation.
        /// </summary>
        private static BackgroundWorker _backgroundWorkerDel = null;

        /// <summary>
        /// Registered as DataSource.Current.CurDeleteProgress when a delete opens its own window.
        /// </summary>
        private static Progress<ProgressArgs> _progressDel = null;

        /// <summary>
        /// Set by CancelDel and on completion. While it is set, delete progress reports pin the bar
        /// to its maximum.
        /// </summary>
        private static bool _cancelledCopy = false;

        /// <summary>
        /// One args object reused for every delete report. TotalSize is set per run, and the other
        /// fields are overwritten on each report.
        /// </summary>
        private static ProgressArgs _progressArgs = new ProgressArgs();

        /// <summary>
        /// 从设备删除文件
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="deleteItems"></param>
        /// <param name="itemsEvent"></param>
        public static void DeleteFilesFromDevice(SFModelType modelType, List<BaseModel> deleteItems, Action<List<BaseModel>> itemsEvent = null)
        {
            ReportHelper.DeleteMenuActionRecorder(modelType);

            // A second request while a delete is running returns before any state is replaced.
            if (_backgroundWorkerDel != null && _backgroundWorkerDel.IsBusy)
                return;

            // The worker reads these statics, so they must be set before RunWorkerAsync.
            deleteItemsList = deleteItems;
            deleteModelType = modelType;
            _deleteEvent = itemsEvent;

            if (_backgroundWorkerDel == null)
            {
                _backgroundWorkerDel = new BackgroundWorker();
                _backgroundWorkerDel.WorkerSupportsCancellation = true;
                _backgroundWorkerDel.WorkerReportsProgress = true;

                _backgroundWorkerDel.DoWork += _backgroundWorkerDel_DoWork;
                _backgroundWorkerDel.ProgressChanged += _bkgroundWork_ProgressChanged;
                _backgroundWorkerDel.RunWorkerCompleted += _bkgroundWork_RunWorkerCompleted;
            }

            // If a delete is already running, the new request is dropped without a message,
            // before deleteItemsList and _deleteEvent, which the running worker reads, are replaced.
            if (!_backgroundWorkerDel.IsBusy)
            {

                // When another transfer's window is already open, the delete runs without its own
                // window and without registering _progressDel.
                if (_progressMsg == null)
                {
                    string title = Application.Current.Resources["UI_FileLibrary_Delete_"] as string;
                    string msg = Application.Current.Resources["UI_FileTransfer_Start..."] as string;
                    // The bar counts items, not bytes. Its maximum is the number of items to
                    // delete, and the speed display is hidden.
                    _progressMsg = new SFProgressMsg(title, msg, 0, deleteItemsList.Count, modelType, Application.Current.MainWindow);

                    _progressDel = new Progress<ProgressArgs>();
                    _cancelledCopy = false;
                    _progressDel.ProgressChanged += (s, x) =>
                    {
                        if (_cancelledCopy)
                        {
                            if (_progressMsg != null)
                                _progressMsg.CurrentValue = _progressMsg.MaximumValue;
                            return;
                        }

                        if (_progressMsg != null)
                        {
                            _progressMsg.FileName = x.Text;
                            _progressMsg.CurrentValue = x.CurrentSize;
                        }
                    };
                    _progressMsg.Cancel += CancelDel;
                    _progressMsg.IsVisibleSpeedView = false;//Hide speed is display
                    _progressMsg.MaximumValue = deleteItemsList.Count;

                    _progressArgs.TotalSize = deleteItemsList.Count;
                    DataSource.Current.CurDeleteProgress = _progressDel;
                    _progressMsg.Show();
                    mainView.Children.Add(mask);
                }
                // Starts DoWork on a thread-pool thread. ProgressChanged and RunWorkerCompleted
                // are raised through the context captured here.
                _backgroundWorkerDel.RunWorkerAsync();
            }

        }

        private static void CancelDel()
        {
            // Sets the flag first so pending delete reports stop moving the bar, then requests
            // cancellation, which DoWork checks before each batch.
            _cancelledCopy = true;
            _backgroundWorkerDel?.CancelAsync();
        }

        private static void _backgroundWorkerDel_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;

            // Suspends photo sync for the whole run, then deletes from the end of the list in
            // batches of at most 30. With 65 items, the batches are 35..64, 5..34 and 0..4, with
            // progress reported as 0, 30 and 60.
            deletedItems.Clear();
            var photoSuncClient = IxdaLia.SyncClient.PhotoSyncClient.Instance;
            photoSuncClient.SuspendSync();

            //一次删除30个
            for (int i = deleteItemsList.Count - 1; i >= 0; i -= 30)
            {
                // Cancellation is checked only between batches, so a batch already sent to the
                // device finishes.
                if (backgroundWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    List<BaseModel> delBaseModelList = new List<BaseModel>();
                    if (i - 30 < 0)
                    {
                        delBaseModelList.AddRange(deleteItemsList.GetRange(0, i + 1));
                    }
                    else
                    {
                        delBaseModelList.AddRange(deleteItemsList.GetRange(i - 30 + 1, 30));
                    }

                    // The value reported is the number of items handled before this batch, passed
                    // as ProgressPercentage even though it is a count.
                    backgroundWorker.ReportProgress(deleteItemsList.Count - 1 - i);

                    // A failed batch ends the loop. The message names deleteItemsList[i], the last
                    // item of that batch.
                    if (!DataSource.Current.DeleteFilesOnDevice(deleteModelType, delBaseModelList.ToArray()))
                    {
                        var lastErrorInfo = DataSource.Current.GetLastErrorInfo(OperationType.DeleteFile);
                        if (lastErrorInfo != null)
                        {
                            ErrorInfoHelper.MsgShow(lastErrorInfo);
                        }
                        else
                        {
                            //If the exception is caused by the device, lastErrorInfo is not null.
                            //Others is caused by the program, so can't support multi-language display.
                            MsgBox.ShowModelessMsg(
                                string.Format(Application.Current.Resources["UI_Common_FailedToDelete_"] as string, deleteItemsList[i].Name),
                                null);
                        }

                        break;
                    }
                    else
                    {
                        // On success, the batch is added to the running total and reported to
                        // _deleteEvent at once.
                        deletedItems.AddRange(delBaseModelList);
                        if (_deleteEvent != null)
                            _deleteEvent(delBaseModelList);
                    }
                }
                catch (Exception ex)
                {
                    //目前在低速USB连接下偶发超时现象，捕获异常忽略此次数据,继续下一轮删除
                    Log.Message("DeleteFilesFromDevice failed: " + ex.ToString());
                }
            }
        }

        private static void _bkgroundWork_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int percentage = e.ProgressPercentage;

            if (_progressMsg != null)
            {
                _progressArgs.Text = percentage.ToString() + " / " + _progressArgs.TotalSize.ToString();
                _progressArgs.FileTransferType = FileTransferTypeEnum.Deleting;
                _progressArgs.CurrentSize = percentage;

                SFCommunicator.Receiver.Ins.FileTransferProgressReport(_progressArgs);
            }
        }

        private static void _bkgroundWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the loop ends normally, on cancel or after a failed batch. It reports all
            // deleted items, marks the run finished so late reports pin the bar, and refreshes
            // file counts. The finally block clears the list, releases the window and mask, and
            // resumes photo sync even if those steps throw.
            try
            {
                if (_deleteEvent != null)
                {
                    _deleteEvent(deletedItems);
                }

                _cancelledCopy = true;
                DataSource.Current.RequestAllFileCount();
            }
            finally
            {
                // UI Settings   
                deleteItemsList.Clear();
                ReleaseProgress();
                IxdaLia.SyncClient.PhotoSyncClient.Instance.AwakenSync();
            }
        }
        #endregion

        #region 设备端文件操作

        /// <summary>
        /// 重命名设备上的文件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="devPath"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public static bool RenameFileOnDevice(SFModelType type, string devPath, string newName)
        {
            // An invalid name is rejected with a message before the device is contacted. A device
            // failure shows its error info when there is any; otherwise the method just returns
            // false.
            if (Utils.FileNameIsInvalid(newName))
            {
                MsgBox.ShowMsg(
                    string.Format(Application.Current.Resources["UI_Common_FileNameInvalid_"] as string, newName),
                    Application.Current.Resources["UI_Msg_Tip"] as string);
                return false;
            }
            if (!DataSource.Current.RenameFileOnDevice(type, devPath, newName))
            {
                var lastErrorInfo = DataSource.Current.GetLastErrorInfo(OperationType.Rename);
                if (lastErrorInfo != null)
                {
                    ErrorInfoHelper.MsgShow(lastErrorInfo);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 在目标设备目录新建文件夹
        /// </summary>
        /// <param name="type"></param>
        /// <param name="devPath"></param>
        /// <param name="dirName"></param>
        public static bool MkdirOnDevice(SFModelType type, string devPath, string dirName)
        {
            // The generic failure message is queued with BeginInvoke, so false is returned before
            // the message appears.
            if (!DataSource.Current.MkdirOnDevice(type, devPath, dirName))
            {
                var lastErrorInfo = DataSource.Current.GetLastErrorInfo(OperationType.Mkdir);
                if (lastErrorInfo != null)
                {
                    ErrorInfoHelper.MsgShow(lastErrorInfo);
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        MsgBox.ShowMsg(Application.Current.Resources["UI_FileLibrary_CreateFolder_Failed"] as string, null);
                    }));
                }
                return false;
            }
            return true;
        }
        #endregion
        #region Tools
        private static bool IsTypeFile(SFModelType modelType, string filePath)
        {
            // Pictures must be recognized as images by MediaHelper and exceed 10 KB (10240 bytes);
            // an 8 KB jpg is rejected. If the length cannot be read, the size test passes. Audio
            // and video are checked by MediaHelper, and every other type is accepted.
            if (modelType == SFModelType.PictureType)
            {
                bool notBrokenPic = true;
                try
                {
                    var fileInfo = new FileInfo(filePath);
                    notBrokenPic = fileInfo.Length>10 * 1024;
                }
                catch { }
                return MediaHelper.IsImage(filePath) && notBrokenPic;
            }
            else if (modelType == SFModelType.AudioType)
            {
                return MediaHelper.IsAudio(filePath);
            }
            else if (modelType == SFModelType.VideoType)
            {
                return MediaHelper.IsVideo(filePath);
            }

            return true;
        }

        //delete file pop alart
        public static bool IsDeleteFileFromDevice(SFModelType type, int count)
        {
            // Picks the single-file or multiple-file wording by whether count exceeds 1, formats
            // count into the prompt, and returns true only for Yes.
            string promptMsg = Application.Current.Resources["UI_Common_DelMsg_"] as string;
            string alartMsg = Application.Current.Resources["UI_Common_Alert_Desktop_"] as string;

            if (count > 1)
            {
                promptMsg = Application.Current.Resources["UI_Common_DelMultipleFile_"] as string;
                alartMsg = Application.Current.Resources["UI_Common_Alert_MultipleFiles_Desktop_"] as string;
            }

            var dr = SFDeleteFileMsg.Show(string.Format(promptMsg, count), alartMsg);
            if (dr != MessageBoxResult.Yes)//cancel for no.
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Progress Mask
        /// <summary>
        /// this field is used to prevent click in parent window
        /// </summary>
        private static Grid mask
        {
            get
            {
                // A single shared Grid, white at 0.01 opacity: almost invisible but still
                // hit-testable. A WPF element can have only one parent, so it must be removed
                // before being added again; window creation is guarded by _progressMsg being null.
                // The cancel paths recognize it by its COPY_MASK tag.
                if (_mask == null)
                {
                    _mask = new Grid()
                    {
                        Background = Brushes.White,Opacity = 0.01,
                        Tag = "COPY_MASK",
                    };
                }
                return _mask;
            }
        }
        private static Grid _mask = null;
        #endregion

        #region inner class
        /// <summary>
        /// AppointedWay needs exePath, which LaunchPlayerExe uses to choose how to start the
        /// program.
        /// </summary>
        public enum OpenWay
        {
            DefaultWay, AppointedWay
        }
        #endregion
    }
}
