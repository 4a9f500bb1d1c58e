namespace IxdaLia.DataContract.Common
{
    /// <summary>
    /// Handler of a changed on/off setting, called with its new value.
    /// </summary>
    public delegate void RaiseConfigNotification(bool value);
}
