namespace IxdaLia.Model
{
    /// <summary>
    /// What the main view's right side shows: loading, the device search, a full view or a module.
    /// </summary>
    public enum RightNavEnum
    {
        RightNavLoading,
        RightNavDevices,
        RightNavIxdaLia,
        RightNavModule
    }
}
