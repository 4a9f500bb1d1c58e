/*
 * Writes a selection summary into the statusBarInfo text whenever TotolCount or StatusItems
 * changes. Whichever property was set last decides the text. The title strings are read once from
 * application resources when the type first initializes, so those resources must be loaded before
 * the first SFStatusBar is used.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.Controls
{
    /// <summary>
    /// Interaction logic for SFStatusBar.xaml
    /// </summary>
    public partial class SFStatusBar : UserControl
    {
        /// <summary>
        /// Both registrations attach change callbacks that rebuild the whole text instead of
        /// appending to it.
        /// </summary>
        public static readonly DependencyProperty TotolCountProperty = DependencyProperty.Register("TotolCount", typeof(int), typeof(SFStatusBar), new PropertyMetadata(new PropertyChangedCallback(OnTotlaCountChanged)));
        public static readonly DependencyProperty StatusItemsProperty = DependencyProperty.Register("StatusItems", typeof(List<int>), typeof(SFStatusBar), new PropertyMetadata(new PropertyChangedCallback(OnStatusItemsChanged)));
        /// <summary>
        /// If a resource key is missing, "as string" yields null, and string concatenation renders
        /// null as nothing.
        /// </summary>
        private static string SelectTitle = Application.Current.Resources["StatusBarSelectTitle"] as string;
        private static string SelectedTitle = Application.Current.Resources["StatusBarSelectedTitle"] as string;
        private static string SecId = Application.Current.Resources["StatusBarSecId"] as string;
        private static readonly string StatusSuffix = "";

        public SFStatusBar()
        {
            InitializeComponent();
        }

        public int TotolCount
        {
            get { return (int)GetValue(TotolCountProperty); }
            set { SetValue(TotolCountProperty, value); }
        }

        private static void OnTotlaCountChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            // The callback reads the property's current value instead of using e.NewValue. A count
            // of 12 shows as "12/" followed by SelectTitle.
            var value = c.GetValue(TotolCountProperty);
            if (value != null && value is int)
            {
                (c as SFStatusBar).statusBarInfo.Text = (int)value + "/" + SelectTitle;
            }
        }

        public List<int> StatusItems
        {
            get { return (List<int>)GetValue(StatusItemsProperty); }
            set { SetValue(StatusItemsProperty, value); }
        }

        private static void OnStatusItemsChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var value = c.GetValue(StatusItemsProperty);
            if (value != null && value is List<int>)
            {
                List<int> items = (List<int>)value;
                SFStatusBar statusBar = (c as SFStatusBar);
                // The list needs at least two entries. With {0, 8} the text is "8/" plus
                // SelectTitle. With {3, 8} it becomes SelectedTitle, "/3/", SelectTitle, " , ",
                // SecId, "/8/", SelectTitle, and then StatusSuffix.
                if (items[0] == 0)
                {
                    statusBar.statusBarInfo.Text = items[1].ToString() + "/" + SelectTitle;
                }
                else
                {
                    statusBar.statusBarInfo.Text = SelectedTitle + "/" + items[0].ToString() + "/" + SelectTitle + " , " + SecId + "/" + items[1] + "/" + SelectTitle + StatusSuffix;
                }
            }
        }
    }
}
