namespace IxdaLia.UICommon.Message
{
    /// <summary>
    /// Answer of SFMessageCheckBoxEx: declined, confirmed, or confirmed with the check box ticked.
    /// </summary>
    public enum CheckboxMsgUserDecision
    {
        None,
        CheckBoxOK,
        CheckBoxRightTopOk
    }
}
