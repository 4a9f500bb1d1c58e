/*
 * Chooses the drag adorner template from the dragged item's expanded state. An item that is not an
 * IdeaPillShowModel, or one whose IsExpanded is false, gets TemplateExpanded, and an expanded one
 * gets TemplateCollapsed.
 */
using System.Windows;
using System.Windows.Controls;
using IxdaLia.IdeaPills.Core;

namespace IxdaLia.IdeaPills.UI.Model
{
    public class DragAdornerTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TemplateExpanded { set; get; }

        public DataTemplate TemplateCollapsed { set; get; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            IdeaPillShowModel nodeView = item as IdeaPillShowModel;
            if(nodeView == null || !nodeView.IsExpanded)
            {
                return TemplateExpanded;
            }
            return TemplateCollapsed;
        }
    }
}
