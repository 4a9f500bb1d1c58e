/*
 * Manages which song-list columns a WPF skin shows, and keeps that choice in an XML file under the
 * local application data folder. Each optional column is shown by giving it a fixed width, the
 * shared header style and hit testing, and hidden by width 0, a null style and no hit testing. The
 * context menu's check marks and the column layout are both rebuilt from the saved list when they
 * initialize. Each menu click changes one column and then rewrites the whole list. The list
 * entries come from fixed wiC9cwYDDS arguments (9714 to 9884), which must match across loading,
 * menu setup and saving.
 */
#pragma warning disable
namespace IxdaLia.Skins {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows;

    public partial class AudioSkin : ResourceDictionary, INotifyPropertyChanged {
        /// <summary>
        /// Header style copied from songNameHeader on first load; visible headers get it back,
        /// hidden ones are set to null.
        /// </summary>
        private Style style;
        /// <summary>
        /// Full path of the settings file, fixed once in the constructor and shared by every read
        /// and write.
        /// </summary>
        private string areaPath;
        /// <summary>
        /// Set on the first Loaded call so later Loaded events do not reset the columns.
        /// </summary>
        private bool init;
        private bool songNameChecked;

    public AudioSkin() {
        this.InitializeComponent();
        // The path is built by formatting the string from wiC9cwYDDS(10038) with the local
        // application data folder path.
        this.areaPath = string.Format(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10038), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
    }

    /// <summary>
    /// Sets the menu check marks from the saved list; it only turns marks on and never clears a
    /// mark that is already set.
    /// </summary>
    void ListViewGridViewColumnHeaderContextMenu_OnInitialized(object c, EventArgs e) {
        if (File.Exists(this.areaPath)) {
            // Each saved entry is compared against all nine keys, so duplicates or unknown entries
            // do no harm.
            List<System.String> f = IxdaLia.UICommon.Utils.XmlHelper.QueryElementByFile(this.areaPath);
            if (f != null) {
                foreach (System.String o in f) {
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9714)) {
                        this.SongAlbumMenu.IsChecked = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9736)) {
                        this.SongSizeMenu.IsChecked = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9756)) {
                        this.SongYearMenu.IsChecked = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9776)) {
                        this.SongTimeMenu.IsChecked = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9796)) {
                        this.SongGenreMenu.IsChecked = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9818)) {
                        this.SongArtistMenu.IsChecked = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9842)) {
                        this.SongKingMenu.IsChecked = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9862)) {
                        this.SongTrackMenu.IsChecked = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9884)) {
                        this.SongPathMenu.IsChecked = true;
                    }
                }
                // A readable list, even an empty one, skips the defaults below, so an empty list
                // leaves this code checking no marks.
                return;
            }
        }
        // With no file, or a null result, only album, size, year and time are checked, the same
        // four columns GridViewColumns_OnLoaded shows by default.
        this.SongAlbumMenu.IsChecked = true;
        this.SongSizeMenu.IsChecked = true;
        this.SongYearMenu.IsChecked = true;
        this.SongTimeMenu.IsChecked = true;
    }

    /// <summary>
    /// Applies the saved column layout once per instance, and also captures the header style that
    /// every later show operation reuses.
    /// </summary>
    void GridViewColumns_OnLoaded(object c, RoutedEventArgs e) {
        if (this.init) {
            return;
        }
        this.init = true;
        // This must run before any column is shown, because the show branches below and the click
        // handlers copy this field.
        this.style = this.songNameHeader.Style;
        if (File.Exists(this.areaPath)) {
            List<System.String> f = IxdaLia.UICommon.Utils.XmlHelper.QueryElementByFile(this.areaPath);
            if (f != null) {
                // Every optional column is hidden first, so only the entries found in the list are
                // shown again; an empty list leaves all nine hidden.
                this.songAlbum.Width = 0;
                this.songAlbumHeader.Style = null;
                this.songAlbumHeader.IsHitTestVisible = false;
                this.songSize.Width = 0;
                this.songSizeHeader.Style = null;
                this.songSizeHeader.IsHitTestVisible = false;
                this.songYear.Width = 0;
                this.songYearHeader.Style = null;
                this.songYearHeader.IsHitTestVisible = false;
                this.songTime.Width = 0;
                this.songTimeHeader.Style = null;
                this.songTimeHeader.IsHitTestVisible = false;
                this.songGenre.Width = 0;
                this.songGenreHeader.Style = null;
                this.songGenreHeader.IsHitTestVisible = false;
                this.songArtist.Width = 0;
                this.songArtistHeader.Style = null;
                this.songArtistHeader.IsHitTestVisible = false;
                this.songKind.Width = 0;
                this.songKindHeader.Style = null;
                this.songKindHeader.IsHitTestVisible = false;
                this.songTrack.Width = 0;
                this.songTrackHeader.Style = null;
                this.songTrackHeader.IsHitTestVisible = false;
                this.songPath.Width = 0;
                this.songPathHeader.Style = null;
                this.songPathHeader.IsHitTestVisible = false;

                // Widths used when a column is shown: album 250, size 150, year 150, time 130,
                // genre 150, artist 180, kind 150, track 150, path 250. Each click handler uses
                // the same width for its column.
                foreach (System.String o in f) {
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9714)) {
                        this.songAlbum.Width = 250;
                        this.songAlbumHeader.Style = this.style;
                        this.songAlbumHeader.IsHitTestVisible = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9736)) {
                        this.songSize.Width = 150;
                        this.songSizeHeader.Style = this.style;
                        this.songSizeHeader.IsHitTestVisible = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9756)) {
                        this.songYear.Width = 150;
                        this.songYearHeader.Style = this.style;
                        this.songYearHeader.IsHitTestVisible = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9776)) {
                        this.songTime.Width = 130;
                        this.songTimeHeader.Style = this.style;
                        this.songTimeHeader.IsHitTestVisible = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9796)) {
                        this.songGenre.Width = 150;
                        this.songGenreHeader.Style = this.style;
                        this.songGenreHeader.IsHitTestVisible = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9818)) {
                        this.songArtist.Width = 180;
                        this.songArtistHeader.Style = this.style;
                        this.songArtistHeader.IsHitTestVisible = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9842)) {
                        this.songKind.Width = 150;
                        this.songKindHeader.Style = this.style;
                        this.songKindHeader.IsHitTestVisible = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9862)) {
                        this.songTrack.Width = 150;
                        this.songTrackHeader.Style = this.style;
                        this.songTrackHeader.IsHitTestVisible = true;
                    }
                    if (o == PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9884)) {
                        this.songPath.Width = 250;
                        this.songPathHeader.Style = this.style;
                        this.songPathHeader.IsHitTestVisible = true;
                    }
                }
                return;
            }
        }
        // Default layout when no list could be read: the first four columns get their widths and
        // the shared style, and the other five are hidden.
        this.songAlbum.Width = 250;
        this.songAlbumHeader.Style = this.style;

        this.songSize.Width = 150;
        this.songSizeHeader.Style = this.style;

        this.songYear.Width = 150;
        this.songYearHeader.Style = this.style;

        this.songTime.Width = 130;
        this.songTimeHeader.Style = this.style;
        this.songGenre.Width = 0;
        this.songGenreHeader.Style = null;
        this.songGenreHeader.IsHitTestVisible = false;
        this.songArtist.Width = 0;
        this.songArtistHeader.Style = null;
        this.songArtistHeader.IsHitTestVisible = false;
        this.songKind.Width = 0;
        this.songKindHeader.Style = null;
        this.songKindHeader.IsHitTestVisible = false;
        this.songTrack.Width = 0;
        this.songTrackHeader.Style = null;
        this.songTrackHeader.IsHitTestVisible = false;
        this.songPath.Width = 0;
        this.songPathHeader.Style = null;
        this.songPathHeader.IsHitTestVisible = false;
    }

    /// <summary>
    /// Builds the list of visible columns in a fixed order, treating any column with width above 0
    /// as visible, and writes it back through CreateElementByObjects. A column the user has dragged
    /// to width 0 is therefore saved as hidden.
    /// </summary>
    void SaveColumnSettings() {
        List<System.String> e = new List<String>();
        if (this.songAlbum.Width > 0) {
            e.Add(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9714));
        }
        if (this.songSize.Width > 0) {
            e.Add(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9736));
        }
        if (this.songYear.Width > 0) {
            e.Add(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9756));
        }
        if (this.songTime.Width > 0) {
            e.Add(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9776));
        }
        if (this.songGenre.Width > 0) {
            e.Add(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9796));
        }
        if (this.songArtist.Width > 0) {
            e.Add(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9818));
        }
        if (this.songKind.Width > 0) {
            e.Add(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9842));
        }
        if (this.songTrack.Width > 0) {
            e.Add(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9862));
        }
        if (this.songPath.Width > 0) {
            e.Add(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9884));
        }
        // The whole list is rewritten each time, so the file always holds the full current state
        // and not only the last change.
        IxdaLia.UICommon.Utils.XmlHelper.CreateElementByObjects(this.areaPath, e);

    }

    /// <summary>
    /// Every assignment raises PropertyChanged, even when the value is unchanged. The name passed
    /// comes from wiC9cwYDDS(9904).
    /// </summary>
    public System.Boolean SongNameMenuIsChecked {
        get { return this.songNameChecked; }
        set {
            this.songNameChecked = value;
            RaiseChange(PFplgQZ43SVdgc6E2v.cc6MslsQrdyKrqdJV5.wiC9cwYDDS(9904));
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Does nothing when no handler is attached.
    /// </summary>
    public void RaiseChange(System.String PropertyName) {
        if (this.PropertyChanged != null) {
            this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
        }
    }

    /// <summary>
    /// The sender is cast to MenuItem, and its IsChecked value as it stands when Click is raised
    /// decides whether the column is shown or hidden.
    /// </summary>
    void Time_OnClick(System.Object c, System.Windows.RoutedEventArgs e) {
        if (((System.Windows.Controls.MenuItem)c).IsChecked) {
            this.songTime.Width = 130;
            this.songTimeHeader.Style = this.style;
            this.songTimeHeader.IsHitTestVisible = true;
        } else {
            this.songTime.Width = 0;
            this.songTimeHeader.Style = null;
            this.songTimeHeader.IsHitTestVisible = false;
        }
        // Saving after every toggle keeps the file in step with the columns, so the next load of
        // the menu or the columns gets the same state back.
        SaveColumnSettings();
    }

    /// <summary>
    /// Uses the same show and hide pattern as the other handlers; artist is the only column given
    /// width 180.
    /// </summary>
    void Artist_OnClick(System.Object c, System.Windows.RoutedEventArgs e) {
        if (((System.Windows.Controls.MenuItem)c).IsChecked) {
            this.songArtist.Width = 180;
            this.songArtistHeader.Style = this.style;
            this.songArtistHeader.IsHitTestVisible = true;
        } else {
            this.songArtist.Width = 0;
            this.songArtistHeader.Style = null;
            this.songArtistHeader.IsHitTestVisible = false;
        }
        SaveColumnSettings();
    }

    void Album_OnClick(System.Object c, System.Windows.RoutedEventArgs e) {
        if (((System.Windows.Controls.MenuItem)c).IsChecked) {
            this.songAlbum.Width = 250;
            this.songAlbumHeader.Style = this.style;
            this.songAlbumHeader.IsHitTestVisible = true;
        } else {
            this.songAlbum.Width = 0;
            this.songAlbumHeader.Style = null;
            this.songAlbumHeader.IsHitTestVisible = false;
        }
        SaveColumnSettings();
    }

    /// <summary>
    /// Shows genre at width 150 or hides it, then saves the full column list.
    /// </summary>
    void SongGenreChecked(System.Object c, System.Windows.RoutedEventArgs e) {
        if (((System.Windows.Controls.MenuItem)c).IsChecked) {
            this.songGenre.Width = 150;
            this.songGenreHeader.Style = this.style;
            this.songGenreHeader.IsHitTestVisible = true;
        } else {
            this.songGenre.Width = 0;
            this.songGenreHeader.Style = null;
            this.songGenreHeader.IsHitTestVisible = false;
        }
        SaveColumnSettings();
    }

    void Year_OnClick(System.Object c, System.Windows.RoutedEventArgs e) {
        if (((System.Windows.Controls.MenuItem)c).IsChecked) {
            this.songYear.Width = 150;
            this.songYearHeader.Style = this.style;
            this.songYearHeader.IsHitTestVisible = true;
        } else {
            this.songYear.Width = 0;
            this.songYearHeader.Style = null;
            this.songYearHeader.IsHitTestVisible = false;
        }
        SaveColumnSettings();
    }

    /// <summary>
    /// Shows or hides the songKind column, which matches SongKingMenu and the 9842 key in the load
    /// and save code.
    /// </summary>
    void SongKindChecked(System.Object c, System.Windows.RoutedEventArgs e) {
        if (((System.Windows.Controls.MenuItem)c).IsChecked) {
            this.songKind.Width = 150;
            this.songKindHeader.Style = this.style;
            this.songKindHeader.IsHitTestVisible = true;
        } else {
            this.songKind.Width = 0;
            this.songKindHeader.Style = null;
            this.songKindHeader.IsHitTestVisible = false;
        }
        SaveColumnSettings();
    }

    void SongTrackChecked(System.Object c, System.Windows.RoutedEventArgs e) {
        if (((System.Windows.Controls.MenuItem)c).IsChecked) {
            this.songTrack.Width = 150;
            this.songTrackHeader.Style = this.style;
            this.songTrackHeader.IsHitTestVisible = true;
        } else {
            this.songTrack.Width = 0;
            this.songTrackHeader.Style = null;
            this.songTrackHeader.IsHitTestVisible = false;
        }
        SaveColumnSettings();
    }

    /// <summary>
    /// Path uses width 250, like album; once hidden, saving leaves its key out of the list.
    /// </summary>
    void SongPathChecked(System.Object c, System.Windows.RoutedEventArgs e) {
        if (((System.Windows.Controls.MenuItem)c).IsChecked) {
            this.songPath.Width = 250;
            this.songPathHeader.Style = this.style;
            this.songPathHeader.IsHitTestVisible = true;
        } else {
            this.songPath.Width = 0;
            this.songPathHeader.Style = null;
            this.songPathHeader.IsHitTestVisible = false;
        }
        SaveColumnSettings();
    }

    /// <summary>
    /// Size shows at width 150; any width above 0 counts as visible when the list is saved.
    /// </summary>
    void Size_OnClick(System.Object c, System.Windows.RoutedEventArgs e) {
        if (((System.Windows.Controls.MenuItem)c).IsChecked) {
            this.songSize.Width = 150;
            this.songSizeHeader.Style = this.style;
            this.songSizeHeader.IsHitTestVisible = true;
        } else {
            this.songSize.Width = 0;
            this.songSizeHeader.Style = null;
            this.songSizeHeader.IsHitTestVisible = false;
        }
        SaveColumnSettings();
    }
    }
}
