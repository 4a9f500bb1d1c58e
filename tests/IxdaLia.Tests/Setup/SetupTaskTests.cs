using System;
using System.IO;
using IxdaLia.Detector;
using Xunit;

namespace IxdaLia.Tests.Setup
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own folder, and Dispose
    /// removes it.
    /// </summary>
    public class SetupTaskTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "IxdaLiaTests-" + Guid.NewGuid().ToString("N"));

        public SetupTaskTests()
        {
            // SetupTask.Current is shared across tests, so the install path is set again for every
            // test.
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
        public void ReleaseFilesWritesTheProgramsBuildOutputAndTheCarriedFilesIntoTheInstallFolder()
        {
            Assert.True(SetupTask.Current.Init());
            SetupTask.Current.ReleaseFiles();

            // Every file of the program's build output (003_IxdaLia/bin/<these tests' configuration>/net48),
            // plug-ins and config included, stands under its own name with its bytes; other names keep
            // their own file names and folders.
            string tests = Path.GetDirectoryName(typeof(SetupTaskTests).Assembly.Location);
            // Five steps up lead from the tests' output folder to the repository root. The parent
            // folder's name is the build configuration.
            string program = Path.GetFullPath(Path.Combine(tests, "..", "..", "..", "..", "..", "003_IxdaLia", "bin", Path.GetFileName(Path.GetDirectoryName(tests)), "net48"));
            string[] files = Directory.GetFiles(program, "*", SearchOption.AllDirectories);
            // A plug-in in a subfolder must be present, so the loop also covers nested paths.
            Assert.Contains(Path.Combine(program, "10344", "IxdaLia.Album", "IxdaLia.Album.dll"), files);
            foreach (string file in files)
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Installed(file.Substring(program.Length + 1))));
            Assert.True(File.Exists(Installed("Adb/adb.exe")));
            Assert.True(File.Exists(Installed("x64/SQLite.Interop.dll")));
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
            // An install path that is an existing file makes Init return false instead of
            // throwing.
            Assert.False(SetupTask.Current.Init());
        }

        [Fact]
        public void UpzipUsbDriverUnpacksIntoTheInstallFolderAgainOnReinstall()
        {
            SetupTask.Current.Init();
            SetupTask.Current.UpzipUsbDriver("usb_driver");
            string inf = Installed("AndroidUsbDriver/android_winusb.inf");
            // The archive's copy is empty, so a length of zero shows that a second unpack replaced
            // "old".
            File.WriteAllText(inf, "old");

            SetupTask.Current.UpzipUsbDriver("usb_driver");
            Assert.Equal(0, new FileInfo(inf).Length);
        }
    }
}
