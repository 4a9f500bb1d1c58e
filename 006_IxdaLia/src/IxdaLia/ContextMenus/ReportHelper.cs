/*
 * Sends one usage report per context-menu action and picks the ReportEvent by media type. Each
 * method switches on SFModelType and calls Report.Message once, with an empty string and 1.
 * Pictures, audio and video mostly get their own events, while COLLECT, CHANGE_PASSWORD and
 * DOCUMENT share one file event. Any type without a case sends nothing. The methods keep no state
 * and can be called in any order.
 */
using IxdaLia.Core.Constant;
using IxdaLia.Core.Enum;
using IxdaLia.DataContract;
using IxdaLia.Album.Core.Constant;

namespace IxdaLia.ContextMenus
{
    public class ReportHelper
    {
        /// <summary>
        /// For opening an item, pictures use an Album_Context event while audio and video use
        /// MENU_EVENT ones; the three file-like types share
        /// MENU_EVENT__File_openMenuAction_openitem.
        /// </summary>
        public static void OpenItemRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.PictureType: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_ImageCategory_Misc, "", 1); break; }
                case SFModelType.AudioType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Audio_openMenuAction_openitems, "", 1); break; }
                case SFModelType.VideoType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Video_openMenuAction_openitem, "", 1); break; }
                case SFModelType.COLLECT:
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.DOCUMENT:
                {
                    IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__File_openMenuAction_openitem, "", 1);
                    break;
                }
            }
        }

        /// <summary>
        /// Open With uses the same four-way split; for example, a VideoType call sends
        /// MENU_EVENT__Video_openwithMenuAction_open.
        /// </summary>
        public static void OpenWithMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.PictureType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Photo_openwithMenuAction_openPhoto, "", 1); break; }
                case SFModelType.AudioType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Audio_openwithMenuAction, "", 1); break; }
                case SFModelType.VideoType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Video_openwithMenuAction_open, "", 1); break; }
                case SFModelType.COLLECT:
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.DOCUMENT:
                {
                    IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__File_openwithMenuAction, "", 1);
                    break;
                }
            }
        }
        /// <summary>
        /// Export also sends one event per media type, plus one event shared by the three file-like
        /// types.
        /// </summary>
        public static void ExportMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.PictureType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Photo_exportMenuAction, "", 1); break; }
                case SFModelType.AudioType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Audio_exportMenuAction, "", 1); break; }
                case SFModelType.VideoType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Video_exportMenuAction, "", 1); break; }
                case SFModelType.COLLECT:
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.DOCUMENT:
                {
                    IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__File_exportMenuAction, "", 1);
                    break;
                }
            }
        }

        /// <summary>
        /// Delete follows the same mapping, so a DOCUMENT, COLLECT or CHANGE_PASSWORD call all send
        /// MENU_EVENT__File_deleteMenuAction.
        /// </summary>
        public static void DeleteMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.PictureType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Photo_deleteMenuAction, "", 1); break; }
                case SFModelType.AudioType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Audio_deleteMenuAction, "", 1); break; }
                case SFModelType.VideoType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Video_deleteMenuAction, "", 1); break; }
                case SFModelType.COLLECT:
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.DOCUMENT:
                {
                    IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__File_deleteMenuAction, "", 1);
                    break;
                }
            }
        }

        /// <summary>
        /// Opening the containing folder has no VideoType case, so a video sends no report here;
        /// pictures again use an Album_Context event rather than a MENU_EVENT one.
        /// </summary>
        public static void OpendirActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.PictureType: { IxdaLia.DataContract.Report.Message(ReportEvent.Album_Context_ImageCategory_Opendir, "", 1); break; }
                case SFModelType.AudioType: { IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__Audio_openMenuAction_opendir, "", 1); break; }
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.COLLECT:
                case SFModelType.DOCUMENT:
                {
                    IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__File_openMenuAction_opendir, "", 1);
                    break;
                }
            }
        }

        /// <summary>
        /// Only the three file-like types report creating a folder; pictures, audio and video send
        /// nothing.
        /// </summary>
        public static void NewfolderMenuActionRecorder(SFModelType modelType)
        {
            switch (modelType)
            {
                case SFModelType.CHANGE_PASSWORD:
                case SFModelType.COLLECT:
                case SFModelType.DOCUMENT:
                {
                        IxdaLia.DataContract.Report.Message(ReportEvent.MENU_EVENT__File_newfolderMenuAction, "", 1);
                        break;
                }
            }
        }

        /// <summary>
        /// Rename reports only for the file-like types and splits on titleView: 0 sends the
        /// AllFolder event, and any other value, such as 1 or -1, sends the CurrentAlbum event.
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
