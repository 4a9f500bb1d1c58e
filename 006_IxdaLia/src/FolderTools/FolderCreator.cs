/*
 * Creates a folder on the device and tells the user when that fails. On failure it shows the
 * device's last Mkdir error if one is available, otherwise a generic message box, and returns
 * false.
 */
using IxdaLia.Album.Core;
using IxdaLia.Core.Enum;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.PhoneSuiteResources;
using IxdaLia.PhoneSuiteResources.SFException;
using IxdaLia.UICommon.Message;
using System;
using System.Windows;

namespace FolderTools
{
    class FolderCreator
    {
        public static bool TryCreateFolderOnDevice(SFModelType type, string curPath, string newPath)
        {
            bool created = PhotoLocalSource.Instance.MkdirOnDevice(type, curPath, newPath);
            if (!created)
            {
                var lastErrorInfo = PhotoLocalSource.Instance.GetLastErrorInfo(OperationType.Mkdir);
                if (lastErrorInfo != null)
                {
                    // The device's own error for Mkdir is preferred; the generic failure text is
                    // used only when no error info exists.
                    ErrorInfoHelper.MsgShow(lastErrorInfo);
                }
                else
                {
                    // BeginInvoke queues the box on the UI thread without waiting, so false is
                    // returned at once.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => MsgBox.ShowMsg(Application.Current.Resources["CreateFolderNameFailed"] as string, null)));
                }

                return false;
            }

            return true;
        }
    }
}
