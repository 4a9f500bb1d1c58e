using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using IxdaLiaSetup.Properties;
using Microsoft.Win32;

namespace IxdaLia.Detector
{
    /// <summary>
    /// The installer's steps, run in this order by MainWindow's background worker.
    /// </summary>
    public class SetupTask
    {
        public static SetupTask Current { get; } = new SetupTask();

        public string InstallPath;

        public BackgroundWorker bkWorker;

        /// <summary>
        /// Where a carried file goes under the install folder, by its resource name; any other
        /// name "A_B" goes to "A.B.dll". Null: not a file of the folder (installed or unpacked by
        /// its own step, or read from the resources).
        /// </summary>
        private static readonly Dictionary<string, string> FileNames = new Dictionary<string, string>
        {
            { "_7zDll", "7z.dll" }, { "_7zExe", "7z.exe" },
            { "adb", "Adb/adb.exe" }, { "AdbWinApi", "Adb/AdbWinApi.dll" }, { "AdbWinUsbApi", "Adb/AdbWinUsbApi.dll" },
            // Plug-ins: a folder each, in the program's plug-in folder (PluginsManager's hidden
            // string 10344, which gives "10344" in this build).
            { "Album", "10344/IxdaLia.Album/IxdaLia.Album.dll" },
            { "IxdaLia_IdeaPills_UI", "10344/IxdaLia.IdeaPills.UI/IxdaLia.IdeaPills.UI.dll" },
            { "apps", "storage/apps.xml" },
            { "IxdaLia_App", "IxdaLia.exe" }, { "IxdaLia_Config", "IxdaLia.exe.config" },
            { "IxdaLia_Detector", "IxdaLia.Detector.exe" }, { "IxdaLia_Detector_Config", "IxdaLia.Detector.exe.config" },
            { "IxdaLiaStart", "IxdaLiaStart.exe" }, { "IxdaLiaUninst", "IxdaLiaUninst.exe" },
            { "IxdaLiaUpdateUnzip", "IxdaLiaUpdateUnzip.exe" }, { "HSUpdater", "HSUpdater.exe" },
            { "IxdaLia_IdeaPill_Core", "IxdaLia.IdeaPills.Core.dll" }, { "IxdaLia_IdeaPills_Cloud", "Valvodex.dll" },
            { "devcon32", "devcon32.exe" }, { "devcon64", "devcon64.exe" }, { "dpinst32", "dpinst32.exe" }, { "dpinst64", "dpinst64.exe" },
            { "taglib_sharp", "TagLibSharp.dll" }, { "policy_2_0_taglib_sharp", "policy.2.0.taglib-sharp.dll" },
            { "grpc_csharp_ext_x64", "grpc_csharp_ext.x64.dll" }, { "grpc_csharp_ext_x86", "grpc_csharp_ext.x86.dll" },
            { "SQLite_Interop_x64", "x64/SQLite.Interop.dll" }, { "SQLite_Interop_x86", "x86/SQLite.Interop.dll" },
            { "LibUsbDotNet_LibUsbDotNet", "LibUsbDotNet.dll" }, { "Microsoft_HockeyApp_Kit", "Microsoft.HockeyApp.dll" },
            { "lame_enc", "lame_enc.dll" }, { "matchingdevices", "matchingdevices.xml" }, { "mscZip", "msc.zip" },
            { "Bonjour", null }, { "Bonjour64", null }, { "usb_driver", null }, { "aoa_driver", null }, { "build_version", null },
        };

        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\IxdaLia";

        private static string DotNetSetupPath => Path.Combine(Path.GetTempPath(), "dotNetFx45_Full_setup.exe");

        private string AppPath => Path.Combine(InstallPath, "IxdaLia.exe");

        /// <summary>
        /// Creates the install folder; false when it can't be made there.
        /// </summary>
        public bool Init()
        {
            try
            {
                Directory.CreateDirectory(InstallPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 378389 is the Release value of .NET Framework 4.5; a missing key or value means an older one.
        /// </summary>
        public bool CheckDotNet45Installed()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
            {
                return key != null && Convert.ToInt32(key.GetValue("Release")) >= 378389;
            }
        }

        /// <summary>
        /// True when the setup runs in a Windows compatibility mode (a Layers value under its own
        /// path), in which the framework's installer refuses to run: the user installs it instead.
        /// </summary>
        public bool HasCompatibleRegKey()
        {
            string exe = Process.GetCurrentProcess().MainModule.FileName;
            foreach (RegistryKey root in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                using (RegistryKey key = root.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers"))
                {
                    if (key != null && key.GetValue(exe) != null)
                        return true;
                }
            }
            return false;
        }

        public void ReleaseDotNet45()
        {
            using (Stream setup = typeof(SetupTask).Assembly.GetManifestResourceStream("dotNetFx45_Full_setup.exe"))
            using (FileStream file = File.Create(DotNetSetupPath))
            {
                setup.CopyTo(file);
            }
        }

        /// <summary>
        /// Runs the framework's installer silently; exit code 3010 is success with a restart pending.
        /// </summary>
        public bool InstallDotNet45()
        {
            try
            {
                using (Process process = Process.Start(DotNetSetupPath, "/q /norestart"))
                {
                    process.WaitForExit();
                    return process.ExitCode == 0 || process.ExitCode == 3010;
                }
            }
            catch (Win32Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes every carried file that Properties.Resources lists into the install folder, then the
        /// program's build output over them, each file under its own path (resources "IxdaLia/...").
        /// </summary>
        public void ReleaseFiles()
        {
            foreach (PropertyInfo property in typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
            {
                // Leaves out ResourceManager, Culture and the icon.
                if (property.PropertyType != typeof(byte[]) && property.PropertyType != typeof(string))
                    continue;
                string fileName;
                if (!FileNames.TryGetValue(property.Name, out fileName))
                    fileName = property.Name.Replace('_', '.') + ".dll";
                if (fileName == null)
                    continue;

                string path = Path.Combine(InstallPath, fileName);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                object value = property.GetValue(null);
                if (value is string text)
                    File.WriteAllText(path, text);
                else
                    File.WriteAllBytes(path, (byte[])value);
            }
            foreach (string name in typeof(SetupTask).Assembly.GetManifestResourceNames())
            {
                if (!name.StartsWith("IxdaLia/"))
                    continue;
                string path = Path.Combine(InstallPath, name.Substring("IxdaLia/".Length));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (Stream carried = typeof(SetupTask).Assembly.GetManifestResourceStream(name))
                using (FileStream file = File.Create(path))
                {
                    carried.CopyTo(file);
                }
            }
        }

        /// <summary>
        /// Registers the program with Windows' list of installed programs; keySuffix names another
        /// edition's key, empty for the program itself.
        /// </summary>
        public void UpdateRegistry(string keySuffix)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(UninstallKey + keySuffix))
            {
                key.SetValue("DisplayName", "IxdaLia");
                key.SetValue("DisplayVersion", Resources.build_version);
                key.SetValue("DisplayIcon", AppPath);
                key.SetValue("InstallLocation", InstallPath);
                key.SetValue("UninstallString", Path.Combine(InstallPath, "IxdaLiaUninst.exe"));
            }
        }

        /// <summary>
        /// Unpacks the driver archive carried under this name into the install folder; its entries
        /// hold their own folders. Files from an earlier install are overwritten.
        /// </summary>
        public void UpzipUsbDriver(string name)
        {
            using (ZipArchive archive = new ZipArchive(new MemoryStream((byte[])Resources.ResourceManager.GetObject(name))))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = Path.Combine(InstallPath, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    if (entry.Name != "")
                        entry.ExtractToFile(path, true);
                }
            }
        }

        public void InstallBonjour()
        {
            string msi = Path.Combine(Path.GetTempPath(), "Bonjour.msi");
            File.WriteAllBytes(msi, Environment.Is64BitOperatingSystem ? Resources.Bonjour64 : Resources.Bonjour);
            using (Process process = Process.Start("msiexec", "/i \"" + msi + "\" /qn"))
            {
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Puts a shortcut to the program on the desktop, made by the Windows Script Host.
        /// </summary>
        public void CreateShortcut()
        {
            string link = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "IxdaLia.lnk");
            dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
            dynamic shortcut = shell.CreateShortcut(link);
            shortcut.TargetPath = AppPath;
            shortcut.WorkingDirectory = InstallPath;
            shortcut.Save();
        }

        public void RunIxdaLia()
        {
            Process.Start(new ProcessStartInfo(AppPath) { WorkingDirectory = InstallPath });
        }
    }
}
