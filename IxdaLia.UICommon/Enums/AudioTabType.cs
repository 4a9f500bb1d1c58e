namespace IxdaLia.UICommon.Enums
{
    /// <summary>
    /// The music view's tabs. The views set the tab under one name and the view model reads it
    /// under another, so each tab has its two names on one value.
    /// </summary>
    public enum AudioTabType
    {
        ListView,
        TRACK = ListView,
        FolderView,
        FOLDER = FolderView,
        DBAlbum,
        ALBUMS = DBAlbum,
        DBArtist,
        ARTISTS = DBArtist,
        Artist = DBArtist,
        DBGENRE,
        GENRES = DBGENRE
    }
}
