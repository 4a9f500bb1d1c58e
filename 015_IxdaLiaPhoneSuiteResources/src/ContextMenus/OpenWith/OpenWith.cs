using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Microsoft.Win32;

namespace IxdaLia.PhoneSuiteResources.ContextMenus.OpenWith
{
    /// <summary>
    /// The programs that Windows registers for opening files of a MIME type, read from the
    /// classes root: the type's extension, then the extension's OpenWithProgids and OpenWithList,
    /// then each program's shell\open\command. Keyed by program file path.
    /// </summary>
    public class OpenWith
    {
        public Dictionary<string, cApplicationData> Applicationlist { get; private set; }

        /// <summary>
        /// Each program file found so far, with the shell command line that opens a file with it.
        /// </summary>
        public static Dictionary<string, string> ShellOpensDic { get; } = new Dictionary<string, string>();

        public OpenWith(string mimeType)
        {
            Applicationlist = new Dictionary<string, cApplicationData>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(mimeType))
            {
                return;
            }
            try
            {
                string extension = ReadValue(@"MIME\Database\Content Type\" + mimeType, "Extension");
                if (string.IsNullOrEmpty(extension))
                {
                    return;
                }
                using (RegistryKey progIds = Registry.ClassesRoot.OpenSubKey(extension + @"\OpenWithProgids"))
                {
                    foreach (string progId in progIds?.GetValueNames() ?? new string[0])
                    {
                        Add(ReadValue(progId + @"\shell\open\command", ""));
                    }
                }
                using (RegistryKey list = Registry.ClassesRoot.OpenSubKey(extension + @"\OpenWithList"))
                {
                    foreach (string exe in list?.GetSubKeyNames() ?? new string[0])
                    {
                        Add(ReadValue(@"Applications\" + exe + @"\shell\open\command", ""));
                    }
                }
            }
            catch (Exception ex)
            {
                Livelog.Log("OpenWith: " + ex.Message);
            }
        }

        private static string ReadValue(string keyPath, string name)
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyPath))
            {
                return key?.GetValue(name) as string;
            }
        }

        /// <summary>
        /// Takes the program file from a command line: the quoted first part, or the text up to
        /// ".exe".
        /// </summary>
        private void Add(string command)
        {
            if (string.IsNullOrWhiteSpace(command))
            {
                return;
            }
            command = Environment.ExpandEnvironmentVariables(command.Trim());
            string exe;
            if (command.StartsWith("\""))
            {
                int end = command.IndexOf('"', 1);
                exe = end > 0 ? command.Substring(1, end - 1) : command.Trim('"');
            }
            else
            {
                int end = command.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
                exe = end > 0 ? command.Substring(0, end + 4) : command.Split(' ')[0];
            }
            if (Applicationlist.ContainsKey(exe) || !File.Exists(exe))
            {
                return;
            }
            ShellOpensDic[exe] = command;
            string name = FileVersionInfo.GetVersionInfo(exe).FileDescription;
            Applicationlist[exe] = new cApplicationData
            {
                Showname = string.IsNullOrWhiteSpace(name) ? Path.GetFileNameWithoutExtension(exe) : name,
                Filenamelink = exe,
                ApplicationIcon = Icon.ExtractAssociatedIcon(exe)
            };
        }
    }
}
