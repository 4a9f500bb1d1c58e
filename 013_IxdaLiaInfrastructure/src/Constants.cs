namespace IxdaLia.Infrastructure
{
    public static partial class Constants
    {
        /// <summary>
        /// Starts the output of a ProcessHelper run whose process could not be started.
        /// </summary>
        public const string ExceptionHeader = "[Exception]";
    }
}
