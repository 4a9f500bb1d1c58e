namespace IxdaLia.UICommon.Enums
{
    /// <summary>
    /// The sidebar view a right-click menu is built for.
    /// </summary>
    public enum SideBarViewType
    {
        Photos,
        Photo,
        PhotoView,
        Music,
        Audio,
        AudioView,
        Mp3,
        Videos,
        Video,
        Downloaded,
        Download,
        Document,
        changePassword
    }
}
