using IxdaLia.Core.Constant;
using IxdaLia.Core.Enum;
using IxdaLia.DataContract;
using IxdaLia.Album.Core.Constant;

namespace IxdaLia.ContextMenus
{
    /// <summary>
    /// Sends one usage event for each context menu action. Image, music and video each have their
    /// own event, while collect, change-password and document share the data category event.
    /// </summary>
    public class ReportHelper
    {
        /// <summary>
        /// Model types that are not listed send no event.
        /// </summary>
        public static void OpenItemRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.IMAGE: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_ImageCategory_Misc, "", 1); break; }
                case SFModelType.MUSIC: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_MusicCategory_Misc, "", 1); break; }
                case SFModelType.VIDEO: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_VideoCategory_Misc, "", 1); break; }
                case SFModelType.COLLECT:
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.DOCUMENT:
                {
                    IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_DataCategory_Misc, "", 1);
                    break;
                }
            }
        }

        public static void OpenWithMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.IMAGE: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_ImageCategory_OpenWith, "", 1); break; }
                case SFModelType.MUSIC: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_MusicCategory_OpenWith, "", 1); break; }
                case SFModelType.VIDEO: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_VideoCategory_OpenWith, "", 1); break; }
                case SFModelType.COLLECT:
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.DOCUMENT:
                {
                    IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_DataCategory_OpenWith, "", 1);
                    break;
                }
            }
        }
        public static void ExportMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.IMAGE: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_ImageCategory_Export, "", 1); break; }
                case SFModelType.MUSIC: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_MusicCategory_Export, "", 1); break; }
                case SFModelType.VIDEO: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_VideoCategory_Export, "", 1); break; }
                case SFModelType.COLLECT:
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.DOCUMENT:
                {
                    IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_DataCategory_Export, "", 1);
                    break;
                }
            }
        }

        public static void DeleteMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.IMAGE: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_ImageCategory_Delete, "", 1); break; }
                case SFModelType.MUSIC: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_MusicCategory_Delete, "", 1); break; }
                case SFModelType.VIDEO: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_VideoCategory_Delete, "", 1); break; }
                case SFModelType.COLLECT:
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.DOCUMENT:
                {
                    IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_DataCategory_Delete, "", 1);
                    break;
                }
            }
        }

        /// <summary>
        /// Video has no case here, so opening a video's folder is not reported.
        /// </summary>
        public static void OpendirActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.IMAGE: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_ImageCategory_Opendir, "", 1); break; }
                case SFModelType.MUSIC: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_MusicCategory_Opendir, "", 1); break; }
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.COLLECT:
                case SFModelType.DOCUMENT:
                {
                    IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_DataCategory_Opendir, "", 1);
                    break;
                }
            }
        }

        /// <summary>
        /// Only the data category types report this event; image, music and video send nothing.
        /// </summary>
        public static void NewfolderMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.COLLECT:
                case SFModelType.DOCUMENT:
                {
                        IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_DataCategory_Newfolder, "", 1);
                        break;
                }
            }
        }

        /// <summary>
        /// A titleView of 0 reports the rename as coming from the all-folder view; any other value
        /// reports it as coming from the current album.
        /// </summary>
        public static void RenameMenuActionRecorder(SFModelType modelType, int titleView)
        {
            switch (modelType)
            {
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.COLLECT:
                case SFModelType.DOCUMENT:
                    {
                        if (titleView == 0)
                        {
                            IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_DataCategory_Rename_AllFolder, "", 1);
                        }
                        else
                        {
                            IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_DataCategory_Rename_CurrentAlbum, "", 1);
                        }

                        break;
                    }
            }
        }
    }
}
