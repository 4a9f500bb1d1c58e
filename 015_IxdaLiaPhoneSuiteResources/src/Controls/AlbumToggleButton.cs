/*
 * A toggle button that carries an SFAlbumInfo as a bindable dependency property, so its template
 * can bind to the album it stands for.
 */
using IxdaLia.Core.Model.Audio;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace IxdaLia.PhoneSuiteResources.Controls
{
    public class AlbumToggleButton : ToggleButton
    {
        public static readonly DependencyProperty AlbumInfoProperty = DependencyProperty.Register(nameof(AlbumInfo), typeof(SFAlbumInfo), typeof(AlbumToggleButton));
        public SFAlbumInfo AlbumInfo
        {
            get { return (SFAlbumInfo)GetValue(AlbumInfoProperty); }
            set { SetValue(AlbumInfoProperty, value); }
        }
        static AlbumToggleButton()
        {
            // Points the default style key at this type, so the theme style keyed to
            // AlbumToggleButton is used instead of ToggleButton's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AlbumToggleButton), new FrameworkPropertyMetadata(typeof(AlbumToggleButton)));
        }
    }
}
