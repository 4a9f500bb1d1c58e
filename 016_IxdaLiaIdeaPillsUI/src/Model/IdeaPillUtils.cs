/*
 * Static helpers for the pill UI that keep one shared list of voice players, map colour tags to
 * PillColor values, copy files into a temp image cache, and pick the message shown when a
 * container has no cards. Attachment lists are built either from a multi-select file dialog or
 * from dropped paths, which ExpandDirectoryFile and GetChildFile flatten into files before
 * ConvertToAccessoryInfo wraps each one. IsAllowUploadNewAccessory is the separate size check that
 * callers can run on such a list before accepting it. The voice list is static, so every caller
 * shares it, and the stop methods act only on its first entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

using IxdaLia.DataContract.IdeaPills;
using IxdaLia.Infrastructure;
using IxdaLia.UICommon.Message;
using Microsoft.Win32;
using IxdaLia.IdeaPills.Core;
using System.Threading.Tasks;
using IxdaLia.IdeaPills.UI.View.VoiceView;


namespace IxdaLia.IdeaPills.UI.Model
{
    public class IdeaPillUtils
    {
        /// <summary>
        /// Shared by all callers; the stop methods below only ever touch index 0, so later entries
        /// stay in the list.
        /// </summary>
        private static IList<VoicePlayView> voicePlayViewList = new List<VoicePlayView>();
        public static IList<VoicePlayView> VoicePlayViewList
        {
            get { return IdeaPillUtils.voicePlayViewList; }
            set { IdeaPillUtils.voicePlayViewList = value; }
        }

        public static void StopPlayingVoice()
        {
            // On an empty list this does nothing.
            if (VoicePlayViewList.Count > 0)
            {
                VoicePlayViewList[0].Stop();
                VoicePlayViewList.RemoveAt(0);
            }
        }

        public static void StopPlayingVoice(string _voicePath)
        {
            // Stops only when the head entry plays this exact path; a match further down the list
            // is ignored.
            if (VoicePlayViewList.Count > 0 && VoicePlayViewList[0].VoicePath == _voicePath)
            {
                VoicePlayViewList[0].Stop();
                VoicePlayViewList.RemoveAt(0);
            }
        }

        public static PillColor GetCurrentPillColor(string tag)
        {
            switch (tag)
            {
                case "Blue":
                    return PillColor.PillColorBlue;
                case "Red":
                    return PillColor.PillColorRed;
                case "Yellow":
                    return PillColor.PillColorYellow;
                case "Green":
                    return PillColor.PillColorGreen;
                case "Purple":
                    return PillColor.PillColorPurple;
                case "Shared":
                    return PillColor.PillColorShared;
                default:
                    // Unknown, null or wrongly cased tags all map to no colour instead of throwing.
                    return PillColor.PillColorAll;
            }
        }

        public static void MoveToCachePath(string path, string fileName)
        {
            // The folder is the temp path plus the appName resource plus \ImageCaches, and it is
            // created on first use.
            string cachePath = System.IO.Path.GetTempPath() + Application.Current.Resources["appName"] + @"\ImageCaches";
            if (!Directory.Exists(cachePath))
            {
                Directory.CreateDirectory(cachePath);
            }
            string localFilePath = Path.Combine(cachePath, fileName);
            // The copy runs on a background task that is not awaited, so this method returns
            // before the copy finishes and the caller never sees copy errors; an existing file of
            // the same name is overwritten.
            Task.Run(() => { File.Copy(path, localFilePath, true); });
        }

        public static List<AccessoryInfo> AddAccessoryWithDialog()
        {
            var dialog = new OpenFileDialog()
            {
                Filter =
                "Supported types(*.bmp;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.vsd;*.avi;*.wmv;*.mov;*.3gp;*.mp4;*.pps;*.ogg;*.cda;*.mp3;*.wav;*.asx;*.wma;*.midi;*.ppt;*.pptx;*.xls;*.xlsx;*.doc;*.docx;*.txt;*.rtf;*.pdf;*.jif;*.html;*.htm;*.url)|*.bmp;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.vsd;*.avi;*.wmv;*.mov;*.3gp;*.mp4;*.pps;*.ogg;*.cda;*.mp3;*.wav;*.asx;*.wma;*.midi;*.ppt;*.pptx;*.xls;*.xlsx;*.doc;*.docx;*.txt;*.rtf;*.pdf;*.jif;*.html;*.htm;*.url|" +
                "Image files(*.jpeg;*.jpg;*.png;*.gif;*.bmp;*.tif)|*.jpeg;*.jpg;*.png;*.gif;*.bmp;*.tif|" +
                "Text files(*.doc;*.docx;*.txt;*.rtf)|*.doc;*.docx;*.txt;*.rtf|" +
                "Vector Diagram(*.vsd)|*.vsd|" +
                "AV files(*.wmv;*.mov;*.avi;*.3gp;*,mp4)|*.wmv;*.mov;*.avi;*.3gp;*,mp4|" +
                "Audio files(*.mp3;*.wav;)|*.mp3;*.wav|" +
                "PowerPoint files(*.ppt;*.pptx;*.pps)|*.ppt;*.pptx*.pps|" +
                "Excel files(*.xls;*.xlsx)|*.xls;*.xlsx|" +
                "All files(*.*)|*.*",
                ValidateNames = true,
                CheckPathExists = true,
                CheckFileExists = true,
                DereferenceLinks = true,
                Multiselect = true
            };

            // ShowDialog returns a nullable bool, so cancel and close both fall through to the
            // null return.
            if (dialog.ShowDialog() == true)
            {
                var accessoryInfos = new List<AccessoryInfo>();
                // FileNames and SafeFileNames share indexes, so i pairs each full path with its
                // bare name.
                for (int i = 0; i < dialog.FileNames.Count(); i++)
                {
                    string file = dialog.FileNames[i];
                    // One file in use rejects the whole selection: after the message the method
                    // returns null, not the files checked so far.
                    if (FileOperation.IsFileInUse(file))
                    {
                        MsgBox.ShowMsg(Application.Current.Resources["fileInUse"] as string, null);
                        return null;
                    }
                    accessoryInfos.Add(ConvertToAccessoryInfo(file, dialog.SafeFileNames[i]));
                }
                return accessoryInfos;
            }
            return null;
        }

        internal static List<AccessoryInfo> CreatAccessory(string[] directoryFilePathList)
        {
            var accessories = new List<AccessoryInfo>();
            // Directories in the input are replaced by every file beneath them, so the result
            // holds only files.
            var fileList = ExpandDirectoryFile(directoryFilePathList);
            foreach (var file in fileList)
            {
                var fi = new FileInfo(file);
                if (fi != null)
                    accessories.Add(ConvertToAccessoryInfo(fi.FullName, fi.Name));
            }

            return accessories;
        }

        private static List<string> ExpandDirectoryFile(string[] itemList)
        {
            var directoryFilePathList = new List<string>();
            // A null input gives an empty list rather than an exception.
            if (itemList == null)
                return directoryFilePathList;

            foreach (var item in itemList)
            {
                var itemInfo = new DirectoryInfo(item);
                if (itemInfo == null)
                    continue;

                // Directories are expanded recursively; Directory.Exists and File.Exists drop
                // paths that are not there.
                if ((itemInfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    if (Directory.Exists(itemInfo.FullName))
                    {
                        directoryFilePathList.AddRange(GetChildFile(itemInfo.GetFileSystemInfos()));
                    }
                }
                else
                {
                    // Plain files are added as the caller passed them, not as the full path.
                    if (File.Exists(itemInfo.FullName))
                        directoryFilePathList.Add(item);
                }
            }
            return directoryFilePathList;
        }

        private static List<string> GetChildFile(FileSystemInfo[] itemInfo)
        {
            var childFileList = new List<string>();
            foreach (var childItem in itemInfo)
            {
                if ((childItem.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    // Depth-first recursion, so a folder's nested files come out where that folder
                    // sits in the listing.
                    childFileList.AddRange(GetChildFile((childItem as DirectoryInfo).GetFileSystemInfos()));
                }
                else
                    childFileList.Add(childItem.FullName);
            }
            return childFileList;
        }

        internal static AccessoryInfo ConvertToAccessoryInfo(string file, string safeFileNames)
        {
            var accessoryInfo = new AccessoryInfo()
            {
                FullFileName = file,
                FileName = safeFileNames,
                Type = AccessoryInfo.GetAttachmentTypeByExtName(file)
            };
            return accessoryInfo;
        }

        public static bool IsAllowUploadNewAccessory(List<AccessoryInfo> AccessoryInfos, List<AccessoryInfo> newAccessorys)
        {
            // Sizes are summed in megabytes, counting existing attachments first and then the new
            // ones.
            double totalSize = 0.0;
            foreach (var accItem in AccessoryInfos)
            {
                // Existing entries with a blank path add nothing to the total.
                if (!String.IsNullOrWhiteSpace(accItem.FullFileName))
                {
                    
                    FileInfo file = new FileInfo(accItem.FullFileName);
                    totalSize += DataTypeExtension.ConverterBytesToMegabytes(file.Length);

                }
            }
            for (int i = 0; i < newAccessorys.Count; i++)
            {
                FileInfo file = new FileInfo(newAccessorys[i].FullFileName);
                totalSize += DataTypeExtension.ConverterBytesToMegabytes(file.Length);
                // Fails on the first new file that takes the total past 30 MB; for example 25 MB
                // existing plus 4 MB gives 29 and passes, and a further 3 MB gives 32 and shows
                // the message. Exactly 30 is allowed.
                if (totalSize > 30)
                {
                    // The limit text shown is the literal "30M", placed into the maxSizeLimit
                    // resource's format string.
                    string maxSizeLimit = String.Format(Application.Current.Resources["maxSizeLimit"] as string,"30M");
                    MsgBox.ShowMsg(maxSizeLimit, null);
                    return false;
                }
            }
            return true;
        }

        public static string GetEmptyInfo(PillContainer container)
        {
            String noCardInfo = String.Empty;
            // Containers with no case here return String.Empty; a resource that is missing or not
            // a string gives null.
            switch (container)
            {
                // All and SimplifiedMode share the same message.
                case PillContainer.PillContainerAll:
                case PillContainer.SimplifiedMode:
                    noCardInfo = Application.Current.Resources["idpNoCards"] as string;
                    break;
                case PillContainer.MyPills:
                    noCardInfo = Application.Current.Resources["idpNoMyCards"] as string;
                    break;
                case PillContainer.PillContainerShared:
                    noCardInfo = Application.Current.Resources["noSentCards"] as string;
                    break;
                case PillContainer.Draft:
                    noCardInfo = Application.Current.Resources["noDraftCards"] as string;
                    break;
                case PillContainer.Favourite:
                    noCardInfo = Application.Current.Resources["noFavouriteCards"] as string;
                    break;
                case PillContainer.PillContainerFolder:
                    noCardInfo = Application.Current.Resources["noBoxCards"] as string;
                    break;
            }
            return noCardInfo;
        }

    }
}
