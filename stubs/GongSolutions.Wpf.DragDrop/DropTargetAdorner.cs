// Stand-in for GongSolutions.Wpf.DragDrop (see IDropInfo.cs): the adorners a drop target shows.
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace GongSolutions.Wpf.DragDrop
{
    public abstract class DropTargetAdorner : Adorner
    {
        protected DropTargetAdorner(UIElement adornedElement, DropInfo dropInfo)
            : base(adornedElement)
        {
            DropInfo = dropInfo;
            IsHitTestVisible = false;
        }

        public DropInfo DropInfo { get; }
    }

    /// <summary>A line across the list at the insert position.</summary>
    public class DropTargetInsertionAdorner : DropTargetAdorner
    {
        public DropTargetInsertionAdorner(UIElement adornedElement, DropInfo dropInfo)
            : base(adornedElement, dropInfo)
        {
        }

        /// <summary>
        /// Always a horizontal line here; the library's version also serves horizontal lists.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            var target = DropInfo.VisualTargetItem ?? DropInfo.VisualTarget;
            if (target == null)
            {
                return;
            }
            var origin = target.TranslatePoint(default(Point), AdornedElement);
            var y = DropInfo.VisualTargetItem != null ? origin.Y : origin.Y + target.RenderSize.Height;
            drawingContext.DrawLine(new Pen(Brushes.Gray, 2), new Point(origin.X, y), new Point(origin.X + target.RenderSize.Width, y));
        }
    }

    public static class DropTargetAdorners
    {
        public static System.Type Insert => typeof(DropTargetInsertionAdorner);
    }
}
