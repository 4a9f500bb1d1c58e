using System;
using System.Text;

namespace IxdaLia.Infrastructure
{
    public static partial class Utils
    {
        /// <summary>
        /// This PC's id for the notes cloud: the MD5 of the machine name as lower-case hex, the same
        /// on every run.
        /// </summary>
        public static string GetDeviceID()
        {
            return BitConverter.ToString(GetMD5(Encoding.UTF8.GetBytes(Environment.MachineName))).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// The OS name and version, as sent in the notes cloud's user agent.
        /// </summary>
        public static string GetOSVersionString()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
