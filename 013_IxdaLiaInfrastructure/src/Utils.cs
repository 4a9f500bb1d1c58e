using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;

namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// Application-wide helpers: the install folder, the OS bitness and processes.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// The folder of the user's configuration file.
        /// </summary>
        public static string AppConfigDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxdaLia", "Config");

        /// <summary>
        /// The program's data folder of that name, made when missing, ending with a separator.
        /// </summary>
        public static string GetDataDir(string name)
        {
            var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxdaLia", name);
            Directory.CreateDirectory(dir);
            return dir + Path.DirectorySeparatorChar;
        }

        public static byte[] GetMD5(byte[] data)
        {
            using (var md5 = MD5.Create())
            {
                return md5.ComputeHash(data);
            }
        }

        /// <summary>
        /// The file's MD5 as lower-case hex.
        /// </summary>
        public static string GetMD5HashFromFile(string fileName)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(fileName))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// The folder the program runs from, ending with a separator.
        /// </summary>
        public static string GetAppDir()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// True for a 32-bit process on a 64-bit OS (WOW64).
        /// </summary>
        public static bool InternalCheckIsWow64()
        {
            return Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess;
        }

        /// <summary>
        /// Kills every process of that name; one that has already gone is skipped.
        /// </summary>
        public static void KillProcess(string processName)
        {
            foreach (var process in Process.GetProcessesByName(processName))
            {
                try
                {
                    process.Kill();
                }
                catch (Exception ex)
                {
                    Log.Message("KillProcess " + processName + ": " + ex.Message);
                }
                finally
                {
                    process.Dispose();
                }
            }
        }
    }
}
