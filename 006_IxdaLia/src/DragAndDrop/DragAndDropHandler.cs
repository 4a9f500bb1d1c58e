#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using IxdaLia.ContextMenus;
using IxdaLia.Core.Model;

#endregion

namespace DragAndDrop
{
    /// <summary>
    /// Class DragAndDropHandler.
    /// </summary>
    class DragAndDropHandler
    {
        #region members
        /// <summary>
        /// The tem path
        /// </summary>
        private static string _temPath = Path.GetTempPath() + "_IxdaLia_DragFolder_Tmp_.tmp";
        /// <summary>
        /// The g grid
        /// </summary>
        private Grid _gGrid;
        /// <summary>
        /// The g render element
        /// </summary>
        private UIElement _gRenderElement;
        /// <summary>
        /// The b flag down
        /// </summary>
        private bool _bFlagDown;
        /// <summary>
        /// The bs in drag mode
        /// </summary>
        private bool _bsInDragMode;
        /// <summary>
        /// The f can do drag delegate
        /// </summary>
        private Func<bool> _fCanDoDragDelegate;
        /// <summary>
        /// The t deal file system object name
        /// </summary>
        private string _tDealFileSystemObjectName;
        /// <summary>
        /// The act act file drop
        /// </summary>
        private Action<string> _actActFileDrop;
        /// <summary>
        /// The file watchers
        /// </summary>
        private static Hashtable _fileWatchers;

        #endregion

        #region Deal with drag
        /// <summary>
        /// Attaches the drag handling to an element.
        /// </summary>
        /// <param name="dragable">The dragable.</param>
        /// <param name="CurrentBg">The current bg.</param>
        /// <param name="canDrag">The can drag.</param>
        /// <param name="actFileDrop">The act file drop.</param>
        public void Attach(UIElement dragable, Grid CurrentBg, Func<bool> canDrag, Action<string> actFileDrop)
        {
            _gRenderElement = dragable;
            dragable.PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
            dragable.PreviewMouseLeftButtonUp += DragElementSourcePreviewLeftUp;
            dragable.PreviewMouseMove += DragElementSourcePreviewMouseMove;
            _fCanDoDragDelegate = canDrag;
            _actActFileDrop = actFileDrop;
            _gGrid = CurrentBg;
        }

        /// <summary>
        /// Processes the mouse move.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void DragElementSourcePreviewMouseMove(object sender, MouseEventArgs e)
        {
            // When a permission delegate is set and returns false, all drag handling is
            // suppressed.
            if (_fCanDoDragDelegate != null
                && !_fCanDoDragDelegate())
            {
                return;
            }

            // Drag mode only turns on after a button-down on a list item, so a move that starts
            // elsewhere never begins a drag.
            if (!_bsInDragMode)
                return;
            // Presses on toggle buttons inside an item are left to the button and do not start a
            // drag.
            if (e.OriginalSource is ToggleButton)
                return;

            var item = ItemsControl.ContainerFromElement(sender as ListView, e.OriginalSource as DependencyObject) as ListViewItem;
            // A move outside any item keeps this blank model. Its empty Path blocks the drag, and
            // so does a DataContext that is not a BaseModel.
            var curItem = new BaseModel();
            if (item != null)
            {
                curItem = item.DataContext as BaseModel;
            }
            if (curItem != null
                && !String.IsNullOrEmpty(curItem.Path)
                && Mouse.LeftButton == MouseButtonState.Pressed)
            {
                BeginDrag(sender, e);
            }
        }

        /// <summary>
        /// Detaches the drag handling from the element.
        /// </summary>
        public void Detach()
        {
            // Must only be called after Attach, because _gRenderElement is dereferenced here
            // without a null check.
            _gRenderElement.PreviewMouseLeftButtonDown -= OnPreviewMouseLeftButtonDown;
            _gRenderElement.PreviewMouseLeftButtonUp -= DragElementSourcePreviewLeftUp;
            _gRenderElement.PreviewMouseMove -= DragElementSourcePreviewMouseMove;
            _actActFileDrop = null;
            _gGrid = null;
        }

        /// <summary>
        /// Processes the mouse left button up.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void DragElementSourcePreviewLeftUp(object sender, MouseButtonEventArgs e)
        {
            // The only button-up that matters is one that ends a drag already in progress.
            if (!_bFlagDown)
                return;

            if (_fCanDoDragDelegate != null
                && !_fCanDoDragDelegate())
            {
                return;
            }

            ResetList();
        }

        /// <summary>
        /// Processes the mouse left button down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        public void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Ignores presses while a drag is under way and ignores double-clicks.
            if (_bFlagDown) return;

            if (e.ClickCount > 1)
                return;

            if (_bFlagDown) return;

            if (_fCanDoDragDelegate != null
                && !_fCanDoDragDelegate())
            {
                return;
            }

            if (sender is ListView)
            {
                var item = ItemsControl.ContainerFromElement(sender as ListView, e.OriginalSource as DependencyObject) as ListViewItem;
                _bsInDragMode = item != null;
            }
        }

        /// <summary>
        /// Begins the drag.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        public void BeginDrag(object sender, MouseEventArgs e)
        {
            // _bFlagDown stays true until ResetList, which stops repeated mouse moves from
            // starting nested drags.
            if (!_bFlagDown)
            {
                _bFlagDown = true;
                // The dragged file is an empty placeholder in the temp folder. Its appearance
                // elsewhere tells the handler where the user dropped it.
                if (!File.Exists(_temPath))
                {
                    var current = File.Create(_temPath);
                    current.Flush();
                    current.Close();
                }

                // Watchers must be running before the drag starts so they see the copy Explorer
                // makes at the drop target.
                ReInitFileWatcherList();
                ComeOutDrag(_gGrid, _temPath, sender, e);
            }
        }

        #endregion

        #region Deal with watch file
        /// <summary>
        /// Reinitializes the file watcher list.
        /// </summary>
        private void ReInitFileWatcherList()
        {
            try
            {
                // One watcher is created per ready logical drive, watching all subfolders for
                // placeholder-named files. Later calls just re-enable the existing watchers. Any
                // failure is swallowed, which leaves the drop undetected.
                if (_fileWatchers == null)
                {
                    int watcherIndex = 0;
                    Hashtable ht = new Hashtable();

                    FileSystemWatcher fsw = null;
                    foreach (var driver in Directory.GetLogicalDrives())
                    {
                        // Drives that are not ready, such as an empty card reader, are skipped.
                        if (!Directory.Exists(driver)) continue;
                        fsw = new FileSystemWatcher();
                        fsw.Filter = string.Format("{0}*.tmp", "_IxdaLia_DragFolder_Tmp_");
                        fsw.NotifyFilter = NotifyFilters.FileName;
                        fsw.Created += NowCreatedFile;
                        fsw.IncludeSubdirectories = true;
                        fsw.Path = driver;
                        fsw.EnableRaisingEvents = true;
                        ht.Add("file_watcher" + watcherIndex, fsw);
                        watcherIndex++;
                    }
                    // The table is static, so every handler instance shares one set of watchers.
                    _fileWatchers = ht;
                    ht = null;
                }
                else
                {
                    foreach (FileSystemWatcher watchter in _fileWatchers.Values)
                    {
                        watchter.EnableRaisingEvents = true;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Handles the Created event of the file watchers.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.IO.FileSystemEventArgs"/> instance containing the event data.</param>
        private void NowCreatedFile(object sender, FileSystemEventArgs e)
        {
            // Runs on a watcher thread, not the UI thread. It waits for the copy to stop growing
            // and then pauses another second before removing the copied placeholder.
            WaitTheCopying(e.FullPath);
            System.Threading.Thread.Sleep(1000);
            _tDealFileSystemObjectName = e.FullPath;
            File.Delete(e.FullPath);
            ResetList();
            // The drop folder is handed to the callback so the real files can be written there.
            _actActFileDrop?.Invoke(Path.GetDirectoryName(e.FullPath));
        }

        /// <summary>
        /// Waits the copying.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        private void WaitTheCopying(string filePath)
        {
            try
            {
                var copyOperationFile = new FileInfo(filePath);
                var previousLength = 0L;

                // Polls every 100 ms and stops once the length no longer increases. A missing file
                // ends the wait through the swallowed exception.
                long fileLen = copyOperationFile.Length;
                while (true)
                {
                    previousLength = fileLen;
                    System.Threading.Thread.Sleep(100);
                    copyOperationFile.Refresh();
                    fileLen = copyOperationFile.Length;
                    if (previousLength >= fileLen) break;
                }
            }
            catch
            {

            }
        }
        #endregion

        #region Operater Files
        /// <summary>
        /// Resets the list.
        /// </summary>
        private void ResetList()
        {
            // Watchers are disabled but never disposed, and the table is then dropped, so the next
            // drag builds new watchers.
            if (_fileWatchers != null)
            {
                foreach (FileSystemWatcher fileSystemWatcher in _fileWatchers.Values)
                {
                    if (fileSystemWatcher != null)
                        fileSystemWatcher.EnableRaisingEvents = false;
                }
            }
            // Removes the copy found at the drop target and also the source placeholder in the
            // temp folder.
            if (File.Exists(_tDealFileSystemObjectName))
                File.Delete(_tDealFileSystemObjectName);
            File.Delete(_temPath);
            _fileWatchers = null;
            _bFlagDown = false;
        }
        #endregion

        #region Operator files
       
        /// <summary>
        /// Comes the out drag.
        /// </summary>
        /// <param name="dragDrop">The drag drop.</param>
        /// <param name="filePath">The file path.</param>
        /// <param name="imgcontrol">The model.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void ComeOutDrag(Grid dragDrop, string filePath, object imgcontrol, MouseEventArgs e)
        {
            // Hidden so the placeholder stays out of sight while it sits in the temp folder.
            File.SetAttributes(filePath, FileAttributes.Hidden);
            
            string[] fileToBeDropped = new string[]
                {
                    filePath
                };

            dragDrop.Visibility = Visibility.Visible;
            // Fixed offset of the drag image relative to the cursor.
            var p = new Point(60, 100);
            // Blocks until the drop or the cancel completes. Copy is the only effect offered, so
            // the target makes its own copy and the temp file stays put.
            DragSourceHelper.DoDragDrop(dragDrop, p, DragDropEffects.Copy, new KeyValuePair<string, object>(DataFormats.FileDrop, fileToBeDropped));
            IxdaLia.ContextMenus.DragAndDropHelper.bIsDraging = false;
        }

        #endregion
    }
}
