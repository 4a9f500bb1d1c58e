/*
 * Assigns int codes to reported events: a general event list, an application type, and separate
 * event lists for the album, idea pill and tpassword applications. In every enum only the first
 * member is set explicitly, to zero, and each later member is one more than the one before, so
 * inserting, removing or reordering a member renumbers all that follow. The three per-application
 * lists reuse names and leading values, so a code is meaningful only together with its enum type.
 */
namespace IxdaLia.DataContract
{
    /// <summary>
    /// webfox上报的Event
    /// </summary>
    public enum ReportEvent : int
    {
        /// <summary>
        /// Starts the count at zero; for example USB_EVENT__DeviceArrived is 1 and
        /// USB_EVENT__DeviceLeft is 2.
        /// </summary>
        SYSTEM_PROFILE = 0,
        USB_EVENT__DeviceArrived,
        USB_EVENT__DeviceLeft,
        DEVICE_EVENT_ADBEVICE_DISCONNECTED,
        DEVICE__updateWithSerialNumber,
        DEVICE__ProductType,
        APP_EVENT__APP_FIRSTRUN,
        APP_EVENT__APP_OPEN,
        APP_EVENT__APP_QUIT,
        CONNECT_EVENT__SUCCESS,
        CONNECT_EVENT__FAIL,
        CONNECT_EVENT__BREAK,
        SIDEBAR_EVENT__PICTURE_CLICK,
        SIDEBAR_EVENT__AUDIO_CLICK,
        SIDEBAR_EVENT__VIDEO_CLICK,
        SIDEBAR_EVENT__DOWNLOAD_CLICK,
        SIDEBAR_EVENT__FILE_CLICK,
        SIDEBAR_EVENT__CLIPBOARD_CLICK,
        SIDEBAR_EVENT__PICTURE_COUNTS,
        SIDEBAR_EVENT__AUDIO_COUNTS,
        SIDEBAR_EVENT__VIDEO_COUNTS,
        SIDEBAR_EVENT__DOWNLOAD_COUNTS,
        SIDEBAR_EVENT__FILE_COUNTS,
        MENU_EVENT__Audio_exportMenuAction,
        MENU_EVENT__Audio_deleteMenuAction,
        MENU_EVENT__Audio_openwithMenuAction,
        MENU_EVENT__Audio_openMenuAction_openitems,
        MENU_EVENT__Audio_openMenuAction_opendir,
        MENU_EVENT__downloadAlbums,
        MENU_EVENT__Photo_openwithMenuAction_openAlbum,
        MENU_EVENT__Photo_openwithMenuAction_openPhoto,
        MENU_EVENT__Photo_openMenuAction_openAlbum,
        MENU_EVENT__Photo_exportMenuAction_openPhoto,
        MENU_EVENT__Photo_exportMenuAction,
        MENU_EVENT__Photo_deleteMenuAction,
        MENU_EVENT__Video_openwithMenuAction_dbclick,
        MENU_EVENT__Video_openwithMenuAction_open,
        MENU_EVENT__Video_openMenuAction_dbclick,
        MENU_EVENT__Video_openMenuAction_openitem,
        MENU_EVENT__Video_exportMenuAction,
        MENU_EVENT__Video_deleteMenuAction,
        MENU_EVENT__File_openwithMenuAction,
        MENU_EVENT__File_openMenuAction_openitem,
        MENU_EVENT__File_openMenuAction_opendir,
        MENU_EVENT__File_exportMenuAction,
        MENU_EVENT__File_deleteMenuAction,
        MENU_EVENT__File_newfolderMenuAction,
        MENU_EVENT__File_renameMenuAction_editTitleInIconView,
        MENU_EVENT__File_renameMenuAction_editTitleInListView,
        ERROR_LINK_CLICK,
        /// <summary>
        /// Has value 50, and members after it keep counting upward, so it is not the last code.
        /// </summary>
        MAXCALCPOINT,
        HM_USER_PHONELOADED,
        ConnectingPrepare,
        ENUM_REPORT_DATA_UPDATE_PIC,
        ENUM_REPORT_DATA_UPDATE_SONG,
        ENUM_REPORT_DATA_UPDATE_VIDEO,
        OperationFailed,
        UsbDebuggingStatus,
        Album_Context_ImageCategory_Misc,
        Album_Context_ImageCategory_Opendir,
        Album_Context_DataCategory_Rename_AllFolder,
        Album_Context_DataCategory_Rename_CurrentAlbum,
        DataCount,
        GetShakerAndroidClicked,
        OpenPictureFromInAppClicksOpendir,
        Req_Audio,
        Req_Download,
        Req_FileManager,
        Req_Photo,
        Req_Video,
        /// <summary>
        /// Last member, value 70, since the list starts at zero.
        /// </summary>
        mc1_button_main_act_HandleCheck
    }

    /// <summary>
    /// webfox type
    /// </summary>
    public enum ReportAppType : int
    {
        /// <summary>
        /// Values run 0 to 3 in declaration order.
        /// </summary>
        APPTYPE_IXDALIA = 0,
        APPTYPE_ALBUM,
        APPTYPE_IDEAPILL,
        APPTYPE_TPASSWORD
    }

    /// <summary>
    /// Shares its first three names and values, 0 to 2, with the idea pill and tpassword event
    /// enums.
    /// </summary>
    public enum ReportAlbumEvent : int
    {
        APP_EVENT__APP_FIRSTRUN = 0,
        APP_EVENT__APP_OPEN,
        APP_EVENT__ITEM_STATUS,
        APP_EVENT__SYNC_SUCCESS,
        APP_EVENT__SYNC_FAIL
    }

    public enum ReportIdeaPillEvent : int
    {
        APP_EVENT__APP_FIRSTRUN = 0,
        APP_EVENT__APP_OPEN,
        APP_EVENT__ITEM_STATUS,
        APP_EVENT__NEW_PILL,
        APP_EVENT__CATEGORY_CLICK,
        /// <summary>
        /// Value 5; the trailing comma is allowed and adds no member.
        /// </summary>
        APP_EVENT__EXPEND_COLLAPSE_PILL,

    }

    public enum ReportTpasswordEvent : int
    {
        APP_EVENT__APP_FIRSTRUN = 0,
        APP_EVENT__APP_OPEN,
        APP_EVENT__ITEM_STATUS,
        /// <summary>
        /// Value 3; from here each per-application enum gives the same number a different meaning.
        /// </summary>
        APP_EVENT__BROWSER_PLUGIN_CLICK,
        APP_EVENT__FLOAT_WINDOW_CLICK
    }
}
