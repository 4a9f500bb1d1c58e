namespace IxdaLia.SettingView.IdeaPills
{
    /// <summary>
    /// Takes and returns nothing; a handler learns only that the event happened.
    /// </summary>
    public delegate void RaiseNotification();
}
