using System;
using System.IO;
using IxdaLia.Core.Enum;

namespace IxdaLia.Tests.FileSync
{
    /// <summary>
    /// Points DevicePaths.RootDir (the local copy of the phone, with the recycle bin inside it) at a
    /// fresh temporary folder for one test, with no trailing separator as the program's own root, and
    /// puts it back afterwards.
    /// </summary>
    internal sealed class TempDeviceRoot : IDisposable
    {
        private readonly string saved = DevicePaths._rootDir;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "IxdaLiaSync" + Guid.NewGuid().ToString("N"));

        public TempDeviceRoot()
        {
            Directory.CreateDirectory(Dir);
            DevicePaths._rootDir = Dir;
        }

        public string Full(string relative)
        {
            return Path.Combine(Dir, relative.TrimStart('/', '\\'));
        }

        public string Write(string relative, string text)
        {
            var path = Full(relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            DevicePaths._rootDir = saved;
            Directory.Delete(Dir, true);
        }
    }
}
