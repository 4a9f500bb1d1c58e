namespace IxdaLia.Framework
{
    /// <summary>
    /// Messenger tokens of the phone's module views.
    /// </summary>
    public static class MessageTokens
    {
        public const string EmptyNavPageNotice = "EmptyNavPageNotice";
    }
}
