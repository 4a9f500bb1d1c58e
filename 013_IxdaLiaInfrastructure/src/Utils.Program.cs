using System.Diagnostics;
using System.IO;
using IxdaLia.DataContract.Common;

namespace IxdaLia.Infrastructure
{
    public static partial class Utils
    {
        /// <summary>
        /// The device detector, installed beside the program.
        /// </summary>
        private const string DetectorFileName = "IxdaLia.Detector.exe";

        /// <summary>
        /// The title of the detector's message window, the one Microsoft32 posts to.
        /// </summary>
        private const string DetectorWindowName = "IxdaLia_DeviceMonitor";

        /// <summary>
        /// True for a name that can't be a file name: empty, blank, or holding a character that
        /// file names may not hold (such as \ / : * ? " &lt; &gt; |).
        /// </summary>
        public static bool FileNameIsInvalid(string name)
        {
            return string.IsNullOrWhiteSpace(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
        }

        /// <summary>
        /// Starts the device detector when its window is not there; a detector that is running is
        /// left alone.
        /// </summary>
        public static void RunSmartFinderDetector()
        {
            if (Microsoft32.FindWindow(null, DetectorWindowName) != 0)
            {
                return;
            }
            string path = Path.Combine(GetAppDir(), DetectorFileName);
            if (File.Exists(path))
            {
                Process.Start(path);
            }
        }
    }
}
