namespace IxdaLia.UICommon.Controls.PopupButton
{
    /// <summary>
    /// Reports the entry picked in a popup button's list.
    /// </summary>
    public delegate void MouseLeftButtonDownEventHandler(PopupInfo item);
}
