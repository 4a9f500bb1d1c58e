/*
 * Callback contract through which the client service tells a listener that device info, media,
 * clipboard or folder data was loaded or changed, that thumbnails or counts were updated, how a
 * transfer is progressing, and that errors, exceptions, decision prompts or connection events
 * occurred.
 */
using System;
using System.ServiceModel;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;

namespace IxdaLia.InterfaceContract.WcfInterfaceContract
{
    public interface ISFClientServiceCallback
    {
        /// <summary>
        /// Every data notification except NotifyPictureDataUpdate defaults args to null, so a
        /// listener must cope with calls that carry no event data.
        /// </summary>
        void NotifyDeviceInfoDataLoded(Core.Data.DeviceInfoEventArgs args = null);

        void NotifyDeviceInfoChanged(Core.Data.DeviceInfoEventArgs args = null);

        void NotifyPictureDataUpdate(Core.Data.PictureDataEventArgs args);

        void NotifyAudioDataUpdate(Core.Data.AudioDataEventArgs args = null);

        void NotifyVideoDataUpdate(Core.Data.VideoDataEventArgs args = null);

        void NotifyClipboardDataUpdate(Core.Data.ClipboardDataEventArgs args = null);

        void NotifyFolderDataUpdate(Core.Data.FileDataEventArgs args = null);

        void NotifyPictureThumbnailDataUpdate();

        void NotifyAudioThumbnailDataUpdate();

        void NotifyVideoThumbnailDataUpdate();

        void NotifyFileThumbnailDataUpdate();

        /// <summary>
        /// count is nullable, so an update may arrive with no count value.
        /// </summary>
        void NotifyUpdateCount(UpdateCountType counttype, int? count);

        void FileTransferProgressReport(ProgressArgs arg);

        void FileOperationDecisionRequire(string fileName);

        /// <summary>
        /// 向当前连接设备询问是否支持4G文件传输
        /// </summary>
        void CanFileOverSize();

        void PopupErrorInfo(Core.Data.LastErrorInfo errorinfo);

        void PopupErrorInfo_Audio(Core.Model.BaseModel info);

        void ThrowoutErrorEventArgs(SFRemoteClientBaseInfo client, Core.Data.ErrorEventArgs args);

        void ThrowoutException(Exception exp);

        void PushoutPhone();

        void WifiDeviceDettached(string clientTag);

        void DoQuickWifiConnection(string devUUID);
        

    }
}
