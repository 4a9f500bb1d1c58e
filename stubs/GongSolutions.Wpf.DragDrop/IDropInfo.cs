// Stand-in for the GongSolutions.Wpf.DragDrop library, which NuGet does not serve here. Holds only
// the members the project calls: the drag source and drop target handler contracts, the drag and
// drop information they read and set, the drop target adorners, and the list helpers.
using System;
using System.Collections;
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    public interface IDragSource
    {
        void StartDrag(IDragInfo dragInfo);
        bool CanStartDrag(IDragInfo dragInfo);
        void Dropped(IDropInfo dropInfo);
        void DragDropOperationFinished(DragDropEffects operationResult, IDragInfo dragInfo);
        void DragCancelled();
        bool TryCatchOccurredException(Exception exception);
    }

    public interface IDropTarget
    {
        void DragOver(IDropInfo dropInfo);
        void Drop(IDropInfo dropInfo);
    }

    /// <summary>What is being dragged, and from where.</summary>
    public interface IDragInfo
    {
        object Data { get; set; }
        string ClipboardText { get; set; }
        DragDropEffects Effects { get; set; }
        object SourceItem { get; }
        IEnumerable SourceItems { get; }
        IEnumerable SourceCollection { get; }
        UIElement VisualSourceItem { get; }
    }

    /// <summary>Where a drag is over, and what the target answers.</summary>
    public interface IDropInfo
    {
        object Data { get; }
        IDragInfo DragInfo { get; }
        int InsertIndex { get; }
        int UnfilteredInsertIndex { get; }
        IEnumerable TargetCollection { get; }
        UIElement VisualTarget { get; }
        UIElement VisualTargetItem { get; }
        bool IsSameDragDropContextAsSource { get; }
        Type DropTargetAdorner { get; set; }
        DragDropEffects Effects { get; set; }
    }

    public class DropInfo : IDropInfo
    {
        public object Data { get; set; }
        public IDragInfo DragInfo { get; set; }
        public int InsertIndex { get; set; }
        public int UnfilteredInsertIndex { get; set; }
        public IEnumerable TargetCollection { get; set; }
        public UIElement VisualTarget { get; set; }
        public UIElement VisualTargetItem { get; set; }
        public bool IsSameDragDropContextAsSource { get; set; }
        public Type DropTargetAdorner { get; set; }
        public DragDropEffects Effects { get; set; }
    }
}
