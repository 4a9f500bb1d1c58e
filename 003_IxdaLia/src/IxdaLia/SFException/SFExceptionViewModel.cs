/*
 * Builds the content of a connection-error screen from an ErrorEventArgs. The title, detail and
 * link values it carries are used as keys into the application resources, and the raw title key
 * also picks the picture. While it is being built, the constructor sends bool messages through the
 * default MVVM Light Messenger, each tagged with an SFExceptionViewCommand token, so that
 * registered views can change their layout. Three lazily created commands pass user actions
 * outward: reloading phone info, returning home, and starting an update through
 * SettingViewController.
 */
namespace IxdaLia.SFException
{
    using GalaSoft.MvvmLight;
    using System.Windows.Media.Imaging;
    using GalaSoft.MvvmLight.CommandWpf;
    using IxdaLia.Core.Data;
    using System.Windows;
    using System;
using IxdaLia.Events;
using GalaSoft.MvvmLight.Messaging;

    public class SFExceptionViewModel : ViewModelBase
    {
        /// <summary>
        /// Raised by AuthorizedCommand with a new empty argument object.
        /// </summary>
        public event ReloadPhoneInfoEventHandler ReloadPhoneInfo;
        private string title;
        /// <summary>
        /// Each bindable property below raises PropertyChanged only when the new value differs, so
        /// setting the same value again does not refresh bindings.
        /// </summary>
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

        private string urlString;
        public string UrlString
        {
            get { return this.urlString; }
            set
            {
                if (urlString != value)
                {
                     urlString = value;
                    this.RaisePropertyChanged("UrlString");
                }
            }
        }
        private string linkString;
        public string LinkText
        {
            get { return this.linkString; }
            set
            {
                if (linkString != value)
                {
                    linkString = value;
                    this.RaisePropertyChanged("LinkText");
                }
            }
        }
        private BitmapImage picUrlString;
        /// <summary>
        /// Despite its name, this holds an image object. The constructor sets it to one of the two
        /// shared static images, so the comparison in the setter is by reference.
        /// </summary>
        public BitmapImage PicUrlString
        {
            get { return this.picUrlString; }
            set
            {
                if (picUrlString != value)
                {
                    picUrlString = value;
                    this.RaisePropertyChanged("PicUrlString");
                }
            }
        }

        public SFExceptionViewModel(ErrorEventArgs errorEventArgs)
        {
            string title = errorEventArgs.Title;
            string detail = errorEventArgs.Info;
            // The lookups use `as string`, so a missing key or a value that is not a string leaves
            // the property null.
            Title = Application.Current.Resources[title] as string;
            DetailText = Application.Current.Resources[detail] as string;

            // With no link key, LinkText stays null and a message is sent to return to the
            // device-choice view. The message reaches only recipients that are registered before
            // this constructor runs.
            if (errorEventArgs.LinkString != null)
            {
                LinkText = Application.Current.Resources[errorEventArgs.LinkString] as string;
            }
            else
            {
                Messenger.Default.Send<bool>(true , SFExceptionViewCommand.CHANGEBACKTODEVICECHOOSEVIEW);
            }
            // The check uses the raw resource key, not the localized Title. A title of
            // "TITLE_NOTLIGHTING_ERROR" selects the not-lighting picture and sends
            // CHANGEUSBTOPUGIN, and no error-code message is sent.
            if (title == "TITLE_NOTLIGHTING_ERROR")
            {
                this.PicUrlString = IxdaLiaNotLightingImageSource;
                Messenger.Default.Send<bool>(true, SFExceptionViewCommand.CHANGEUSBTOPUGIN);

            }
            else
            {
                this.PicUrlString = IxdaLiaNormalErrorPicSource;
                // For an unrecognized device, Changeusb2 is sent and the error-code chain below
                // still runs, so two messages go out.
                if (title == "TITLE_DEVICE_NOT_RECOGNIZED_ERROR")
                {
                     Messenger.Default.Send<bool>(true, SFExceptionViewCommand.Changeusb2);
                }

                // Any error code other than PhoneBusy or NotSupportPhone falls through to
                // CHANGETOOLDPHONE.
                if (errorEventArgs.ErrCode == ErrorCode.PhoneBusy)
                {
                    Messenger.Default.Send<bool>(true, SFExceptionViewCommand.CHANGETOPHONEBUSY);
                }
                else if (errorEventArgs.ErrCode == ErrorCode.NotSupportPhone)
                {
                    Messenger.Default.Send<bool>(true, SFExceptionViewCommand.CHANGETONOTSUPPORTPHONE);
                }
                else
                {
                    Messenger.Default.Send<bool>(true, SFExceptionViewCommand.CHANGETOOLDPHONE);
                }
            }
        }

        #region Private Field & Pro
        /// <summary>
        /// Static readonly images are created once, when the type is first initialized, and every
        /// instance shares them.
        /// </summary>
        static readonly BitmapImage IxdaLiaNormalErrorPicSource = new BitmapImage(new System.Uri("pack://application:,,,/IxdaLia;component/Resource/SF/NormalError.png", UriKind.RelativeOrAbsolute));
        /// <summary>
        /// The language segment of the path is read from the resources only once, at type
        /// initialization. A language change after that does not affect this image.
        /// </summary>
        static readonly BitmapImage IxdaLiaNotLightingImageSource = new BitmapImage(new System.Uri(string.Format("pack://application:,,,/IxdaLia;component/Resource/{0}/SF/NotLighting.png", System.Windows.Application.Current.Resources[AppResource.CurrentLanguage]), UriKind.RelativeOrAbsolute));
        #region 连接异常相关
        private RelayCommand authorizedCommand;

        /// <summary>
        /// The command is created on first access and then cached, so bindings always get the same
        /// instance.
        /// </summary>
        public RelayCommand AuthorizedCommand
        {
            get
            {
                return authorizedCommand ?? (authorizedCommand = new RelayCommand(
                () =>
                {
                    ReloadPhoneInfo(this, new ReloadPhoneInfoEventArgs());
                })); 
            }
        }

        public event RaiseNonArgsNotify BackToHome;
        private RelayCommand goToHomeCommand;

        public RelayCommand GoToHomeCommand
        {
            get
            {
                return goToHomeCommand ?? (goToHomeCommand = new RelayCommand(
                    () =>
                    {
                        // If nothing has subscribed to BackToHome, the command does nothing.
                        BackToHome?.Invoke();
                    }));
            }
        }



        private RelayCommand upgradeCommand;

        public RelayCommand UpgradeCommand
        {
            get
            {
                // Created lazily on first access and reused after that, like the other commands.
                if (upgradeCommand == null)
                    upgradeCommand = new RelayCommand(() =>
                    {
                        // The false argument is passed through to RunIxdaLiaUpdate unchanged.
                        IxdaLia.SettingView.SettingViewController.Ins.RunIxdaLiaUpdate(false);

                    });
                return upgradeCommand;
            }
        }



        #endregion
        #endregion
    }
}
