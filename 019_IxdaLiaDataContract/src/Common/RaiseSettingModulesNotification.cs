using IxdaLia.DataContract.CommonUtils;

namespace IxdaLia.DataContract.Common
{
    /// <summary>
    /// Handler of a request to open a setting page, with the page and its optional argument.
    /// </summary>
    public delegate void RaiseSettingModulesNotification(SettingViewIndexEnums viewIndex, object args);
}
