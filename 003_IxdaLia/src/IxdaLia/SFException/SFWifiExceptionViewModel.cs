/*
 * Supplies the title and detail text for a remote-client error screen. Both come from resource
 * keys carried by ErrorEventArgs, and one plugin-error case inserts the client's device name into
 * the detail text. A lazily created command raises BackToHome and does nothing if no handler is
 * attached.
 */
namespace IxdaLia.SFException
{
using GalaSoft.MvvmLight;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using GalaSoft.MvvmLight.CommandWpf;
    using IxdaLia.Core.Data;
    using System.Windows;
public class SFWifiExceptionViewModel:ViewModelBase
    {
        #region 连接异常相关
        public event RaiseNonArgsNotify BackToHome;
        private RelayCommand goToHomeCommand;

        public RelayCommand GoToHomeCommand
        {
            get
            {
                return goToHomeCommand ?? (goToHomeCommand = new RelayCommand(
                    () =>
                    {
                        BackToHome?.Invoke();
                    }));
            }
        }
        #endregion
        #region 属性&字段
        private string title;

        public string Title
        {
            get { return this.title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        private string detailText;
        public string DetailText
        {
            get { return this.detailText; }
            set
            {
                if (detailText != value)
                {
                    detailText = value;
                    this.RaisePropertyChanged("DetailText");
                }
            }
        }
        #endregion


        public SFWifiExceptionViewModel(SFRemoteClientBaseInfo rcinfo, ErrorEventArgs errorEventArgs)
        {
            string title = errorEventArgs.Title;
            string detail = errorEventArgs.Info;
            // The title set here is replaced below for the plugin-error case, so the order of
            // these assignments matters.
            Title = Application.Current.Resources[title] as string;
            var detailstr = Application.Current.Resources[detail] as string;
            // For this key only, the title becomes the TITLE_MIDDLEWARE_DOWNLOAD_SIGN resource,
            // and the detail resource is used as a format string. A detail of "{0} failed" with
            // DeviceName "PhoneA" becomes "PhoneA failed". This is the only place rcinfo is read.
            if (errorEventArgs.Info == "STRING_IXDALIA_PLUGIN_ERROR")
            {
                Title = Application.Current.Resources["TITLE_MIDDLEWARE_DOWNLOAD_SIGN"] as string; ;
                detailstr = string.Format(detailstr, rcinfo.DeviceName);
            }
            DetailText = detailstr;
        }

    }
}
