namespace IxdaLia.UIDetector
{
    /// <summary>
    /// Names the error handler uses: its log prefix and the application resource keys of its
    /// messages.
    /// </summary>
    public static class PhoneResources
    {
        public const string SFErrorCode = "SFErrorCode: ";
        public const string sfErrorMsgNeedResetPhone = "sfErrorMsgNeedResetPhone";
        public const string sfErrorMsgNeedResetPhoneContent = "sfErrorMsgNeedResetPhoneContent";
    }
}
