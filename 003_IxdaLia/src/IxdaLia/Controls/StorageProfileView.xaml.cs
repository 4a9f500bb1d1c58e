/*
 * Turns a phone's storage figures into the relative widths of seven grid columns that form a
 * stacked usage bar. When PhoneData changes, each space string is parsed with
 * TypeConverter.StringToDouble and divided by the parsed total, and the result becomes a star
 * width.
 */
using IxdaLia.Core.Model;
using IxdaLia.UICommon.Utils;
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.Controls
{
    /// <summary>
    /// Interaction logic for StorageProfileView.xaml
    /// </summary>
    public partial class StorageProfileView : UserControl
    {
        /// <summary>
        /// The registered name is "PhoneData", matching the CLR wrapper, even though the field is
        /// named PhoneInfoProperty. Bindings have to use PhoneData.
        /// </summary>
        public static readonly DependencyProperty PhoneInfoProperty = DependencyProperty.Register("PhoneData", typeof(SFPhoneInfo), typeof(StorageProfileView), new PropertyMetadata(new PropertyChangedCallback(OnPhoneInfoChanged)));

        public StorageProfileView()
        {
            InitializeComponent();
        }

        public SFPhoneInfo PhoneData
        {
            get { return (SFPhoneInfo)GetValue(PhoneInfoProperty); }
            set { SetValue(PhoneInfoProperty, value); }
        }

        private static void OnPhoneInfoChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var value = c.GetValue(PhoneInfoProperty);
            if (value != null && value is SFPhoneInfo)
            {
                SFPhoneInfo phoneInfo = (SFPhoneInfo)value;
                StorageProfileView thisView = (c as StorageProfileView);

                double free = TypeConverter.StringToDouble(phoneInfo.FreeSpace);
                double app = TypeConverter.StringToDouble(phoneInfo.App_Space);
                double picAndVideo = TypeConverter.StringToDouble(phoneInfo.Pic_Video_Space);
                double music = TypeConverter.StringToDouble(phoneInfo.Audio_Space);
                double download = TypeConverter.StringToDouble(phoneInfo.Download_Space);
                double cache = TypeConverter.StringToDouble(phoneInfo.Cache_Space);
                double other = TypeConverter.StringToDouble(phoneInfo.Other_Space);
                double Total = TypeConverter.StringToDouble(phoneInfo.TotalSpace);

                // A total of zero or less returns early, so there is no division by it and the
                // previous column widths stay as they were.
                if (Total <= 0)
                {
                    return;
                }

                // Star widths only set proportions between columns. With app 8, free 24 and total
                // 64, the widths are 0.125* and 0.375*, which is the same 1:3 ratio. If the seven
                // parts do not add up to Total, the columns still fill the grid in proportion to
                // one another.
                thisView.appColumn.Width = new GridLength(app / Total, GridUnitType.Star);
                thisView.imageColumn.Width = new GridLength(picAndVideo / Total, GridUnitType.Star);
                thisView.audioColumn.Width = new GridLength(music / Total, GridUnitType.Star);
                thisView.downloadColumn.Width = new GridLength(download / Total, GridUnitType.Star);
                thisView.cacheColumn.Width = new GridLength(cache / Total, GridUnitType.Star);
                thisView.otherColumn.Width = new GridLength(other / Total, GridUnitType.Star);
                thisView.freeColumn.Width = new GridLength(free / Total, GridUnitType.Star);
            }
        }
    }
}
