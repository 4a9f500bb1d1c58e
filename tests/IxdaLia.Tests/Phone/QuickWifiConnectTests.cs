using System;
using System.IO;
using IxdaLia.Communicator.Common;
using IxdaLia.Communicator.Data;
using IxdaLia.Communicator.Services;
using IxdaLia.Core.Data;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using Phone;
using Xunit;

namespace IxdaLia.Tests.Phone
{
    public class QuickWifiConnectTests
    {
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
                SFClientService.Ins.SetCallBack(new PhoneLink.Receiver());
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

        /// <summary>
        /// A quick tag that comes while another quick connection is under way starts nothing, so it
        /// must not hold the phone's address: a later plain Wi-Fi tag readies the phone again.
        /// </summary>
        [Fact]
        public void AQuickTagRefusedWhileAnotherIsUnderWayLeavesTheAddressFree()
        {
            string folder = Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N"));
            var phone = new PhoneServer(folder);
            Func<bool> ready = () => SFRemoteClientManager.Ins.GetReadyRemoteClientByUUID(phone.DeviceUuid) != null;
            try
            {
                SFClientService.Ins.SetCallBack(new PhoneLink.Receiver());
                PhoneLink.Until(() => { SFClientService.Ins.AddWifiRmoteClientTag(ConnectionTypeEnum.WIFI, phone.Address); return ready(); });
                SFRemoteClientManager.Ins.ConnectingRemoteClients.Add("another");
                // The quick tag drops the ready phone and, with another quick connection under way, starts nothing.
                SFClientService.Ins.AddWifiRmoteClientTag(ConnectionTypeEnum.QUICKWIFI, phone.Address);
                PhoneLink.Until(() => !ready());
                SFRemoteClientManager.Ins.ConnectingRemoteClients.Remove("another");
                PhoneLink.Until(() => { SFClientService.Ins.AddWifiRmoteClientTag(ConnectionTypeEnum.WIFI, phone.Address); return ready(); });
            }
            finally
            {
                SFRemoteClientManager.Ins.ConnectingRemoteClients.Remove("another");
                SFClientService.Ins.AddtoClearClientTag(ConnectionTypeEnum.WIFI, phone.Address);
                phone.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
