/*
 * Copies files stored under DevicePaths.RootDir to a folder on the PC, running as a
 * ProgressTaskBase with per-file progress. The constructor turns the selected items into source
 * and destination path pairs, expanding albums into their images. DoWork walks the pairs in order
 * and copies each one. When a destination already exists, it asks the user what to do through
 * FileSyncHelper.RepeatFileAction. The answer is kept in a field, so an "apply to all" choice
 * covers the rest of the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using FileSync.Helpers;
using FileSync.Tasks;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;
using Application = System.Windows.Application;

namespace FileSync.LocalExport
{
    /// <summary>
    /// 导出文件到PC上的指定文件夹
    /// </summary>
    internal class LocalFileExportTask : ProgressTaskBase
    {
        /// <summary>
        /// Each tuple is one copy: Item1 is the full source path under the device root, and Item2
        /// is the destination path on the PC.
        /// </summary>
        List<Tuple<string, string>> m_PathPairs;
        /// <summary>
        /// Starts at the enum's default and is replaced on each conflict prompt. Once it holds an
        /// ApplyAll value it is never asked again.
        /// </summary>
        UserDecision m_userDecision;

        public LocalFileExportTask(List<BaseModel> lst, string pcPath, SFModelType modelType)
        {
            m_PathPairs = new List<Tuple<string, string>>();
            lst.ForEach(f =>
            {
                // A directory item is treated as an image album, and each of its images is
                // exported into a subfolder named after the album.
                if (f.IsDirectory)
                {
                    foreach (BaseModel image in (f as SFImageAlbumInfo).imageInfos)
                    {
                        // Leading slashes are trimmed because Path.Combine drops the earlier parts
                        // when a later part is rooted. Without the trim, the device root would be
                        // lost.
                        string sourceFilePath = Path.Combine(DevicePaths.RootDir, image.Path.TrimStart(new char[] { '/', '\\' }), image.Name);
                        m_PathPairs.Add(new Tuple<string, string>(sourceFilePath, Path.Combine(pcPath, f.Name, Path.GetFileName(sourceFilePath))));
                    }
                }
                else
                {
                    string sourceFilePath = Path.Combine(DevicePaths.RootDir, f.Path.TrimStart(new char[] { '/', '\\' }), f.Name);
                    m_PathPairs.Add(new Tuple<string, string>(sourceFilePath, Path.Combine(pcPath, f.Name)));
                }
            });

            Title = Application.Current.Resources["Export file"] as string;
            SetSubtitle(string.Format(Application.Current.Resources["Exporting {0} files"] as string, m_PathPairs.Count));
            SetSpeedViewVisible(false);

            // The progress window is only shown for batches of more than 50 files.
            if (m_PathPairs.Count > 50)
            {
                showProgressWindow = true;
            }
            else
            {
                showProgressWindow = false;
            }
        }

        protected override void DoWork()
        {
            if (m_PathPairs != null && m_PathPairs.Count > 0)
            {
                // Reports zero progress with the first file's name before the loop starts. The
                // short sleep gives the UI a moment to show it.
                RaiseProgressChanged(new ProgressArgs() { CurrentSize = 0, TotalSize = m_PathPairs.Count, Text = Path.GetFileName(m_PathPairs[0].Item1) });
                Thread.Sleep(100);

                for (int i = 0; i < m_PathPairs.Count; i++)
                {
                    // Cancellation is checked once per file, so a copy already in progress
                    // finishes first.
                    if (cancellationSource.IsCancellationRequested)
                    {
                        break;
                    }

                    Tuple<string, string> path = m_PathPairs[i];
                    RaiseProgressChanged(new ProgressArgs() { CurrentSize = i, TotalSize = m_PathPairs.Count, Text = Path.GetFileName(path.Item1) });

                    Action copy = null;
                    // Creates the destination folder, including album subfolders, before any copy
                    // or conflict check.
                    FileHelper.CreateDirectory(Path.GetDirectoryName(path.Item2));
                    if (!File.Exists(path.Item2))
                    {
                        copy = delegate ()
                        {
                            File.Copy(path.Item1, path.Item2);
                        };
                    }
                    else
                    {
                        // The dialog appears for each conflict until the user picks one of the
                        // three ApplyAll options.
                        if (m_userDecision != UserDecision.UDOverriteApplyAll && m_userDecision != UserDecision.UDSkipApplyAll && m_userDecision != UserDecision.UDKeepBothApplyAll)
                        {
                            m_userDecision = FileSyncHelper.RepeatFileAction(path.Item1);
                        }
                        // 跳过
                        if (m_userDecision == UserDecision.UDSkip || m_userDecision == UserDecision.UDSkipApplyAll)
                        {
                            // A skipped file still moves the progress on by one, so the bar
                            // reaches the total.
                            RaiseProgressChanged(new ProgressArgs() { CurrentSize = i + 1, TotalSize = m_PathPairs.Count, Text = Path.GetFileName(path.Item1) });
                            continue;
                        }
                        // 双份
                        if (m_userDecision == UserDecision.UDKeepBoth || m_userDecision == UserDecision.UDKeepBothApplyAll)
                        {
                            // The alternative name is chosen now, before the copy runs below.
                            string newPath = FilePathHelper.GetNewFileNameOnPC(path.Item2);

                            copy = delegate ()
                            {
                                File.Copy(path.Item1, newPath);
                            };
                        }
                        else if (m_userDecision == UserDecision.UDOverrite || m_userDecision == UserDecision.UDOverriteApplyAll)  //替换
                        {
                            copy = delegate ()
                            {
                                File.Copy(path.Item1, path.Item2, true);
                            };
                        }
                        else if (m_userDecision == UserDecision.UDStop)
                        {
                            // Stop cancels the whole task and returns at once, without a final
                            // progress report.
                            Cancel();
                            return;
                        }
                    }

                    try
                    {
                        // Stays null when the decision matches none of the branches. In that case
                        // nothing is copied, but progress still moves on.
                        copy?.Invoke();
                    }
                    catch (Exception ex)
                    {
                        // A failed copy is logged and the loop goes on to the next pair.
                        Log.Message("Export to local file system errro: " + ex.Message);
                    }

                    RaiseProgressChanged(new ProgressArgs() { CurrentSize = i + 1, TotalSize = m_PathPairs.Count, Text = Path.GetFileName(path.Item1) });
                }
            }
        }
    }
}
