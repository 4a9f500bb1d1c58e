/*
 * Supplies the source side of a drag of idea pills for the GongSolutions WPF drag-drop library.
 * StartDrag puts the dragged pill, or all dragged pills ordered by descending Position, into the
 * drag data and copies their text into the clipboard text. The other callbacks let every drag
 * start and take no action afterwards.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;
using GongSolutions.Wpf.DragDrop.Utilities;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.ViewModels;
using IxdaLia.UICommon;


namespace IxdaLia.IdeaPills.UI.Model
{ /// <summary>
  /// 拖拽 - 事件处理器
  /// </summary>
    public class IdeaPillsDragHandler : IDragSource
    {
        public virtual void StartDrag(IDragInfo dragInfo)
        {
            int count = dragInfo.SourceItems.Cast<IdeaPillShowModel>().Count();
            if (count == 1)
            {
                var p = dragInfo.SourceItems.Cast<IdeaPillShowModel>().First();
                // A single dragged pill is marked selected if it was not already, so IsSelected is
                // true for it from here on.
                if (!p.IsSelected)
                {
                    p.IsSelected = true;
                }
                dragInfo.Data = p;
                dragInfo.ClipboardText = (dragInfo.Data as IdeaPillShowModel).Text;
            }
            else if (count > 1)
            {
                // Data is the ordered LINQ sequence, not a list. It is evaluated lazily, so the
                // Count and foreach below each enumerate and sort it again, and any receiver of
                // Data enumerates it anew.
                var items = TypeUtilities.CreateDynamicallyTypedList(dragInfo.SourceItems).Cast<IdeaPillShowModel>().OrderByDescending(p => p.Position);
                dragInfo.Data = items;
                if (items != null && items.Count() > 0)
                {
                    string ts = string.Empty;
                    foreach (IdeaPillShowModel i in items)
                    {
                        // Example: pills at Position 1 and 3 with texts "a" and "b" give "b\r\na",
                        // with the highest Position first.
                        ts += i.Text + "\r\n";//换行存放文本字符串
                    }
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

        //This method is for exception handling purpose. 
        //Return value specifies if exception has been handled.
        public virtual bool TryCatchOccurredException(Exception exception)
        {
            return false;
        }
    }
}
