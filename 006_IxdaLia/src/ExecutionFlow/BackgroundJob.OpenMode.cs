namespace ExecutionFlow
{
    internal abstract partial class BackgroundJob
    {
        /// <summary>
        /// How a job opens a file: with the default program, or with the program picked in Open With.
        /// </summary>
        public enum OpenMode
        {
            DefaultWay,
            Open
        }
    }
}
