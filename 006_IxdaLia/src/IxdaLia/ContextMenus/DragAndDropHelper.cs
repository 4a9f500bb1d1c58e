/*
 * Handles drag-and-drop for a file view, both for files dropped into it and for device files
 * dragged out of it. DragEnter, DragOver and Drop decide whether an incoming file drop is accepted
 * as a copy, and they pass that choice to DropTargetHelper for the drag visuals. Drop then starts
 * a LocalFileImportTask into devPath. Each public handler except ClearDragData and PreviewMouseUp
 * does nothing while SyncClient reports Preparing or Transferring. The shared static bIsDraging
 * flag marks an outgoing drag from this view: while it is set, incoming drops are refused and
 * InitDragAndDropInfoWhenCopyFromDevice may start the outgoing drag. ClearDragData, PreviewMouseUp
 * and the end of that drag reset the flag.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;
using IxdaLia.Infrastructure;
using FileSync.Helpers;
using FileSync.LocalImport;
using FileSync.Service;
using MessageBox = System.Windows.MessageBox;
using IxdaLia.Album.Core.Constant;

namespace IxdaLia.ContextMenus
{
    public class DragAndDropHelper
    {
        /// <summary>
        /// Shared by every handler here and set outside this class; the outgoing-drag code and
        /// ClearDragData, PreviewMouseUp and the drag itself clear it.
        /// </summary>
        public static bool bIsDraging = false;
        /// <summary>
        /// Path of a temporary file tied to the current drag; ClearDragData deletes the file and
        /// empties this field.
        /// </summary>
        public static string dragItemTempFileName = string.Empty;

        public static void DragEnter(DragEventArgs e, IInputElement thisControl, SFModelType modelType)
        {
            // While a sync is preparing or transferring, the event is left unhandled and its
            // Effects are unchanged.
            if (SyncClient.Instance.GetSyncStatus() == FileSyncStatus.Preparing || SyncClient.Instance.GetSyncStatus() == FileSyncStatus.Transferring)
            {
                return;
            }

            List<string> availableFiles = null;
            Utils.RunWithTimeRecord(() =>
            {
                availableFiles = AvailableFiles(e, modelType);
            }, "DragAndDropHelper - GetAvailableFiles");

            // Copy is offered only for a file drop, only when no outgoing drag from this view is
            // running, and only when at least one dropped file passes
            // FileSyncHelper.GetAvailableFiles for the model type.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && !bIsDraging && availableFiles != null && availableFiles.Count > 0)
            {
                // The mask yields Copy only if the source offers it: Copy|Move gives Copy, while
                // Move alone gives None, and None then also stops the import in Drop.
                e.Effects = e.AllowedEffects & DragDropEffects.Copy;

                    string message = Application.Current.Resources["Copy"] as string;
                DropTargetHelper.DragEnter(Application.Current.MainWindow, e.Data, e.GetPosition(thisControl), e.Effects, message, "");
            }
            else
            {
                e.Effects = DragDropEffects.None;

                DropTargetHelper.DragEnter(Application.Current.MainWindow, e.Data, e.GetPosition(thisControl), e.Effects);
            }
            e.Handled = true;
        }

        public static void Drop(DragEventArgs e, IInputElement thisControl, string devPath, SFModelType modelType)
        {
            if (SyncClient.Instance.GetSyncStatus() == FileSyncStatus.Preparing || SyncClient.Instance.GetSyncStatus() == FileSyncStatus.Transferring)
            {
                return;
            }

            // Unlike DragEnter, the drop does not filter the files again; only the data format and
            // the outgoing-drag flag decide the effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && !bIsDraging)
            {
                e.Effects = e.AllowedEffects & DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
            // DropTargetHelper is told about the drop whatever the effect, before any import
            // starts.
            DropTargetHelper.Drop(e.Data, e.GetPosition(thisControl), e.Effects);

            if (e.Effects == DragDropEffects.Copy)
            {
                string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (filePaths == null)
                {
                    return;
                }
                // The import receives the dropped paths as given and targets devPath.
                new LocalFileImportTask(SFModelType.PictureType, devPath, filePaths).Start();
            }

            e.Handled = true;
        }

        private static List<string> AvailableFiles(DragEventArgs e, SFModelType modelType)
        {
            // Returns an empty list when the data carries no file list or when the filter throws;
            // the exception is only logged, so callers treat it as no usable files.
            var files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (files == null)
            {
                return new List<string>();
            }

            var availableFiles = new List<string>();
            try
            {
                availableFiles = FileSyncHelper.GetAvailableFiles(files, modelType);
            }
            catch (Exception ex)
            {
                Log.Message($"{nameof(DragAndDropHelper)} AvailableFiles : " + ex);
            }

            return availableFiles;
        }

        public static void DragOver(IInputElement thisControl, DragEventArgs e, SFModelType modelType)
        {
            if (SyncClient.Instance.GetSyncStatus() == FileSyncStatus.Preparing || SyncClient.Instance.GetSyncStatus() == FileSyncStatus.Transferring)
            {
                return;
            }

            // This runs on every DragOver event, so the filter cost repeats as the pointer moves.
            var availableFiles = AvailableFiles(e, modelType);
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && !bIsDraging && availableFiles != null && availableFiles.Count > 0)
            {
                e.Effects = e.AllowedEffects & DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }

            DropTargetHelper.DragOver(e.GetPosition(thisControl), e.Effects);

            e.Handled = true;
        }

        public static void DragLeave(object sender, DragEventArgs e)
        {
            if (SyncClient.Instance.GetSyncStatus() == FileSyncStatus.Preparing || SyncClient.Instance.GetSyncStatus() == FileSyncStatus.Transferring)
            {
                return;
            }

            DropTargetHelper.DragLeave(e.Data);
            e.Handled = true;
        }

        public static void ClearDragData()
        {
            try
            {
                // The finally block resets the shared drag state even if the delete throws; the
                // exception still propagates to the caller.
                if (System.IO.File.Exists(dragItemTempFileName))
                {
                    System.IO.File.Delete(dragItemTempFileName);
                }
            }
            finally
            {
                AppCore.ShutdownGuard.SyncRoot = null;
                dragItemTempFileName = string.Empty;
                bIsDraging = false;
            }
        }

        public static void InitDragAndDropInfoWhenCopyFromDevice(MouseEventArgs e, List<BaseModel> listFile, Grid gridAdorner, BaseModel model)
        {
            if (SyncClient.Instance.GetSyncStatus() == FileSyncStatus.Preparing || SyncClient.Instance.GetSyncStatus() == FileSyncStatus.Transferring)
            {
                return;
            }

            // The outgoing drag starts only when a drag was flagged,
            // AppCore.ShutdownGuard.SyncRoot is set, the left button is still down and the event
            // has a source.
            if (bIsDraging && AppCore.ShutdownGuard.SyncRoot != null && Mouse.LeftButton == MouseButtonState.Pressed && e.Source != null)
            {                                
                if(listFile != null && listFile.Count > 0)
                {
                    // Slashes are trimmed because Path.Combine drops RootDir when a later part is
                    // rooted; for example, Path "/DCIM/Camera/" and Name "a.jpg" combine RootDir,
                    // "DCIM/Camera" and "a.jpg".
                    var copyFileStr = listFile.Select(s => System.IO.Path.Combine(DevicePaths.RootDir, s.Path.Trim(new char[] { '/', '\\' }), s.Name)).ToArray();

                    gridAdorner.Visibility = Visibility.Visible;
                    Point startPoint = new Point(60, 100);
                    // The paths are offered under the FileDrop format with Copy as the only
                    // effect, and gridAdorner is the drag visual at offset (60, 100).
                    DragSourceHelper.DoDragDrop(gridAdorner, startPoint, DragDropEffects.Copy, new KeyValuePair<string, object>(DataFormats.FileDrop, copyFileStr));
                    // The flag is cleared once DoDragDrop returns.
                    bIsDraging = false;
                }
            }
        }

        public static void PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the mouse cancels any outgoing drag that was flagged but not yet started.
            bIsDraging = false;
        }
    }
}
