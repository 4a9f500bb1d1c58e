/*
 * Supplies the source side of a drag of attachment items for the GongSolutions WPF drag-drop
 * library. When a drag begins, StartDrag puts either the single attachment or a list of all
 * dragged attachments into the drag data, and writes their full file names as clipboard text. The
 * other callbacks let every drag start and take no action on drop, finish or cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;
using GongSolutions.Wpf.DragDrop.Utilities;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.ViewModels;

namespace IxdaLia.IdeaPills.UI.Model
{
    /// <summary>
    /// 附件拖拽 - 事件处理器
    /// </summary>
    public class AccessoryDragHandler : IDragSource
    {
        public virtual void StartDrag(IDragInfo dragInfo)
        {
            // SourceItems is cast to AccessoryInfo, so each dragged item is expected to be one.
            // With zero items neither branch runs, and neither Data nor ClipboardText is assigned
            // here.
            int count = dragInfo.SourceItems.Cast<AccessoryInfo>().Count();
            if (count == 1)
            {
                dragInfo.Data = dragInfo.SourceItems.Cast<AccessoryInfo>().First();
                dragInfo.ClipboardText = (dragInfo.Data as AccessoryInfo).FullFileName;
            }
            else if (count > 1)
            {
                dragInfo.Data = TypeUtilities.CreateDynamicallyTypedList(dragInfo.SourceItems);
                // The clipboard text is built only when the created list can be cast to
                // List<AccessoryInfo>. Otherwise Data is still set but ClipboardText is not.
                List<AccessoryInfo> accessoryItems = dragInfo.Data as List<AccessoryInfo>;
                if (accessoryItems != null && accessoryItems.Count > 0)
                {
                    string ts = string.Empty;
                    foreach (AccessoryInfo i in accessoryItems)
                    {
                        ts += i.FullFileName + "\r\n";//换行存放文本字符串
                    }
                    // Example: attachments a.txt and b.txt give "a.txt\r\nb.txt", because TrimEnd
                    // drops the final line break.
                    dragInfo.ClipboardText = ts.TrimEnd();
                }
            }

            dragInfo.Effects = dragInfo.Data != null ? DragDropEffects.Copy | DragDropEffects.Move : DragDropEffects.None;

        }

        public virtual bool CanStartDrag(IDragInfo dragInfo)
        {
            return true;
        }

        public virtual void Dropped(IDropInfo dropInfo)
        {
        }

        public virtual void DragDropOperationFinished(DragDropEffects operationResult, IDragInfo dragInfo)
        {
        }

        public virtual void DragCancelled()
        { }

        /// <summary>
        /// This method is for exception handling purpose. 
        /// Return value specifies if exception has been handled.
        /// </summary>
        public virtual bool TryCatchOccurredException(Exception exception)
        {
            // Return true if exception was handled               
            return false;
        }
    }
}
