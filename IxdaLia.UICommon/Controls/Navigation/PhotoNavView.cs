using System;
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.UICommon.Controls.Navigation
{
    /// <summary>
    /// Choice of how a photo list is grouped: index 0 none, 1 by week, 2 by month.
    /// SelectedChangedEvent tells the view when the choice changes.
    /// </summary>
    public partial class PhotoNavView : ListBox
    {
        public event Action SelectedChangedEvent;

        public PhotoNavView()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanel = new ItemsPanelTemplate(panel);
            Items.Add("All");
            Items.Add("Week");
            Items.Add("Month");
            SelectedIndex = 0;
            SelectionChanged += (s, e) => SelectedChangedEvent?.Invoke();
        }
    }
}
