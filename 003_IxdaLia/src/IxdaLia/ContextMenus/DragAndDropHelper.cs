/*
 * Handles files dragged between Windows Explorer and a device view. DragEnter and DragOver filter
 * the dropped paths through GetDroppedFiles and allow Copy only when some paths are usable and no
 * drag out is running. Drop copies the dropped paths to devPath. The static fields bIsDraging and
 * dragItemTempFileName track a drag out: InitDragAndDropInfoWhenCopyFromDevice starts it with a
 * hidden temp file as the payload, and ClearDragData deletes that file and resets the shared
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Infrastructure;
using IxdaLia.UI.Main;
using IxdaLia.UICommon.Utils;

namespace IxdaLia.ContextMenus
{
    public class DragAndDropHelper
    {
        /// <summary>
        /// While true, DragEnter, DragOver and Drop set Effects to None. ClearDragData,
        /// PreviewMouseUp and the end of a DoDragDrop call set it back to false.
        /// </summary>
        public static bool bIsDraging = false;
        /// <summary>
        /// Path of the hidden temp file offered as the drag-out payload. It is empty when no such
        /// file is pending.
        /// </summary>
        public static string dragItemTempFileName = string.Empty;

        /// <summary>
        /// Never returns null. The list is empty when the data holds no file paths, or when
        /// filtering throws, in which case the exception is logged.
        /// </summary>
        private static List<string> GetDroppedFiles(DragEventArgs e, SFModelType modelType)
        {
            string[] strArray = (string[])(e.Data.GetData(DataFormats.FileDrop, false));
            if (strArray == null)
            {
                return new List<string>();
            }

            List<string> availableFiles = new List<string>();
            try
            {
                availableFiles = FileOperationHelper.GetAvailableFiles(strArray, modelType);
            }
            catch (Exception exception)
            {
                IxdaLia.Infrastructure.Log.Message(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(31710) + exception.ToString());
            }

            return availableFiles;
        }

        public static void DragEnter(DragEventArgs e, IInputElement thisControl, SFModelType modelType)
        {
            List<string> droppedFiles = DragAndDropHelper.GetDroppedFiles(e, modelType);
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && !DragAndDropHelper.bIsDraging && droppedFiles != null && droppedFiles.Count > 0)
            {
                // Masking with AllowedEffects yields Copy only if the source permits it. For
                // example, AllowedEffects of Move alone masks to None.
                e.Effects = e.AllowedEffects & DragDropEffects.Copy;
                // A missing resource, or one that is not a string, leaves str null.
                string str = System.Windows.Application.Current.Resources[PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(31784)] as string;
                DropTargetHelper.DragEnter(System.Windows.Application.Current.MainWindow, e.Data, e.GetPosition(thisControl), e.Effects, str, "");
            }
            else
            {
                e.Effects = DragDropEffects.None;
                DropTargetHelper.DragEnter(System.Windows.Application.Current.MainWindow, e.Data, e.GetPosition(thisControl), e.Effects);
            }

            e.Handled = true;
        }

        public static void Drop(DragEventArgs e, IInputElement thisControl, string devPath, SFModelType modelType)
        {
            // Unlike DragEnter and DragOver, this does not filter through GetDroppedFiles. Every
            // path in the drop is passed to the copy.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && !DragAndDropHelper.bIsDraging)
            {
                e.Effects = e.AllowedEffects & DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
            
            DropTargetHelper.Drop(e.Data, e.GetPosition(thisControl), e.Effects);
            // Nothing is copied when the mask left Effects at None.
            if (e.Effects == DragDropEffects.Copy)
            {
                string[] strArray = (string[])(e.Data.GetData(DataFormats.FileDrop, false));
                if (strArray == null)
                {
                    return;
                }
                
                FileOperationHelper.CopyFileToDeviceFromWindowsExplorer(modelType, devPath, strArray);
            }

            e.Handled = true;
        }

        public static void DragOver(IInputElement thisControl, DragEventArgs e, SFModelType modelType)
        {
            List<string> droppedFiles = DragAndDropHelper.GetDroppedFiles(e, modelType);
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && !DragAndDropHelper.bIsDraging && droppedFiles != null && droppedFiles.Count > 0)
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
            DropTargetHelper.DragLeave(e.Data);
            e.Handled = true;
        }

        /// <summary>
        /// The finally block resets the drag state even if File.Delete throws; that exception still
        /// propagates. File.Exists is false for an empty path, so calling this with no pending temp
        /// file only resets state.
        /// </summary>
        public static void ClearDragData()
        {
            try
            {
                if (File.Exists(dragItemTempFileName))
                {
                    File.Delete(dragItemTempFileName);
                }
            }
            finally
            {
                App.DragData = null;
                dragItemTempFileName = string.Empty;
                bIsDraging = false;
                
                IxdaLia.UI.Main.App.ClearFileWatchers();
            }
        }

        public static void InitDragAndDropInfoWhenCopyFromDevice(MouseEventArgs e, int selectedCount, Grid gridAdorner, BaseModel model)
        {
            // A drag out starts only while bIsDraging and App.DragData are set, the left button
            // is still held and at least one item is selected.
            if (bIsDraging && App.DragData != null && Mouse.LeftButton == MouseButtonState.Pressed && e.Source != null
                && selectedCount > 0)
            {
                // A new Guid gives each drag out a distinct temp file name inside the user's temp
                // directory.
                dragItemTempFileName = string.Format(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(31796), Path.GetTempPath(),
                    PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10592), Guid.NewGuid());
                // File.SetAttributes on the next line needs the file to exist on disk.
                dragItemTempFileName.CreateDragItemTempFile();
                File.SetAttributes(dragItemTempFileName, FileAttributes.Hidden);
                string[] dragFileNames = new string[] { dragItemTempFileName };

                gridAdorner.Visibility = Visibility.Visible;
                // Fixed point passed to DoDragDrop as the mouse position relative to gridAdorner.
                Point relativeMousePosition = new Point(60.0, 100.0);
                DragSourceHelper.DoDragDrop(gridAdorner, relativeMousePosition, DragDropEffects.Copy,
                    new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(DataFormats.FileDrop, dragFileNames) });
                // The temp file and App.DragData are left in place here; only ClearDragData
                // removes them.
                bIsDraging = false;
            }
        }

        public static void PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the mouse clears the flag, so a later mouse move no longer passes the
            // check in InitDragAndDropInfoWhenCopyFromDevice.
            bIsDraging = false;
        }
    }
}
