/*
 * Draws the drop highlight for a left-menu entry: a translucent coral fill with a two-pixel tomato
 * border over the visual target, using a pen and brush frozen once and reused on every render.
 */
using System.Windows;
using System.Windows.Media;
using GongSolutions.Wpf.DragDrop;

namespace IxdaLia.IdeaPills.Core.Model
{
    /// <summary>
    /// 思考胶囊左侧菜单拖拽目标边框显示
    /// </summary>
    public class DropTargetHighlightAdorner : DropTargetAdorner
    {
        readonly Pen pen;
        readonly Brush brush;

        public DropTargetHighlightAdorner(UIElement adornedElement, DropInfo dropInfo)
            : base(adornedElement, dropInfo)
        {
            pen = new Pen(Brushes.Tomato,2);
            pen.Freeze();

            brush = new SolidColorBrush(Colors.Coral) { Opacity = .2 };
            brush.Freeze();
            SnapsToDevicePixels = true;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            var element = DropInfo.VisualTarget;
            if (element != null)
            {
                // Inset by one pixel and shrunk by two, a 100×30 target gets a rectangle from
                // (1,1) to (99,29), so the centred 2-pixel stroke stays inside the element.
                var pos = element.TranslatePoint(default(Point), AdornedElement);
                pos.Offset(1, 1);
                var adornerRect = new Rect(pos, new Size(element.RenderSize.Width - 2, element.RenderSize.Height - 2));
                drawingContext.DrawRectangle(brush, pen, adornerRect);
            }
        }
    }
}
