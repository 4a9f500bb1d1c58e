namespace IxdaLia.Infrastructure.IPC.Core
{
    /// <summary>
    /// Messenger tokens that the notes plug-in sends to the program.
    /// </summary>
    public static class MessageToken
    {
        public const string EmptyImage = "EmptyImage";
        public const string RefreshPillCount = "RefreshPillCount";
        public const string GoToSection = "GoToSection";
        public const string Focus = "Focus";
    }
}
