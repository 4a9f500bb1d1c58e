namespace IxdaLia.UICommon.Enums
{
    /// <summary>
    /// What a context menu item does; menu items carry it in their Tag.
    /// </summary>
    public enum MenuType
    {
        Delete,
        Download,
        OpenAccessory,
        AddAccessory,
        DeleteAccessory,
        MenuOpen,
        MenuOpenWith,
        MenuRename,
        MenuDelete,
        MenuImport,
        MenuProperties,
        MenuRestore,
        ExportMenu,
        OpenDirectory,
        CopyToLocalDiskPhoto,
        Separator_OpenWith,
        Play,
        ViewDetail
    }
}
