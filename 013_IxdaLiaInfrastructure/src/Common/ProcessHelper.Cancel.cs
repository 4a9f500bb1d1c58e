namespace IxdaLia.Infrastructure.Common
{
    public static partial class ProcessHelper
    {
        /// <summary>
        /// The shared flag of a cancelled file transfer: while it is set, progress reports of a
        /// transfer that has not finished a file are ignored.
        /// </summary>
        public static bool cancelled;
    }
}
