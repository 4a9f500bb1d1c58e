/*
 * Shows one clipboard entry either in full or as a four-line preview with a button that expands
 * it. When itemVirtualContent has a width, the size-change handler reads its wrapped lines. Unless
 * the bound SFClipboardShowModel is expanded, it hides that box behind collapsedItem, whose two
 * text rows show the first lines. The click handler sets IsExpanded on the model and shows the
 * full text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using IxdaLia.Core.Model.Clipboard;
using System;

namespace IxdaLia.Modules.Clipboard.Views
{
    public partial class ClipboardItem
    {
        public ClipboardItem()
        {
            InitializeComponent();
            }
        private void itemVirtualContent_SizeChanged(object sender,System.Windows.SizeChangedEventArgs e)
        {
            // LineCount and GetLineText depend on layout, so nothing is measured until the box has
            // a real width.
            if(itemVirtualContent.ActualWidth<=0)
            {
                return;
             }
            if(string.IsNullOrWhiteSpace(itemVirtualContent.Text))
            {
                return;
             }
            if(!(this.DataContext is SFClipboardShowModel))
            {
                return;
             }
            if((this.DataContext as SFClipboardShowModel).IsExpanded)
            {
                if(itemVirtualContent.Visibility!=Visibility.Visible)
                {
                    itemVirtualContent.Visibility=Visibility.Visible;
                    // MaxLines is raised to the current wrapped line count so no line is cut off
                    // in the expanded state.
                    itemVirtualContent.MaxLines=itemVirtualContent.LineCount;
                 }
                return;
             }
            int lineCount=itemVirtualContent.LineCount;
            if(lineCount<=4)
            {
                if(itemVirtualContent.Visibility!=Visibility.Visible)
                {
                    itemVirtualContent.Visibility=Visibility.Visible;
                 }
                if(collapsedItem.Visibility==Visibility.Visible)
                {
                    collapsedItem.Visibility=Visibility.Collapsed;
                 }
             }
            if(lineCount>4&&!(this.DataContext as SFClipboardShowModel).IsExpanded)
            {
                if(collapsedItem.Visibility!=Visibility.Visible)
                {
                    collapsedItem.Visibility=Visibility.Visible;
                    itemVirtualContent.Visibility=Visibility.Hidden;
                    itemVirtualContent.MaxLines=4;
                 }
                itemFirstRowContent.Text=(itemVirtualContent.GetLineText(0)+itemVirtualContent.GetLineText(1)+itemVirtualContent.GetLineText(2)).Trim('\r','\n',' ');
                itemSecondRowContent.Text=itemVirtualContent.GetLineText(3).Trim('\r','\n',' ');
                // The collapsed panel's height follows the two rows' rendered heights plus 24
                // units.
                collapsedItem.Height=(itemFirstRowContent.ActualHeight+itemSecondRowContent.ActualHeight)+24;
             }
         }
        private void itemShowFullContentbutton_Click(object sender,RoutedEventArgs e)
        {
            (this.DataContext as SFClipboardShowModel).IsExpanded=true;
            itemVirtualContent.Visibility=Visibility.Visible;
            itemVirtualContent.MaxLines=itemVirtualContent.LineCount;
            collapsedItem.Visibility=Visibility.Collapsed;
         }
        }
}
