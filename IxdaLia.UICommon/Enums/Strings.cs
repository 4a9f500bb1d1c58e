namespace IxdaLia.UICommon.Enums
{
    /// <summary>
    /// Keys of localized strings in the application resources.
    /// </summary>
    public static partial class Strings
    {
        public const string KEY_AddAccessory = "AddAccessory";
        public const string KEY_DeleteIdeaPill = "DeleteIdeaPill";
        public const string KEY_GLOB_Confirm = "GLOB_Confirm";
        public const string KEY_IdeaPillPropertyClick = "IdeaPillPropertyClick";
        public const string KEY_MenuAddClick = "MenuAddClick";
        public const string KEY_MenuClearClick = "MenuClearClick";
        public const string KEY_MenuDeleteClick = "MenuDeleteClick";
        public const string KEY_MenuDoneClick = "MenuDoneClick";
        public const string KEY_MenuEmptyClick = "MenuEmptyClick";
        public const string KEY_MenuOpenClick = "MenuOpenClick";
        public const string KEY_MenuRestoreClick = "MenuRestoreClick";
        public const string KEY_MenuSureToEmptyClick = "MenuSureToEmptyClick";
        public const string KEY_MenuUnCompletedClick = "MenuUnCompletedClick";
        public const string KEY_SFNav_AddAccessoryMenuItem = "SFNav_AddAccessoryMenuItem";
        public const string KEY_SFNav_MoveToRecycleBinMenuItem = "SFNav_MoveToRecycleBinMenuItem";
        public const string KEY_UploadMultipleFiles_ErrorMsg_1 = "UploadMultipleFiles_ErrorMsg_1";
    }
}
