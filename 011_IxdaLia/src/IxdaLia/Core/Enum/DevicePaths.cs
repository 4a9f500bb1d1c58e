/*
 * Supplies the storage paths used on both sides. The host side is a workshop folder under the
 * user's Personal folder, which SetStoragePartition can move to another drive, plus a recycle bin
 * inside it and a temp download folder. The phone side is a set of fixed folders under the device
 * root. Host paths are rebuilt on each read, so any path read after SetStoragePartition reflects
 * the new drive.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace IxdaLia.Core.Enum
{
    public class DevicePaths
    {
        /// <summary>
        /// Built once when the type initializes, with a hard-coded backslash separator. It is
        /// public and mutable, so writing to it directly skips the log call in SetStoragePartition.
        /// </summary>
        public static string _rootDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                        @"\ValvodexWorkshop";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetStoragePartition(string partitaionLeter)
        {
            // Swaps only the first two characters, which assumes _rootDir starts with a drive
            // letter and colon. For example, "E:" with "C:\Users\me\Documents\ValvodexWorkshop"
            // gives "E:\Users\me\Documents\ValvodexWorkshop". A value shorter than two characters
            // throws. Repeated calls each replace the previous prefix.
            _rootDir = partitaionLeter + _rootDir.Substring(2);
            IxdaLia.Infrastructure.Log.Message("SetStoragePartition path=" + _rootDir);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DevicePaths()
        {
        }

        /// <summary>
        /// Returns the current field value, including any drive change made by SetStoragePartition.
        /// </summary>
        public static string RootDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return _rootDir; } }

        /// <summary>
        /// Device-side paths use forward slashes and end with a slash, so appending a folder name
        /// yields a directory path. SetStoragePartition does not affect them.
        /// </summary>
        public static string PhoneRoot { [MethodImpl(MethodImplOptions.NoInlining)] get { return "/sdcard/"; } }

        public static string ValvodexReaderDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "ValvodexWorkshop/Reader/"; } }

        public static string QuickCaptureDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "QuickCapture/"; } }

        public static string NewsReaderDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "ValvodexWorkshop/Reader/News/"; } }

        public static string WeiXinDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "tencent/MicroMsg/"; } }

        public static string NotesDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "Notes/"; } }

        public static string WeiboDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "sina/weibo/"; } }


        public static string ScreenshotsDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "Pictures/Screenshots/"; } }

        public static string FromMacDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "FromMac/"; } }

        public static string FromWinDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "FromWin/"; } }

        public static string MusicDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "Music/"; } }

        public static string CameraDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "DCIM/Camera/"; } }

        public static string DownloadDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "download/"; } }

        public static string DCIMDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "DCIM/"; } }

        public static string Pictures { [MethodImpl(MethodImplOptions.NoInlining)] get { return PhoneRoot + "Pictures/"; } }

        /// <summary>
        /// Auto-property with no default: it is null until some caller assigns it.
        /// </summary>
        public static string SDCardDir { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Combines the host temp path with two segments on each read. Nothing here creates the
        /// folder.
        /// </summary>
        public static string DonwloadTemDir { [MethodImpl(MethodImplOptions.NoInlining)] get { return Path.Combine(Path.GetTempPath(), "ValvodexWorkshop", "download"); } }

        /// <summary>
        /// The bin folder inside RootDir, where the stored root-relative bin paths lead.
        /// </summary>
        public static string RecyleBin { [MethodImpl(MethodImplOptions.NoInlining)] get { return Path.Combine(RootDir, ".RecyleBin"); } }
    }
}
