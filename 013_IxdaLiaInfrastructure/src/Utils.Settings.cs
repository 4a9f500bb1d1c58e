using System.Configuration;

namespace IxdaLia.Infrastructure
{
    public static partial class Utils
    {
        /// <summary>
        /// The program's appSettings value of that key; null when missing.
        /// </summary>
        public static string ReadSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
