using IxdaLia.Core.Enum;
using DataContract = IxdaLia.DataContract;

namespace IxdaLia.ContextMenus
{
    /// <summary>
    /// Maps a menu action and model type to a usage-statistics event; Documents, Downloaded and
    /// LocalFile all share the document events, and any type with no case records nothing.
    /// </summary>
    public class ReportHelper
    {
        public static void OpenItemRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.Music:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenMusicFromInAppClicksOpen);
                    break;
                case SFModelType.Picture:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenPictureFromInAppClicksOpen);
                    break;
                case SFModelType.Video:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenVideoFromInAppClicksOpen);
                    break;
                case SFModelType.Documents:
                case SFModelType.Downloaded:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenDocumentFromInAppClicksOpen);
                    break;
            }
        }

        public static void OpenWithMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.Music:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenMusicFromInAppClicksOpenwith);
                    break;
                case SFModelType.Picture:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenPictureFromInAppClicksOpenwith);
                    break;
                case SFModelType.Video:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenVideoFromInAppClicksOpenwith);
                    break;
                case SFModelType.Documents:
                case SFModelType.Downloaded:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenDocumentFromInAppClicksOpenwith);
                    break;
            }
        }

        public static void ExportMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.Music:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenMusicFromInAppClicksExport);
                    break;
                case SFModelType.Picture:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenPictureFromInAppClicksExport);
                    break;
                case SFModelType.Video:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenVideoFromInAppClicksExport);
                    break;
                case SFModelType.Documents:
                case SFModelType.Downloaded:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenDocumentFromInAppClicksExport);
                    break;
            }
        }

        public static void DeleteMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.Music:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenMusicFromInAppClicksDelete);
                    break;
                case SFModelType.Picture:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenPictureFromInAppClicksDelete);
                    break;
                case SFModelType.Video:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenVideoFromInAppClicksDelete);
                    break;
                case SFModelType.Documents:
                case SFModelType.Downloaded:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenDocumentFromInAppClicksDelete);
                    break;
            }
        }

        /// <summary>
        /// Video has no case here, so opening the folder of a video records nothing.
        /// </summary>
        public static void OpendirActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.Music:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenMusicFromInAppClicksOpendir);
                    break;
                case SFModelType.Picture:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenPictureFromInAppClicksOpendir);
                    break;
                case SFModelType.Documents:
                case SFModelType.Downloaded:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.OpenDocumentFromInAppClicksOpendir);
                    break;
            }
        }

        /// <summary>
        /// Only folder-based types can create folders, so media types record nothing.
        /// </summary>
        public static void NewfolderMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.Documents:
                case SFModelType.Downloaded:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.RightclickInAppClicksNewfolder);
                    break;
            }
        }

        public static void RenameMenuActionRecorder(SFModelType modelType, int titleView)
        {
            switch (modelType)
            {
                case SFModelType.Documents:
                case SFModelType.Downloaded:
                case SFModelType.LocalFile:
                    //titleView为0时,表示类别的根目录; titleView为1时,表示子目录(4000340)
                    if (titleView == 0)
                    {
                        // Zero means the category's root directory, any other value a
                        // subdirectory.
                        DataContract.Report.Message(DataContract.ReportEvent.OpenXInAppClicksRename);
                    }
                    else
                    {
                        DataContract.Report.Message(DataContract.ReportEvent.OpenFolderInAppClicksRename);
                    }
                    break;
            }
        }
    }
}
