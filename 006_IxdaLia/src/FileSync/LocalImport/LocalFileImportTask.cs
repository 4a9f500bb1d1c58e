/*
 * Copies files picked on the PC into a folder under DevicePaths.RootDir and registers each copied
 * file with the photo source. The constructor filters the input through
 * FileSyncHelper.GetAvailableFiles. CanRun then checks free space for the total size before DoWork
 * runs. DoWork resolves duplicate names the same way the export task does and records each file it
 * writes. OnFinished hands the recorded files to the sync client when auto sync is on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using FileSync.Helpers;
using FileSync.Service;
using FileSync.Tasks;
using IxdaLia.Album.Core;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.FileSync;
using IxdaLia.Infrastructure;
using Application = System.Windows.Application;

namespace FileSync.LocalImport
{
    /// <summary>
    /// 导入文件
    /// </summary>
    internal class LocalFileImportTask : ProgressTaskBase
    {
        /// <summary>
        /// Already-filtered PC source paths, which fix the order and the total used for progress.
        /// </summary>
        List<string> m_PCFilePath;
        /// <summary>
        /// Destination paths actually written, including keep-both copies, which OnFinished uses.
        /// </summary>
        List<string> m_ImportFiles;
        SFModelType m_modelType;
        /// <summary>
        /// Destination folder relative to the device root; leading '/' characters are trimmed
        /// before it is combined.
        /// </summary>
        string m_PhonePath;
        UserDecision m_userDecision;

        public LocalFileImportTask(SFModelType modelType, string phonePath, string[] srcFilePath)
        {
            m_ImportFiles = new List<string>();
            m_PCFilePath = FileSyncHelper.GetAvailableFiles(srcFilePath, modelType);
            m_PhonePath = phonePath;
            m_modelType = modelType;
            Title = Application.Current.Resources["Import file"] as string;
            SetSubtitle(Application.Current.Resources["Importing"] as string);

            // Hides the progress window for fewer than 5 accepted files. Otherwise the window
            // setting is left as the base class set it.
            if (srcFilePath != null && m_PCFilePath.Count < 5)
            {
                showProgressWindow = false;
            }
            SetSpeedViewVisible(false);
        }

        protected override bool CanRun()
        {
            long needSize = 0;
            // Sizes are added only for files that still exist, so a file removed after selection
            // adds nothing.
            m_PCFilePath.ForEach(f =>
            {
                if (File.Exists(f))
                {
                    FileInfo fi = new FileInfo(f);
                    needSize = needSize + fi.Length;
                }
            });
            // Returning false, after the alert is shown, keeps the task from starting.
            return FileSyncHelper.CheckStorageAvailable(needSize);
        }

        protected override void DoWork()
        {
            if (m_PCFilePath != null)
            {
                try
                {
                    string destParentPath = Path.Combine(DevicePaths.RootDir, m_PhonePath.TrimStart('/'));
                    FileHelper.CreateDirectory(destParentPath);

                    // With an empty list, m_PCFilePath[0] throws here. The outer catch then logs
                    // it and nothing is imported.
                    RaiseProgressChanged(new ProgressArgs() { CurrentSize = 0, TotalSize = m_PCFilePath.Count, Text = Path.GetFileName(m_PCFilePath[0]) });
                    Thread.Sleep(600);

                    for (int i = 0; i < m_PCFilePath.Count; i++)
                    {
                        if (cancellationSource.IsCancellationRequested)
                        {
                            break;
                        }

                        RaiseProgressChanged(new ProgressArgs() { CurrentSize = i, TotalSize = m_PCFilePath.Count, Text = Path.GetFileName(m_PCFilePath[i]) });

                        Action action = null;
                        string filePath = Path.Combine(destParentPath, Path.GetFileName(m_PCFilePath[i]));
                        if (!File.Exists(filePath))
                        {
                            action = delegate ()
                            {
                                File.Copy(m_PCFilePath[i], filePath);
                                FileInfo fileInfo = new FileInfo(m_PCFilePath[i]);
                                // Copies the source's creation time onto the copied file.
                                FileHelper.SetFileCreateTime(filePath, fileInfo.CreationTime);

                                // Each new file is added to PhotoLocalSource as soon as it is
                                // copied.
                                PhotoLocalSource.Instance.AddPhoto(filePath, false);
                                m_ImportFiles.Add(filePath);
                            };
                        }
                        else
                        {
                            // The user is asked only until one of the ApplyAll decisions has been
                            // stored.
                            if (m_userDecision != UserDecision.UDOverriteApplyAll && m_userDecision != UserDecision.UDSkipApplyAll && m_userDecision != UserDecision.UDKeepBothApplyAll)
                            {
                                m_userDecision = FileSyncHelper.RepeatFileAction(filePath);
                            }
                            // 跳过
                            if (m_userDecision == UserDecision.UDSkip || m_userDecision == UserDecision.UDSkipApplyAll)
                            {
                                RaiseProgressChanged(new ProgressArgs() { CurrentSize = i + 1, TotalSize = m_PCFilePath.Count, Text = Path.GetFileName(m_PCFilePath[i]) });
                                continue;
                            }
                            // 双份
                            if (m_userDecision == UserDecision.UDKeepBoth || m_userDecision == UserDecision.UDKeepBothApplyAll)
                            {
                                // The new name is worked out from the device-side destination
                                // path.
                                string newPath = FilePathHelper.GetNewFileNameOnPC(filePath);

                                action = delegate ()
                                {
                                    File.Copy(m_PCFilePath[i], newPath);
                                    m_ImportFiles.Add(newPath);
                                    PhotoLocalSource.Instance.AddPhoto(newPath, false);
                                };
                            }
                            else if (m_userDecision == UserDecision.UDOverrite || m_userDecision == UserDecision.UDOverriteApplyAll)  //替换
                            {
                                action = delegate ()
                                {
                                    File.Copy(m_PCFilePath[i], filePath, true);
                                    m_ImportFiles.Add(filePath);
                                    // The photo source is keyed by the path relative to the root
                                    // with forward slashes. For example, if RootDir is C:\R and
                                    // filePath is C:\R\DCIM\a.jpg, the key is /DCIM/a.jpg. The old
                                    // entry is removed before the overwritten file is added again.
                                    PhotoLocalSource.Instance.RemovePhoto(filePath.Substring(DevicePaths.RootDir.Length).Replace('\\', '/'));
                                    PhotoLocalSource.Instance.AddPhoto(filePath, false);
                                };
                            }
                            else if (m_userDecision == UserDecision.UDStop)
                            {
                                Cancel();
                                return;
                            }
                        }

                        try
                        {
                            // Copy failures are logged per file, so the rest of the batch still
                            // imports.
                            action?.Invoke();
                        }
                        catch (Exception ex)
                        {
                            Log.Message("Import from local file system errror: " + ex.Message);
                        }

                        // Only the per-file completion report carries TotalFilesCount.
                        RaiseProgressChanged(new ProgressArgs() { CurrentSize = i + 1, TotalSize = m_PCFilePath.Count, Text = Path.GetFileName(m_PCFilePath[i]), TotalFilesCount = m_PCFilePath.Count });
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("PhotoLocalSource -  Copy to album error: {0}", ex.Message);
                }
            }
        }

        protected override void OnFinished()
        {
            base.OnFinished();
            // The isFinished flag makes the sync hand-off run only once, even if OnFinished is
            // called again.
            if (isFinished)
            {
                return;
            }
            isFinished = true;

            List<string> lst = new List<string>();
            m_ImportFiles.ForEach(f =>
            {
                // Destination paths are rebuilt from the phone folder plus each file name. This
                // gives the same path for files copied under their own name and for keep-both
                // copies, which are written to the same folder.
                lst.Add(Path.Combine(DevicePaths.RootDir, m_PhonePath.TrimStart(new char[] { '/', '\\' }), Path.GetFileName(f)));
            });

            // Files are only queued for sync when a setting exists and auto sync is enabled.
            SyncSetting option = SyncClient.Instance.GetSyncSetting();
            if (option != null && option.IsAutoSync)
            {
                SyncClient.Instance.AddFiles(lst.ToArray());
            }
        }
    }
}
