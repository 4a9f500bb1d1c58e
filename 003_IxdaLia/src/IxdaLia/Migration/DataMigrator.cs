/*
 * Moves the application's data folder off the system drive when the program runs from another
 * drive. It picks a target drive with enough free space, records that choice in a settings file,
 * and then moves the files on a background worker. Start first calls PrepareMigrationSetting,
 * which may write the setting, and then StartMigration, which reads whatever setting file exists,
 * lists the files under the original root and starts the worker. MigrateFiles reports per-file
 * progress through an IProgress whose handler opens, updates and closes a progress window. At the
 * end it records the target partition and deletes the setting file.
 */
namespace IxdaLia.Migration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Threading;
    using IxdaLia.DataContract.FileSync;
    using IxdaLia.DataContract.WcfIxdaLiaDataContract;
    using IxdaLia.PhoneSuiteResources.Controls;

internal class DataMigrator
{
    /// <summary>
    /// Filled by StartMigration from the original root and walked by index in MigrateFiles; its
    /// Count is the TotalSize of every progress report.
    /// </summary>
    private List<FileInfo> filesToMigrate;

    /// <summary>
    /// Read from the settings XML in StartMigration; its OriginalDrive and TargetDrive strings are
    /// used to rewrite each file path.
    /// </summary>
    private MigrationDataSetting migrationSetting;

    /// <summary>
    /// Starts empty and is set in StartMigration; MigrateFiles deletes this whole tree recursively
    /// when no move failed.
    /// </summary>
    private string originalRootDir;
    private BackgroundWorker worker;
    /// <summary>
    /// Created together with the worker; Cancel triggers it, and both the file loop and the
    /// progress handler check it.
    /// </summary>
    protected CancellationTokenSource cancellationSource;
    protected SFProgressMsg progressView;
    protected bool showProgress;
    /// <summary>
    /// Set to a Progress instance in InitializeWorker, so it stays null until a migration has been
    /// started.
    /// </summary>
    public IProgress<ProgressArgs> progressReporter;

    public event global::System.Action MigrationCompleted;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Start()
    {
        // PrepareMigrationSetting catches everything itself, so this catch covers what
        // StartMigration throws outside its own try, such as from a MigrationCompleted handler.
        // The order matters because StartMigration reads the file PrepareMigrationSetting may have
        // just written.
        try
        {
            PrepareMigrationSetting();
            StartMigration();
        }
        catch (global::System.Exception ex)
        {
            global::IxdaLia.Infrastructure.Log.Message(global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(13462) + ex.Message + ex.StackTrace);
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void PrepareMigrationSetting()
    {
        try
        {
            // Takes the first two characters of the system folder path, the drive letter and colon
            // such as "C:".
            string systemDrive = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.System).Substring(0, 2);
            // Swaps the first two characters of RootDir for the system drive to find where the
            // data lives on the system drive.
            string systemDataFolder = systemDrive + global::IxdaLia.Core.Enum.DevicePaths.RootDir.Substring(2);
            string mainModuleFileName = global::System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            string installDrive = mainModuleFileName.Substring(0, 2);
            // Migration is considered only when the program runs from a drive other than the
            // system drive, compared case-insensitively, and the data folder exists on the system
            // drive; otherwise no setting is written.
            if (systemDrive.ToLower() != installDrive.ToLower() && global::System.IO.Directory.Exists(systemDataFolder))
            {
                long dataSize = global::IxdaLia.Core.Common.FileHelper.FileSize(systemDataFolder);
                long localFreeSpace = global::IxdaLia.Infrastructure.LocalStorageInfo.GetLocalFreeSpace(installDrive + global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10362));
                // A margin of 524288000 bytes is added to the data size. Example: with
                // 2,000,000,000 bytes of data the threshold is 2,524,288,000. If the install drive
                // has less free space than that, other drives are scanned; otherwise the install
                // drive becomes the target.
                if (localFreeSpace < dataSize + 524288000)
                {
                    List<global::IxdaLia.Infrastructure.StorageInfo> avaialbeStorage = global::IxdaLia.Infrastructure.LocalStorageInfo.GetAvaialbeStorage();
                    if (avaialbeStorage != null)
                    {
                        foreach (global::IxdaLia.Infrastructure.StorageInfo item in avaialbeStorage)
                        {
                            // The first listed drive, other than the system drive, with strictly
                            // more free space than data plus margin becomes the target. If none
                            // qualifies, no setting is saved in this run.
                            if (!(item.DriverLetter.ToLower() == systemDrive.ToLower()) && global::IxdaLia.Infrastructure.LocalStorageInfo.GetLocalFreeSpace(item.DriverLetter + global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10362)) > dataSize + 524288000)
                            {
                                global::IxdaLia.Core.Common.DataMigrationHelper.SaveMigrationSetting(systemDrive, item.DriverLetter);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    global::IxdaLia.Infrastructure.Log.Message(global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(13508) + localFreeSpace);
                    global::IxdaLia.Core.Common.DataMigrationHelper.SaveMigrationSetting(systemDrive, installDrive);
                }
            }
        }
        catch (global::System.Exception ex)
        {
            global::IxdaLia.Infrastructure.Log.Message(global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(13576) + ex.Message + ex.StackTrace);
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private bool StartMigration()
    {
        // The setting file may come from this run's PrepareMigrationSetting or from an earlier
        // run, since it is removed only after the file loop finishes.
        if (global::System.IO.File.Exists(global::IxdaLia.Core.Common.DataMigrationHelper.settingPath))
        {
            try
            {
                migrationSetting = IxdaLia.Infrastructure.XmlSerializeHelper.GetObjectFromXmlFile<IxdaLia.DataContract.FileSync.MigrationDataSetting>(global::IxdaLia.Core.Common.DataMigrationHelper.settingPath);
                if (migrationSetting != null)
                {
                    // Rebuilds the data root on the original drive the same way
                    // PrepareMigrationSetting built it from the system drive.
                    originalRootDir = migrationSetting.OriginalDrive + global::IxdaLia.Core.Enum.DevicePaths.RootDir.Substring(2);
                    if (global::System.IO.Directory.Exists(originalRootDir))
                    {
                        filesToMigrate = IxdaLia.Core.Common.FileHelper.GetAllFiles(originalRootDir);
                        if (filesToMigrate != null && filesToMigrate.Count > 0)
                        {
                            if (filesToMigrate.Count > 0)
                            {
                                // InitializeWorker must run before RunWorkerAsync, since it
                                // creates the worker, the progress reporter and the cancellation
                                // source that MigrateFiles uses.
                                InitializeWorker();
                            }
                            global::IxdaLia.Infrastructure.Log.Message(global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(13670));
                            // Returns at once; the files move on a pool thread and
                            // MigrationCompleted comes later from the worker's completion handler.
                            worker.RunWorkerAsync();
                            return true;
                        }
                    }
                }
            }
            catch (global::System.Exception ex)
            {
                // The null-conditionals cover a throw during deserialization, when
                // migrationSetting is still null. Returning here keeps the shared notification
                // below from firing a second time.
                global::IxdaLia.Infrastructure.Log.Message(global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(13760), migrationSetting?.OriginalDrive, migrationSetting?.TargetDrive, ex.Message);
                MigrationCompleted?.Invoke();
                return false;
            }
        }
        else
        {
            global::IxdaLia.Infrastructure.Log.Message(global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(13846) + global::IxdaLia.Core.Common.DataMigrationHelper.settingPath);
        }
        // Every path that does not start the worker raises MigrationCompleted here, so listeners
        // are notified exactly once, either here or when the worker completes.
        MigrationCompleted?.Invoke();
        return false;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void MigrateFiles()
    {
        bool moveFailed = false;
        for (int i = 0; i < filesToMigrate.Count; i++)
        {
            // Cancellation ends the whole process with exit code 0 between files, so the setting
            // file is not removed and the storage partition is not switched.
            if (cancellationSource.IsCancellationRequested)
            {
                global::System.Environment.Exit(0);
            }
            FileInfo fileInfo = filesToMigrate[i];
            try
            {
                // Reports i before the work on file i and i + 1 after it. With 3 files the
                // sequence runs 0,1,1,2,2,3, and the last report equals the total, which closes
                // the window.
                progressReporter.Report(new IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs
                {
                    CurrentSize = i,
                    TotalSize = filesToMigrate.Count
                });
                // The target path swaps every occurrence of the original drive string in the full
                // path, not just the leading one, so a folder name containing that targetPath would also
                // be rewritten.
                string targetPath = fileInfo.FullName.Replace(migrationSetting.OriginalDrive, migrationSetting.TargetDrive);
                if (global::System.IO.File.Exists(targetPath))
                {
                    FileInfo targetFileInfo = new FileInfo(targetPath);
                    // A target copy as new as or newer than the source wins and the file is not
                    // moved. The completed count is reported here because continue skips the
                    // report at the bottom of the loop.
                    if (fileInfo.LastWriteTime <= targetFileInfo.LastWriteTime)
                    {
                        progressReporter.Report(new IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs
                        {
                            CurrentSize = i + 1,
                            TotalSize = filesToMigrate.Count
                        });
                        continue;
                    }
                }
                // FileHelper.Move logs a failure and returns false rather than throwing.
                if (!IxdaLia.Core.Common.FileHelper.Move(fileInfo.FullName, fileInfo.FullName.Replace(migrationSetting.OriginalDrive, migrationSetting.TargetDrive)))
                {
                    moveFailed = true;
                }
                // The original timestamps are copied onto the moved file, read from the FileInfo
                // captured before the move.
                global::IxdaLia.Core.Common.FileHelper.SetFileModifyTime(targetPath, fileInfo.LastWriteTime);
                global::IxdaLia.Core.Common.FileHelper.SetFileCreateTime(targetPath, fileInfo.CreationTime);
                global::IxdaLia.Infrastructure.Log.Message(global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(13898) + fileInfo.Name);
            }
            catch (global::System.Exception ex)
            {
                // An exception on one file marks the run as failed, but the loop goes on with the
                // next file.
                moveFailed = true;
                global::IxdaLia.Infrastructure.Log.Message(global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(13922) + ex.Message);
            }
            progressReporter.Report(new IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs
            {
                CurrentSize = i + 1,
                TotalSize = filesToMigrate.Count
            });
        }
        // After the loop the target drive is written as the storage partition, applied to
        // DevicePaths, and the setting file is removed. These steps run even when some moves
        // failed.
        AppDataSetting appDataSetting = new AppDataSetting
        {
            PartitionLetter = migrationSetting.TargetDrive
        };
        IxdaLia.Infrastructure.XmlSerializeHelper.SaveObjectToXmlFile(global::IxdaLia.Core.Common.DataMigrationHelper.storageRootPathSetting, appDataSetting);
        IxdaLia.Core.Enum.DevicePaths.SetStoragePartition(migrationSetting.TargetDrive);
        global::IxdaLia.Core.Common.FileHelper.Remove(global::IxdaLia.Core.Common.DataMigrationHelper.settingPath, false);
        // Deleting the whole original root also removes files skipped as older than the target
        // copy; when any move failed the original root is kept so that file is left behind.
        if (!moveFailed)
        {
            global::System.IO.Directory.Delete(originalRootDir, recursive: true);
        }
        global::IxdaLia.Infrastructure.Log.Message(global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(14020), migrationSetting.OriginalDrive, migrationSetting.TargetDrive);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeWorker()
    {
        // Each call builds a new worker with its own handlers, progress reporter and cancellation
        // source.
        worker = new BackgroundWorker();
        worker.WorkerSupportsCancellation = true;
        worker.WorkerReportsProgress = true;
        worker.DoWork += OnDoWork;
        worker.RunWorkerCompleted += delegate
        {
            global::IxdaLia.Infrastructure.Log.Message(global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(35958));
            MigrationCompleted?.Invoke();
        };
        // Progress captures the SynchronizationContext of the thread that creates it, so when
        // Start runs on the UI thread, OnProgressChanged runs there rather than on the worker
        // thread.
        Progress<IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs> progress = new Progress<IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs>();
        cancellationSource = new CancellationTokenSource();
        progress.ProgressChanged += OnProgressChanged;
        progressReporter = progress;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Cancel()
    {
        // The null-conditionals let Cancel run before any worker exists. CancelAsync only sets the
        // worker's pending flag, while the loop stops on cancellationSource.
        worker?.CancelAsync();
        cancellationSource?.Cancel();
        CloseProgressView();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected void CloseProgressView()
    {
        // Dispatcher.Invoke runs the close on the UI thread and blocks the caller until it is
        // done, so it works whether called from the progress handler or from a Cancel raised by
        // the window.
        global::System.Windows.Application.Current.Dispatcher.Invoke(CloseProgressViewCore);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DataMigrator()
    {
        global::Me5UBemmNn7UrU12FO.OYhQVCksK7h7uYtdAl.vZOnRDHzay1St();
        originalRootDir = string.Empty;
        // In this class showProgress is set only here, so the window is shown unless a derived
        // class changes it.
        showProgress = true;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnDoWork(object sender, DoWorkEventArgs e)
    {
        MigrateFiles();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnProgressChanged(object sender, IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs args)
    {
        // Reports still queued after a cancellation are ignored so the window is not reopened.
        if (!cancellationSource.IsCancellationRequested)
        {
            // The window is created lazily on a report below the total. Because
            // CloseProgressViewCore clears the field, a later report below the total would open a
            // new window.
            if (progressView == null && args.CurrentSize < args.TotalSize)
            {
                string title = global::System.Windows.Application.Current.Resources[global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(14084)] as string;
                string contentTitle = global::System.Windows.Application.Current.Resources[global::PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(14100)] as string;
                progressView = new SFProgressMsg(title, contentTitle, args.CurrentSize, args.TotalSize, global::IxdaLia.Core.Enum.SFModelType.None, global::System.Windows.Application.Current.MainWindow);
                progressView.IsVisibleSpeedView = false;
                progressView.FileName = args.Text;
                // Overwritten by the CurrentSize assignment in the block below, which also runs
                // for the new window.
                progressView.CurrentValue = 1.0;
                // With showProgress false, the window still exists and gets updates and Cancel
                // wiring, but it is collapsed and never shown.
                progressView.Visibility = (showProgress ? global::System.Windows.Visibility.Visible : global::System.Windows.Visibility.Collapsed);
                // A cancel from the window calls this class's Cancel, which closes the window and
                // ends the process at the next check in the file loop.
                progressView.Cancel += Cancel;
                if (showProgress)
                {
                    progressView.Show();
                }
            }
            if (progressView != null)
            {
                progressView.CurrentValue = args.CurrentSize;
                progressView.FileName = args.Text;
                progressView.Speed = args.SpeedPerSecond;
                // The window is closed when progress reaches the total; MigrationCompleted is
                // raised from RunWorkerCompleted once the worker has finished.
                if (args.CurrentSize >= args.TotalSize)
                {
                    CloseProgressView();
                }
            }
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CloseProgressViewCore()
    {
        // Clearing the field lets a later report create a fresh window and makes a second close do
        // nothing.
        progressView?.Close();
        progressView = null;
    }
}
}
