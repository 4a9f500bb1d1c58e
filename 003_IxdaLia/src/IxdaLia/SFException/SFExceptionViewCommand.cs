namespace IxdaLia.SFException
{
    /// <summary>
    /// Messenger tokens the exception view model sends to tell the shell which help to show.
    /// </summary>
    public static class SFExceptionViewCommand
    {
        public const string CHANGEBACKTODEVICECHOOSEVIEW = "CHANGEBACKTODEVICECHOOSEVIEW";
        public const string CHANGEUSBTOPUGIN = "CHANGEUSBTOPUGIN";
        public const string Changeusb2 = "Changeusb2";
        public const string CHANGETOPHONEBUSY = "CHANGETOPHONEBUSY";
        public const string CHANGETONOTSUPPORTPHONE = "CHANGETONOTSUPPORTPHONE";
        public const string CHANGETOOLDPHONE = "CHANGETOOLDPHONE";
    }
}
