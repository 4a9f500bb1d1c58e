/*
 * Moves selected images on the device storage under DevicePaths.RootDir into a target folder as a
 * progress task, expanding albums into their images. DoWork walks the models in order, reporting
 * progress per item, moving files, updating PhotoLocalSource and the sync client, and asking the
 * user how to handle name clashes. The answer is kept in _overwriteMode, so an "apply all" answer
 * stops later prompts. Moved paths are collected in _addedItems and _deleteItems, and OnFinished
 * submits them to the sync client once, and only when auto sync is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Album.Core;
using IxdaLia.Infrastructure;
using IxdaLia.Core.Common;
using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using FileSync.Tasks;
using FileSync.Helpers;
using FileSync.Service;


namespace MoveFileOperations
{
    /// <summary>
    /// 文件移动任务
    /// </summary>
    internal class MoveFilesJob : ProgressTaskBase
    {
        /// <summary>
        /// Flat list of image models: albums contribute their images, single images are added as
        /// is, and any other model type is dropped.
        /// </summary>
        private List<BaseModel> models;

        private string targetPath;  //目标路径

        /// <summary>
        /// Original root-relative path and size of each moved file, later submitted as deletions.
        /// </summary>
        private List<IxdaLia.DataContract.FileItem> _deleteItems;

        /// <summary>
        /// Full target paths, including the root directory, later submitted as additions.
        /// </summary>
        private List<string> _addedItems;

        /// <summary>
        /// UDNone means no answer yet; afterwards it holds the last clash answer, which is reused
        /// only for the "apply all" choices.
        /// </summary>
        private UserDecision _overwriteMode = UserDecision.UDNone;

        public MoveFilesJob(IList<BaseModel> source, string target)
        {
            models = new List<BaseModel>();
            _deleteItems = new List<IxdaLia.DataContract.FileItem>();
            _addedItems = new List<string>();
            if (source != null)
            {
                foreach (var model in source)
                {
                    if(model is SFImageAlbumInfo)
                    {
                        models.AddRange(((SFImageAlbumInfo)model).imageInfos);
                    }
                    else if(model is SFImageInfo)
                    {
                        models.Add(model);
                    }
                }
            }
            
            // The list is never null here, so this throws whenever the selection held no images,
            // for example only an empty album.
            if (models == null || models.Count == 0)
            {
                throw new Exception("请至少选择一个文件!");
            }
            if (String.IsNullOrEmpty(target))
            {
                throw new Exception("目录参数不能为空!");
            }

            targetPath = target;

            Title = Application.Current.Resources["MoveFile"] as string;

            SetSubtitle(Application.Current.Resources["Moving"] as string);

            SetSpeedViewVisible(false);

            if (source != null)
            {
                // The threshold counts the selected items before albums are expanded, so one album
                // of 100 images still hides the progress window.
                if(source.Count < 5)
                {
                    //少于五个文件，不显示进度窗口
                    showProgressWindow = false;
                }
            }    
        }

        protected override void DoWork()
        {
            // 这一步很重要啊，初始化界面
            RaiseProgressChanged(new ProgressArgs() { CurrentSize = 0, TotalSize = models.Count, Text = System.IO.Path.GetFileName(models[0].Name) });

            System.Threading.Thread.Sleep(100);

            //子线程执行具体业务
            for (int i = 0; i < models.Count; i++)
            {
                // Cancellation is checked once per item, so the file in progress finishes before
                // the loop stops.
                if (cancellationSource.IsCancellationRequested)
                {
                    break;
                }

                // A file missing on disk only has its local record removed and counts as done; it
                // is not added to the sync lists.
                if (!System.IO.File.Exists(FilePathHelper.Combine(DevicePaths.RootDir, models[i].Path, models[i].Name)))
                {
                    //如果要移动的文件不存在 ==> 移除本地数据文件，通知UI
                    PhotoLocalSource.Instance.RemovePhoto(FilePathHelper.Combine(models[i].Path, models[i].Name));
					
                    // 发送进度消息
                    RaiseProgressChanged(new ProgressArgs() { CurrentSize = i + 1, TotalSize = models.Count, Text = System.IO.Path.GetFileName(models[i].Name) });
                    continue;
                }

                // Plain string comparison of folders: a file already in the target is counted as
                // done without being moved.
                if(models[i].Path == targetPath)
                {
                    //如果目标文件夹就是当前文件夹
                     // 发送进度消息
                     RaiseProgressChanged(new ProgressArgs() { CurrentSize = i + 1, TotalSize = models.Count, Text = System.IO.Path.GetFileName(models[i].Name) });
                        
                    continue;
                }

                // 源文件
                string source = FilePathHelper.Combine(DevicePaths.RootDir, models[i].Path, models[i].Name);
                //目标文件     e.g.设备中存储的目标文件夹 + 文件名
                string target = FilePathHelper.Combine(DevicePaths.RootDir, targetPath, models[i].Name);

                // The local function reads source, target and i when called, so a renamed target
                // from the keep-both branch is the one used. The sync client is told of the move
                // before the file is moved, and the local source gets the new path before the old
                // one is removed.
                void CopyAction()
                {
                    SyncClient.Instance.MoveStarItem(source.Substring(DevicePaths.RootDir.Length), target.Substring(DevicePaths.RootDir.Length));

                    FileHelper.Move(source, target);

                    //通知UI更新 本地数据 。
                    PhotoLocalSource.Instance.AddPhoto(target.Substring(DevicePaths.RootDir.Length), isRelativePath: true);
                    
                    PhotoLocalSource.Instance.RemovePhoto(source.Substring(DevicePaths.RootDir.Length));

                    //索引数据
                    _deleteItems.Add(new IxdaLia.DataContract.FileItem()
                        {
                            RelativePathName = FilePathHelper.Combine(models[i].Path, models[i].Name),
                            Size = (ulong)models[i].Size
                        }
                    );
                    _addedItems.Add(target);
                }

                if (System.IO.File.Exists(target)) // 如果目标文件存在
                {
                    // The user is asked only until an "apply all" answer is given; after
                    // UDSkipApplyAll, for example, every later clash is skipped without a prompt.
                    if(_overwriteMode != UserDecision.UDOverriteApplyAll
                       && _overwriteMode != UserDecision.UDSkipApplyAll
                       && _overwriteMode != UserDecision.UDKeepBothApplyAll)
                    {
                        _overwriteMode = FileSyncHelper.RepeatFileAction(target);                        
                    }

                    if (_overwriteMode == UserDecision.UDSkip || _overwriteMode == UserDecision.UDSkipApplyAll)
                    {
                        // 发送进度消息
                        RaiseProgressChanged(new ProgressArgs() { CurrentSize = i + 1, TotalSize = models.Count, Text = System.IO.Path.GetFileName(source) });
                        continue;
                    }
                    else if (_overwriteMode == UserDecision.UDKeepBoth || _overwriteMode == UserDecision.UDKeepBothApplyAll)
                    {
                        target = FilePathHelper.GetNewFileNameOnPC(target);
                       
                        CopyAction();
                    }
                    else if (_overwriteMode == UserDecision.UDOverrite || _overwriteMode == UserDecision.UDOverriteApplyAll)
                    {                        
                        CopyAction();
                    }
                    else if (_overwriteMode == UserDecision.UDStop)
                    {
                        Cancel();
                        return;    //取消后续操作
                    }
                }
                else
                {
                    CopyAction();                     
                }

                RaiseProgressChanged(new ProgressArgs() { CurrentSize = i + 1, TotalSize = models.Count, Text = System.IO.Path.GetFileName(models[i].Name) });
            }
        }

        protected override void OnFinished()
        {
            base.OnFinished();
            // The isFinished guard makes the index submission happen once even if OnFinished runs
            // again; the base hook still runs each time.
            if (isFinished)
            {
                return;
            }
            isFinished = true;

            //自动同步时提交索引变化
            if (SyncClient.Instance.GetAutoSync())
            {
                if (_addedItems.Count > 0)
                    SyncClient.Instance.AddFiles(_addedItems.ToArray());
                if (_deleteItems.Count > 0)
                    SyncClient.Instance.DeleteFiles(_deleteItems.ToArray());
            }
        }
    }
}
