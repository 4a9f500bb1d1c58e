using System;
using System.IO;
using IxdaLia.Detector;
using Xunit;

namespace IxdaLia.Tests.Setup
{
    public class SetupTaskTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "IxdaLiaTests-" + Guid.NewGuid().ToString("N"));

        public SetupTaskTests()
        {
            SetupTask.Current.InstallPath = Path.Combine(_dir, "Apps", "IxdaLia");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private string Installed(string file)
        {
            return Path.Combine(SetupTask.Current.InstallPath, file);
        }

        [Fact]
        public void ReleaseFilesWritesTheCarriedFilesIntoTheInstallFolder()
        {
            Assert.True(SetupTask.Current.Init());
            SetupTask.Current.ReleaseFiles();

            // The program's own assemblies are its build outputs; other names keep their own
            // file names and folders.
            Assert.Equal(File.ReadAllBytes(typeof(IxdaLia.DataContract.AppVersion).Assembly.Location), File.ReadAllBytes(Installed("IxdaLia.DataContract.dll")));
            Assert.True(File.Exists(Installed("Adb/adb.exe")));
            Assert.True(File.Exists(Installed("x64/SQLite.Interop.dll")));
            Assert.True(File.Exists(Installed("taglib-sharp.dll")));
            Assert.Contains("<configuration>", File.ReadAllText(Installed("IxdaLia.exe.config")));
            // The installers and driver archives are left to their own steps.
            Assert.False(File.Exists(Installed("Bonjour.dll")));
            Assert.False(File.Exists(Installed("usb.driver.dll")));
        }

        [Fact]
        public void InitMakesTheMissingInstallFolderAndFailsOnAFile()
        {
            Assert.True(SetupTask.Current.Init());
            Assert.True(Directory.Exists(SetupTask.Current.InstallPath));

            SetupTask.Current.InstallPath = Path.Combine(_dir, "file");
            File.WriteAllText(SetupTask.Current.InstallPath, "");
            Assert.False(SetupTask.Current.Init());
        }

        [Fact]
        public void UpzipUsbDriverUnpacksIntoTheInstallFolderAgainOnReinstall()
        {
            SetupTask.Current.Init();
            SetupTask.Current.UpzipUsbDriver("usb_driver");
            string inf = Installed("AndroidUsbDriver/android_winusb.inf");
            File.WriteAllText(inf, "old");

            SetupTask.Current.UpzipUsbDriver("usb_driver");
            Assert.Equal(0, new FileInfo(inf).Length);
        }
    }
}
