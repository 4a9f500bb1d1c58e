/*
 * Code-behind for a WPF view whose two event handlers both mark the left-navigation item behind
 * the clicked element as selected.
 */
namespace IxdaLia.Plugin {
    using System;

    public partial class LocalHomeView : System.Windows.Controls.UserControl {

    public LocalHomeView() {
        this.InitializeComponent();
    }

    void ItemBase_OnPreviewMouseLeftButtonUp(System.Object c, System.Windows.Input.MouseButtonEventArgs e) {
        // The sender must be a FrameworkElement or the cast throws; any other DataContext type is
        // ignored.
        IxdaLia.Model.LeftNavItemInfo f = ((System.Windows.FrameworkElement)c).DataContext as IxdaLia.Model.LeftNavItemInfo;
        if (f != null) {
            f.IsSelected = true;
        }
    }

    void OnClick(System.Object c, System.Windows.RoutedEventArgs e) {
        IxdaLia.Model.LeftNavItemInfo f = ((System.Windows.FrameworkElement)c).DataContext as IxdaLia.Model.LeftNavItemInfo;
        if (f != null) {
            f.IsSelected = true;
        }
    }
    }
}
