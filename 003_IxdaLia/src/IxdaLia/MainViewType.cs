namespace IxdaLia
{
    /// <summary>
    /// The screens the detector and the error handler switch the main view to; see
    /// NewMainView.SwitchView for where each one shows.
    /// </summary>
    public enum MainViewType
    {
        Intro,
        Home,
        Connecting,
        Trust,
        SFException,
        Disconnected
    }
}
