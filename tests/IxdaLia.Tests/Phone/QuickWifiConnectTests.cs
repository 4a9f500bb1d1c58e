using System;
using System.IO;
using System.Threading.Tasks;
using IxdaLia.Communicator.Common;
using IxdaLia.Communicator.Data;
using IxdaLia.Communicator.Services;
using IxdaLia.Core.Data;
using IxdaLia.Core.Model;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.InterfaceContract.WcfInterfaceContract;
using Phone;
using Xunit;

namespace IxdaLia.Tests.Phone
{
    public class QuickWifiConnectTests
    {
        /// <summary>
        /// What the program's receiver and SFUIDetector.ConnectByQuickWifi do with a quick Wi-Fi
        /// phone the communicator has made ready, and with the device info these tests wait for.
        /// </summary>
        private sealed class Receiver : ISFClientServiceCallback
        {
            public void DoQuickWifiConnection(string devUUID)
            {
                Task.Run(() =>
                {
                    DataSource.Current.CurRemoteClientUUID = devUUID;
                    SFClientService.Ins.FinalConnect(ConnectionTypeEnum.QUICKWIFI, devUUID);
                });
            }
            public void NotifyDeviceInfoDataLoded(DeviceInfoEventArgs args = null) { DataSource.Current.NotifyDeviceInfoDataLoaded(args); }
            public void NotifyDeviceInfoChanged(DeviceInfoEventArgs args = null) { }
            public void NotifyPictureDataUpdate(PictureDataEventArgs args) { }
            public void NotifyAudioDataUpdate(AudioDataEventArgs args = null) { }
            public void NotifyVideoDataUpdate(VideoDataEventArgs args = null) { }
            public void NotifyClipboardDataUpdate(ClipboardDataEventArgs args = null) { }
            public void NotifyFolderDataUpdate(FileDataEventArgs args = null) { }
            public void NotifyPictureThumbnailDataUpdate() { }
            public void NotifyAudioThumbnailDataUpdate() { }
            public void NotifyVideoThumbnailDataUpdate() { }
            public void NotifyFileThumbnailDataUpdate() { }
            public void NotifyUpdateCount(UpdateCountType counttype, int? count) { }
            public void FileTransferProgressReport(ProgressArgs arg) { }
            public void FileOperationDecisionRequire(string fileName) { }
            public void CanFileOverSize() { }
            public void PopupErrorInfo(LastErrorInfo errorinfo) { }
            public void PopupErrorInfo_Audio(BaseModel info) { }
            public void ThrowoutErrorEventArgs(SFRemoteClientBaseInfo client, IxdaLia.Core.Data.ErrorEventArgs args) { }
            public void ThrowoutException(Exception exp) { }
            public void PushoutPhone() { }
            public void WifiDeviceDettached(string clientTag) { }
        }

        /// <summary>
        /// The phone's address goes in as a QUICKWIFI tag; the quick handshake readies it and asks
        /// for the connect, which joins it. A new address is offered only while no quick handshake
        /// is under way, as a repeated tag would drop the phone it has just readied.
        /// </summary>
        [Fact]
        public void AQuickWifiPhoneJoins()
        {
            string folder = Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N"));
            var phone = new PhoneServer(folder);
            try
            {
                SFClientService.Ins.SetCallBack(new Receiver());
                var earlier = DataSource.Current.PhoneInfo;
                PhoneLink.Until(() =>
                {
                    if (SFRemoteClientManager.Ins.ConnectingRemoteClients.Count == 0)
                        SFClientService.Ins.AddWifiRmoteClientTag(ConnectionTypeEnum.QUICKWIFI, phone.Address);
                    return DataSource.Current.PhoneInfo != null && DataSource.Current.PhoneInfo != earlier;
                });
                Assert.Equal(phone.DeviceName, DataSource.Current.PhoneInfo.device_name);
                Assert.NotNull(SFRemoteClientManager.Ins.GetConnectedClientByUUID(phone.DeviceUuid));
            }
            finally
            {
                SFClientService.Ins.ClosePhoneConnection(phone.DeviceUuid);
                phone.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
