/*
 * Reacts to device data loads by publishing phone info, the SD card state and item counts, and
 * turns page selections into messages. Outside design mode the constructor subscribes to
 * DataSource.Current.DeviceInfoDataLoaded, and each load runs one handler: it warns on a clock
 * mismatch, copies PhoneInfo for binding, sends the SD card state on the "NotifyHasSD" token, and
 * reports counts. SelectionChangedCommand parses its page index string and sends it as an int on
 * the "PageIndex1" token.
 */
using GalaSoft.MvvmLight;
using IxdaLia.Communicator.Data;
using IxdaLia.Core.Data;
using IxdaLia.Core.Model;
using IxdaLia.DataContract;
using IxdaLia.UICommon;
using System;
using System.Windows;


using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Controls;
using System.Threading.Tasks;

namespace IxdaLia.UI.Main.ViewModel
{
    /// <summary>
    /// This class contains properties that the main View can data bind to.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        private RelayCommand<string> _selectionChangedCommand;
        private SFPhoneInfo _phoneInfo;

        public RelayCommand<string> SelectionChangedCommand
        {
            get { return _selectionChangedCommand; }
            set { _selectionChangedCommand = value; }
        }

        /// <summary>
        /// Initializes a new instance of the MainViewModel class.
        /// </summary>
        public MainViewModel()
        {
            if (IsInDesignMode)
            {
            }
            else
            {
                // A non-numeric page index makes Convert.ToInt32 throw here, and a null one
                // becomes 0.
                _selectionChangedCommand = new RelayCommand<string>((string pageIndex) => { Messenger.Default.Send<int>(Convert.ToInt32(pageIndex), "PageIndex1"); }, false);
                DataSource.Current.DeviceInfoDataLoaded += (c, e) =>
                {
                    // Both timestamps must be positive for the check to run; for example, client
                    // 10000 and host 8500 differ by 1500, which is over 1000, so the warning is
                    // scheduled.
                    if (DataSource.Current.ClientTimestamp > 0 && DataSource.Current.HostTimestamp > 0 && Math.Abs((long)(DataSource.Current.ClientTimestamp - DataSource.Current.HostTimestamp)) > 1000)
                    {
                        // The continuation runs off the UI thread, so the message box is shown
                        // through Dispatcher.Invoke.
                        Task.Delay(5000).ContinueWith(delegate(Task t)
                        {
                            var title = Application.Current.Resources["Time_Diff_Title"] as string;
                            var contentTitle = Application.Current.Resources["Time_Diff_Content"] as string;
                            Application.Current.Dispatcher.Invoke(delegate()
                            {
                                SFMessageBox.ShowModeless(Application.Current.MainWindow, title, contentTitle);
                            });
                        });
                    }
                    PhoneInfo = DataSource.Current.PhoneInfo;
                    // Plain EventArgs carry no SD card state, so in that case nothing is sent on
                    // "NotifyHasSD".
                    if (e != null && e is DeviceInfoEventArgs)
                    {
                        Application.Current.Dispatcher.Invoke(delegate()
                        {
                            Messenger.Default.Send<bool?>((e as DeviceInfoEventArgs).SDCardTakeOut, "NotifyHasSD");
                        }); 
                    }
                    Report.Message(ReportEvent.Req_Photo, num: DataSource.Current.PhoneInfo.picture_number);
                    Report.Message(ReportEvent.Req_Audio, num: DataSource.Current.PhoneInfo.audio_number);
                    Report.Message(ReportEvent.Req_Video, num: DataSource.Current.PhoneInfo.video_number);
                    // The file and download counts may be null, and are reported as 0 when they
                    // are.
                    Report.Message(ReportEvent.Req_FileManager, num: DataSource.Current.PhoneInfo.file_num ?? 0);
                    Report.Message(ReportEvent.Req_Download, num: DataSource.Current.PhoneInfo.download_number ?? 0);
                };
            }
        }

        public SFPhoneInfo PhoneInfo
        {
            get
            {
                return _phoneInfo;
            }

            set
            {
                // Assigning the same value again raises no PropertyChanged event.
                if (_phoneInfo == value)
                {
                    return;
                }

                _phoneInfo = value;
                RaisePropertyChanged("PhoneInfo");
            }

        }
    }
}
