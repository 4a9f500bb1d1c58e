/*
 * Turns a LastErrorInfo into a modeless message box. GetLocalizableErrorInfoWithErrorCode maps the
 * error code to a localized tip taken from application resources. For the two disk-space codes it
 * also returns a second, low-storage line. MsgShow receives that two-element array and queues the
 * box on the UI dispatcher, so it returns before the box appears.
 */
using IxdaLia.Core.Data;
using System.Windows;
using IxdaLia.UICommon.Message;

namespace IxdaLia.PhoneSuiteResources.SFException
{
    public static class ErrorInfoHelper
    {
        public static void MsgShow(LastErrorInfo errorInfo)
        {
            string[] errorLocalInfo = GetLocalizableErrorInfoWithErrorCode(errorInfo);
            // Only the phone and computer disk-space cases fill the second slot. For every other
            // code the box gets null as its second argument.
            if (string.IsNullOrWhiteSpace(errorLocalInfo[1]))
            {
                // BeginInvoke runs the lambda later on the dispatcher thread, and the captured
                // array is read at that time.
                Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    MsgBox.ShowModelessMsg(errorLocalInfo[0], null);
                }));
            }
            else
            {
                Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    MsgBox.ShowModelessMsg(errorLocalInfo[0], errorLocalInfo[1]);
                }));
            }            
        }

        /// <summary>
        /// Returns {tip, lowStorage}. Both start as string.Empty, so a slot that no case fills
        /// comes back empty rather than null.
        /// </summary>
        private static string[] GetLocalizableErrorInfoWithErrorCode(LastErrorInfo errorInfo)
        {
            string strTips = string.Empty;
            string strLowStorage = string.Empty;
            switch (errorInfo.ErrCode)
            {
                case ErrorCode.SF_NO_EDITOR_RIGHT_ERROR:
                    strTips = Application.Current.Resources["Can not edit sd card files"].ToString();
                    break;
                case ErrorCode.ErrorCodeFileNotExist:
                    // ErrInfo is placed at the {0} marker of the localized format text.
                    strTips = string.Format(Application.Current.Resources["File {0} is not exist"] as string, errorInfo.ErrInfo);
                    break;
                case ErrorCode.AOAErrorCodeInsufficientDiskSpace:
                    strTips = Application.Current.Resources["Free some disk space from your phone."] as string;
                    strLowStorage = Application.Current.Resources["File IO insufficient disk space error"] as string;
                    break;
                case ErrorCode.AOAErrorCodePermissionError:
                    strTips = string.Format(Application.Current.Resources["SD Card Permission Alert"] as string,
                        errorInfo.ErrInfo);
                    break;
                case ErrorCode.SF_MEM_CURRENT_STORAGE_INFO:
                    strTips = Application.Current.Resources["CurrentStorageAvailable"] as string;
                    break;
                case ErrorCode.ErrorCodeTargetAlreadyExisted:
                    strTips = Application.Current.Resources["ThisFileNameExist"] as string;
                    break;
                case ErrorCode.ErrorCodeFileIsUsing:
                    // ErrInfo comes first here, with the resource text after a space. The resource
                    // object is concatenated directly, so its ToString result is used.
                    strTips = errorInfo.ErrInfo + " " + Application.Current.Resources["FileOccupied"];
                    break;
                case ErrorCode.SF_FILE_PATH_INVALID_ERROR:
                case ErrorCode.SF_PARAM_ERROR:
                    strTips = Application.Current.Resources["FileNameInvalid"] as string;
                    break;
                case ErrorCode.ErrorCodeFileNameInvalid:
                    strTips = Application.Current.Resources["FileNameInvalid"] as string;
                    break;
                case ErrorCode.ErrorCodeMkDirFailed:
                    // ErrInfo is appended with no separator, so any spacing must come from the
                    // resource text.
                    strTips = Application.Current.Resources["CreateFolderNameFailed"] as string + errorInfo.ErrInfo;
                    break;
                case ErrorCode.ErrorCodeComputerDiskSpaceNotEfficient:
                    strLowStorage = Application.Current.Resources["File IO insufficient disk space error"] as string;
                    strTips = Application.Current.Resources["Free some disk space from your computer."] as string;
                    break;
                case ErrorCode.ErrorCodeFileCheckError:
                    strTips = Application.Current.Resources["File crc check failed"] as string;
                    break;
                case ErrorCode.ErrorCodeFileIOError:
                    strTips = Application.Current.Resources["File IO failed"] as string + errorInfo.ErrInfo;
                    break;
                // These codes leave both strings empty. MsgShow still calls MsgBox, passing an
                // empty first string and null.
                case ErrorCode.SF_FILE_EPH_DEVICE_OFFLINE_ERROR1:
                case ErrorCode.SF_FILE_EPH_ERROR:
                case ErrorCode.SF_FILE_EPH_DEVICE_OFFLINE_ERROR:
                case ErrorCode.SF_LOAD_TDB_ERROR:
                case ErrorCode.SF_NO_WRITE_PATH:
                case ErrorCode.SF_NO_RENAME:
                case ErrorCode.SF_MEDIA_READ_ERROR:
                case ErrorCode.SF_MEDIA_WRITE_ERROR:
                case ErrorCode.SF_MEDIA_READ_ERROR2:
                case ErrorCode.SF_MEDIA_TAG_ERROR:
                case ErrorCode.SF_MEDIA_STATE_IS_NOT_NORMAL:
                case ErrorCode.SF_DB_TABLE_IS_NULL:
                case ErrorCode.SF_DB_TUPLE_IS_NULL:
                case ErrorCode.SF_APP_CRUSH_ERROR:
                case ErrorCode.SF_NO_INIT_FAIL:
                    break;
                case ErrorCode.SF_TE_ERROR:
                    strTips = Application.Current.Resources["Some Errors"] as string + errorInfo.ErrInfo;
                    break;
                // Any code not listed shows the raw ErrInfo text unchanged, without localization.
                default:
                    strTips = errorInfo.ErrInfo;
                    break;
            }
            return new string[] {strTips, strLowStorage};
        }
    }
}
