/*
 * Drop target for text boxes that always offers a copy effect without an adorner, and on drop
 * appends the dragged text to the box's current content instead of replacing it.
 */
using System.Windows;
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace IxdaLia.IdeaPills.UI.Model
{
    public class TextBoxCustomDropHandler: IDropTarget
    {
        public void DragOver(IDropInfo dropInfo)
        {
            dropInfo.DropTargetAdorner = null;
            dropInfo.Effects = DragDropEffects.Copy;
        }

        public void Drop(IDropInfo dropInfo)
        {
            if (dropInfo.VisualTarget is TextBox)
            {
                TextBox targeTextBox = (dropInfo.VisualTarget as TextBox);
                // Drags started by the drag-drop library carry ClipboardText; other drags fall
                // back to the Text format of a DataObject.
                if (dropInfo.DragInfo != null)
                {
                    targeTextBox.Text += dropInfo.DragInfo.ClipboardText;
                }
                else if (dropInfo.Data is DataObject)
                {
                    targeTextBox.Text = targeTextBox.Text + (dropInfo.Data as DataObject).GetData(DataFormats.Text);
                }
               
            }
        }
    }
}
