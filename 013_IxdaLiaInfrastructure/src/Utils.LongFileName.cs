namespace IxdaLia.Infrastructure
{
    public static partial class Utils
    {
        /// <summary>
        /// A local path of 260 characters or more gets the "\\?\" prefix, so Windows file calls
        /// accept it; shorter paths are returned as they are.
        /// </summary>
        public static string FormatLongFileName(string path)
        {
            const string prefix = @"\\?\";
            if (path == null || path.Length < 260 || path.StartsWith(prefix))
            {
                return path;
            }
            return prefix + path;
        }
    }
}
