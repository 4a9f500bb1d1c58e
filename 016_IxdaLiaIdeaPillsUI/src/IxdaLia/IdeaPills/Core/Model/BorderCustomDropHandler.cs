/*
 * Lets pills be dropped onto an entry of the left navigation menu. DragOver highlights the entry
 * with DropTargetHighlightAdorner when CanAcceptData passes. Drop reads the menu entry from the
 * visual target's DataContext and hands the dragged pills and the view model to
 * IdeaPillsDataOperation.DragDropSomeItemsToTargetItem.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using GongSolutions.Wpf.DragDrop;
using GongSolutions.Wpf.DragDrop.Utilities;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.ViewModels;

namespace IxdaLia.IdeaPills.Core.Model
{
    /// <summary>
    /// 思考胶囊 左侧导航集合拖拽处理
    /// </summary>
    public class BorderCustomDropHandler : IDropTarget
    {
        private SFIdeaPillsViewModel mViewModel;
        public BorderCustomDropHandler(SFIdeaPillsViewModel vm)
        {
            this.mViewModel = vm;
        }
        public void DragOver(IDropInfo dropInfo)
        {

            if (CanAcceptData(dropInfo))
            {
                dropInfo.DropTargetAdorner = typeof(DropTargetHighlightAdorner);
                dropInfo.Effects = DragDropEffects.Move;
            }
        }
        public bool CanAcceptData(IDropInfo dropInfo)
        {
            if (dropInfo == null || dropInfo.DragInfo == null)
            {
                return false;
            }
            if (!dropInfo.IsSameDragDropContextAsSource)
            {
                return false;
            }
            // The exact type is compared, so a source item of a subclass of IdeaPillShowModel is
            // refused.
            if (dropInfo.DragInfo.SourceItem.GetType() != typeof(IdeaPillShowModel))
            {
                return false;
            }
            return true;
        }
        public void Drop(IDropInfo dropInfo)
        {

            var draggedIdeaPills = DefaultDropHandler.ExtractData(dropInfo.Data).OfType<IdeaPillShowModel>().ToList();
            //找到左侧菜单存放位置
            var target = ((dropInfo as DropInfo).VisualTarget as FrameworkElement).DataContext as IdeaPillNavMenuShowModel;
            //拖拽至某个思考胶囊下
            if (draggedIdeaPills != null && target != null)
            {
                // Nothing happens when the element under the cursor is not bound to a menu entry,
                // since target is then null.
                IxdaLia.IdeaPills.UI.Model.IdeaPillsDataOperation.DragDropSomeItemsToTargetItem(draggedIdeaPills, target, this.mViewModel);
            }
        }
    }
}
