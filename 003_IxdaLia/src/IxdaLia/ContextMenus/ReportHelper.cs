/*
 * Sends a usage report event for each context-menu action, choosing the event by the model type
 * the action was taken on. Each recorder is a switch over SFModelType. Audio, picture and video
 * get their own events, while DOCUMENT, DownloadType and LocalFile share one file event. A type
 * with no case in a recorder sends nothing, so calling a recorder for it has no effect. The
 * recorders only send messages: they return nothing and keep no state between calls.
 */
using IxdaLia.Core.Enum;
using DataContract = IxdaLia.DataContract;

namespace IxdaLia.ContextMenus
{
    public class ReportHelper
    {
        /// <summary>
        /// Reports an open action. Pictures report an album-open event rather than an item-open
        /// event.
        /// </summary>
        public static void OpenItemRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.AudioType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Audio_openMenuAction_openitems);
                    break;
                case SFModelType.PictureType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Photo_openMenuAction_openAlbum);
                    break;
                case SFModelType.VideoType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Video_openMenuAction_openitem);
                    break;
                // The three file-like types fall through to one shared event, so the reports
                // cannot tell them apart.
                case SFModelType.DOCUMENT:
                case SFModelType.DownloadType:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__File_openMenuAction_openitem);
                    break;
            }
        }

        /// <summary>
        /// Reports an open-with action, with one event per media type and one shared event for the
        /// file-like types.
        /// </summary>
        public static void OpenWithMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.AudioType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Audio_openwithMenuAction);
                    break;
                case SFModelType.PictureType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Photo_openwithMenuAction_openPhoto);
                    break;
                case SFModelType.VideoType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Video_openwithMenuAction_open);
                    break;
                case SFModelType.DOCUMENT:
                case SFModelType.DownloadType:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__File_openwithMenuAction);
                    break;
            }
        }

        /// <summary>
        /// Reports an export action, grouping types into events the same way the open and open-with
        /// recorders do.
        /// </summary>
        public static void ExportMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.AudioType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Audio_exportMenuAction);
                    break;
                case SFModelType.PictureType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Photo_exportMenuAction);
                    break;
                case SFModelType.VideoType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Video_exportMenuAction);
                    break;
                case SFModelType.DOCUMENT:
                case SFModelType.DownloadType:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__File_exportMenuAction);
                    break;
            }
        }

        /// <summary>
        /// Reports a delete action. Any type outside the six listed cases sends no event.
        /// </summary>
        public static void DeleteMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.AudioType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Audio_deleteMenuAction);
                    break;
                case SFModelType.PictureType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Photo_deleteMenuAction);
                    break;
                case SFModelType.VideoType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Video_deleteMenuAction);
                    break;
                case SFModelType.DOCUMENT:
                case SFModelType.DownloadType:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__File_deleteMenuAction);
                    break;
            }
        }

        /// <summary>
        /// Reports opening an item's directory. VideoType has no case here, so opening a video's
        /// directory sends nothing.
        /// </summary>
        public static void OpendirActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.AudioType:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__Audio_openMenuAction_opendir);
                    break;
                case SFModelType.PictureType:
                    // Pictures use an event outside the MENU_EVENT__ family that the other cases
                    // use.
                    DataContract.Report.Message(DataContract.ReportEvent.OpenPictureFromInAppClicksOpendir);
                    break;
                case SFModelType.DOCUMENT:
                case SFModelType.DownloadType:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__File_openMenuAction_opendir);
                    break;
            }
        }

        /// <summary>
        /// Reports creating a folder, recorded only for the three file-like types; media types send
        /// nothing.
        /// </summary>
        public static void NewfolderMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.DOCUMENT:
                case SFModelType.DownloadType:
                case SFModelType.LocalFile:
                    DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__File_newfolderMenuAction);
                    break;
            }
        }

        /// <summary>
        /// Reports a rename for file-like types, choosing the event from titleView. A value of 0
        /// sends the icon-view event, and any other value, not just 1, takes the list-view branch.
        /// Media types send nothing.
        /// </summary>
        public static void RenameMenuActionRecorder(SFModelType modelType, int titleView)
        {
            switch (modelType)
            {
                case SFModelType.DOCUMENT:
                case SFModelType.DownloadType:
                case SFModelType.LocalFile:
                    //titleView为0时,表示类别的根目录; titleView为1时,表示子目录(4000340)
                    if (titleView == 0)
                    {
                        DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__File_renameMenuAction_editTitleInIconView);
                    }
                    else
                    {
                        DataContract.Report.Message(DataContract.ReportEvent.MENU_EVENT__File_renameMenuAction_editTitleInListView);
                    }
                    break;
            }
        }
    }
}
