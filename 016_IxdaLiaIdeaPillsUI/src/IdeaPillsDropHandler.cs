/*
 * Handles drops onto the idea pill list. DragOver allows a drop only when CanAcceptData passes.
 * Drop then does two things: it asks the data service, on a background task, to store the move
 * within the selected menu item's color container, and it reorders the bound collections on
 * screen. The stored move is anchored on the pill just before the drop point. The on-screen step
 * removes the dragged items from the source list and reinserts them at the adjusted index.
 */
using GongSolutions.Wpf.DragDrop;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop.Utilities;
using System.Reflection;
using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.ViewModels;
using System.ComponentModel;

namespace IxdaLia.IdeaPills.UI
{
    /// <summary>
    /// 思考胶囊 拖拽处理
    /// </summary>
    public class IdeaPillsDropHandler : IDropTarget
    {
        SFIdeaPillsViewModel mViewModel;
        public IdeaPillsDropHandler(SFIdeaPillsViewModel sFIdeaPillsViewModel)
        {
            this.mViewModel = sFIdeaPillsViewModel;
        }

        /// <summary>
        /// The insert-line adorner and the move effect are set only when CanAcceptData passes;
        /// otherwise both are left as they were.
        /// </summary>
        public virtual void DragOver(IDropInfo dropInfo)
        {
            if (this.CanAcceptData(dropInfo))
            {
                dropInfo.DropTargetAdorner =DropTargetAdorners.Insert;
                dropInfo.Effects = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// 拖拽释放
        /// </summary>
        /// <param name="dropInfo"></param>
        public virtual void Drop(IDropInfo dropInfo)
        {
            if (dropInfo == null || dropInfo.DragInfo == null)
            {
                return;
            }
            //当前拖拽插入位置
            var insertIndex = dropInfo.InsertIndex;
            var unfilteredInsertIndex = dropInfo.UnfilteredInsertIndex;
            // Both branches yield UnfilteredInsertIndex, so the position is taken in the
            // unfiltered collection rather than the filtered view.
            var destinationIndex = insertIndex != unfilteredInsertIndex ? unfilteredInsertIndex : insertIndex;

            //拖拽的项
            var sourceItems = ExtractData(dropInfo.Data).OfType<IdeaPillShowModel>().ToList();
            //最后一个拖拽目标
            IdeaPillShowModel lastTargetItem = destinationIndex > 0 ? this.mViewModel.CurrentShowIdeaPills[destinationIndex - 1] : null;
            if (sourceItems != null)
            {
                // The task is not awaited, so the stored order and the on-screen reorder below
                // proceed independently. The anchor is the pill before the drop point: dropping at
                // index 3 anchors on CurrentShowIdeaPills[2], and dropping at index 0 passes null.
                Task.Run(() => IdeaPillDataService.Get().MoveIdeaPillInContainer(this.mViewModel.SelectedMenuItemItem.ColorType, sourceItems, lastTargetItem));
            }

            var visualTarget = dropInfo.VisualTarget as ItemsControl;
            if (visualTarget != null)
            {
                IEditableCollectionView itemsSource = visualTarget.Items;
                if (itemsSource != null)
                {
                    var newItemPlaceholderPosition = itemsSource.NewItemPlaceholderPosition;
                    // Keeps items off the new-item placeholder row: with the placeholder first,
                    // index 0 becomes 1; with it last, an index equal to Items.Count drops by one.
                    if (newItemPlaceholderPosition == NewItemPlaceholderPosition.AtBeginning && destinationIndex == 0)
                    {
                        destinationIndex++;
                    }
                    else if (newItemPlaceholderPosition == NewItemPlaceholderPosition.AtEnd && destinationIndex == visualTarget.Items.Count)
                    {
                        destinationIndex--;
                    }
                }
            }

            var destinationList = dropInfo.TargetCollection.TryGetList();

            var data = ExtractData(dropInfo.Data).OfType<object>().ToList();

            var sourceList = dropInfo.DragInfo.SourceCollection.TryGetList();
            //移除拖拽的
            if (sourceList != null)
            {
                // Within one list, each removal before the insert point shifts later items up, so
                // the index drops by one. In A B C D E, moving B to index 4 removes it and inserts
                // at 3, giving A C D B E.
                foreach (var o in data)
                {
                    var index = sourceList.IndexOf(o);
                    if (index != -1)
                    {
                        sourceList.RemoveAt(index);
                        if (destinationList != null && Equals(sourceList, destinationList) && index < destinationIndex)
                        {
                            destinationIndex--;
                        }
                    }
                }
            }
            //插入拖拽的
            if (destinationList != null)
            {
                // An object is cloned only when the effects include Copy or Link and it implements
                // ICloneable; otherwise the same instance is reinserted.
                var copyData = dropInfo.Effects.HasFlag(DragDropEffects.Copy) || dropInfo.Effects.HasFlag(DragDropEffects.Link);

                foreach (var o in data)
                {
                    var obj = o;
                    if (copyData)
                    {
                        if (o is ICloneable cloneable)
                        {
                            obj = cloneable.Clone();
                        }
                    }
                    // Each inserted pill is marked selected, so moved pills stay highlighted.
                    if (obj is IdeaPillShowModel idea && !idea.IsSelected)
                    {
                        idea.IsSelected = true;
                        obj = idea;
                    }

                    // The post-increment keeps several dragged items together in their extracted
                    // order.
                    destinationList.Insert(destinationIndex++, obj);
                }
            }
        }

        /// <summary>
        /// 拖拽目标是否可接受拖拽数据
        /// </summary>
        /// <param name="dropInfo"></param>
        /// <returns></returns>
        public bool CanAcceptData(IDropInfo dropInfo)
        {
            if (dropInfo == null || dropInfo.DragInfo == null)
            {
                return false;
            }
            //不同上下文不可拖拽
            if (!dropInfo.IsSameDragDropContextAsSource)
            {
                return false;
            }

            //全部容器不可
            if (this.mViewModel.SelectedMenuItemItem.ContainerType == PillContainer.PillContainerAll || this.mViewModel.SelectedMenuItemItem.ContainerType == PillContainer.NewIdeaPill || this.mViewModel.SelectedMenuItemItem.ContainerType == PillContainer.PillContainerRemoved)
            {
                // Drops are refused while the all-pills, new-pill or removed container is
                // selected.
                return false;
            }
            // A reorder within one collection needs only that it can be used as a list; the type
            // and tree checks are skipped.
            if (dropInfo.DragInfo.SourceCollection == dropInfo.TargetCollection)
            {
                return dropInfo.TargetCollection.TryGetList() != null;
            }

            if (dropInfo.TargetCollection == null)
            {
                return false;
            }
            // Across collections, the data must fit the target's element type, and the target must
            // not sit inside the dragged item's own tree.
            return TestCompatibleTypes(dropInfo.TargetCollection, dropInfo.Data) && !IsChildOf(dropInfo.VisualTargetItem, dropInfo.DragInfo.VisualSourceItem);
        }

        /// <summary>
        /// A string is wrapped as one item, so "abc" yields one element, not three characters.
        /// </summary>
        public static IEnumerable ExtractData(object data)
        {
            if (data is IEnumerable && !(data is string))
            {
                return (IEnumerable)data;
            }
            else
            {
                return Enumerable.Repeat(data, 1);
            }
        }

        protected static bool IsChildOf(UIElement targetItem, UIElement sourceItem)
        {
            // Walks up through each owning ItemsControl; meeting the source item on that chain
            // means the target lies inside it.
            var tree = ItemsControl.ItemsControlFromItemContainer(targetItem);

            while (tree != null)
            {
                if (tree == sourceItem)
                {
                    return true;
                }
                tree = ItemsControl.ItemsControlFromItemContainer(tree);
            }

            return false;
        }

        protected static bool TestCompatibleTypes(IEnumerable target, object data)
        {
            // Collects T from each IEnumerable<T> the target implements, and the dragged items'
            // shared type must be assignable to one of them. Without such an interface, any IList
            // target is accepted.
            var enums = target.GetType().FindInterfaces((t, o) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>), null)
                .Select(i => i.GetGenericArguments().Single());
            if (enums.Count() > 0)
            {
                var dataType = ExtractData(data).GetCommonBaseClass();
                return enums.Any(t => t.IsAssignableFrom(dataType));
            }

            return target is System.Collections.IList;
        }
    }
}
