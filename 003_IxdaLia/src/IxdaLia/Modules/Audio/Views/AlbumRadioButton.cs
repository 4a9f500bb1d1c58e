using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.Modules.Audio.Views
{
    /// <summary>
    /// One song of an album's detail panel: its number in the album, name and duration, for the
    /// button's template to show.
    /// </summary>
    public class AlbumRadioButton : RadioButton
    {
        public static readonly DependencyProperty SortNoProperty = DependencyProperty.Register(nameof(SortNo), typeof(string), typeof(AlbumRadioButton));
        public static readonly DependencyProperty SongNameProperty = DependencyProperty.Register(nameof(SongName), typeof(string), typeof(AlbumRadioButton));
        public static readonly DependencyProperty DurationProperty = DependencyProperty.Register(nameof(Duration), typeof(long), typeof(AlbumRadioButton));

        public string SortNo
        {
            get { return (string)GetValue(SortNoProperty); }
            set { SetValue(SortNoProperty, value); }
        }

        public string SongName
        {
            get { return (string)GetValue(SongNameProperty); }
            set { SetValue(SongNameProperty, value); }
        }

        public long Duration
        {
            get { return (long)GetValue(DurationProperty); }
            set { SetValue(DurationProperty, value); }
        }
    }
}
