namespace IxdaLia.SettingView.ValvodexView
{
    /// <summary>
    /// The page ValvodexWindow.Show opens with.
    /// </summary>
    public enum ShowViewName
    {
        ShowValvodexStartSecondView,
    }
}
