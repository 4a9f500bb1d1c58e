/*
 * Backs the login screen: a country code picker, a captcha image, and a command that opens the
 * forgotten-password web page. The selected country sets a shortened display name and the dial
 * code, and closes the picker popup. IsChecked and IsOpenPopup are linked both ways: checking
 * opens the popup and closing it unchecks. The captcha is fetched from a URL given to
 * GetVerificationCode, which RefreshVerificationCode then reuses.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.Generic;
using System.Linq;
using IxdaLia.UICommon;
using System.Diagnostics;
using IxdaLia.Framework.Network;
using IxdaLia.Common;
using System.Windows.Media.Imaging;
using System.IO;
using IxdaLia.UICommon.Controls;
using IxdaLia.Core;
using IxdaLia.DataContract.Common;
using Newtonsoft.Json;
using System.Windows.Media;
using IxdaLia.Common.Country;

namespace IxdaLia.ViewModel
{
    public class ValvodexLoginViewModel : ViewModelBase
    {
        /// <summary>
        /// The list is read on first access; the constructor forces this by filtering it.
        /// </summary>
        private IList<CountryProperty> _countryCodeList;
        public IList<CountryProperty> CountryCodeList
        {
            get
            {
                if (_countryCodeList == null)
                {
                    var codeReader = new CountryCode();
                    _countryCodeList = codeReader.ReadCountryCode();
                }
                return _countryCodeList;
            }
        }


        private CountryProperty _selectedItem;

        public CountryProperty SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                if (this._selectedItem != value)
                {
                    _selectedItem = value;
                    RaisePropertyChanged("SelectedItem");
                }
                // This runs even when the value did not change, so picking the same country again
                // still closes the popup; a null selection keeps the previous name and code.
                if (_selectedItem != null)
                {
                    SelectedName = _selectedItem.name;
                    CountryCode = _selectedItem.code;
                    IsOpenPopup = false;
                    IsChecked = false;
                }
            }
        }

        private string _selectedName;
        public string SelectedName
        {
            get
            {
                return _selectedName;
            }
            set
            {
                if (_selectedName != value)
                {
                    // Names longer than five characters become four characters plus "...", e.g.
                    // "Germany" turns into "Germ..."; a five-character name stays whole. The
                    // comparison uses the raw value, so setting the same long name again raises
                    // PropertyChanged again.
                    if (value != null && value.Length > 5)
                    {
                        value = value.Substring(0, 4) + "...";
                    }
                    _selectedName = value;
                    RaisePropertyChanged("SelectedName");
                }
            }
        }

        private string _countryCode;
        public string CountryCode
        {
            get
            {
                return _countryCode;
            }
            set
            {
                if (_countryCode != value)
                {
                    _countryCode = value;
                    RaisePropertyChanged("CountryCode");
                }
            }
        }

        private bool _isChecked;
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    RaisePropertyChanged("IsChecked");
                    // The two setters call each other, but each acts only on a change, so the
                    // recursion stops after one round.
                    if (_isChecked == true)
                    {
                        IsOpenPopup = true;
                    }
                }
            }
        }

        private bool _isOpenPopup;
        public bool IsOpenPopup
        {
            get
            {
                return _isOpenPopup;
            }
            set
            {
                if (_isOpenPopup != value)
                {
                    _isOpenPopup = value;
                    RaisePropertyChanged("IsOpenPopup");
                    if (_isOpenPopup == false)
                    {
                        IsChecked = false;
                    }
                }
            }
        }

       

        public ValvodexLoginViewModel()
        {
            // "+86" is chosen by default when present; if it is missing, SelectedItem,
            // SelectedName and CountryCode stay null.
            var chinaCodes = CountryCodeList.Where(c => c.code == "+86").ToList();
            if (chinaCodes.Count > 0)
            {
                 SelectedItem = chinaCodes[0]; 
            }
        }


        //验证码
        private BitmapImage _codeImageSource;
        public BitmapImage CodeImageSource
        {
            get
            {
                return _codeImageSource;
            }
            set
            {
                if (_codeImageSource != value)
                {
                    _codeImageSource = value;
                    RaisePropertyChanged("CodeImageSource");
                }
            }
        }

        /// <summary>
        /// Stays empty until GetVerificationCode runs, so a refresh before that does nothing.
        /// </summary>
        private string _verificationCodeUrl = string.Empty;
        private RelayCommand _refreshCodeImageCommand;
        /// <summary>
        /// 刷新验证码图片
        /// </summary>
        public RelayCommand RefreshCodeImageCommand
        {
            get
            {
                if (_refreshCodeImageCommand == null)
                {
                    // No canExecute delegate is passed, so the command can always execute.
                    _refreshCodeImageCommand = new RelayCommand(RefreshVerificationCode);
                }

                return _refreshCodeImageCommand;
            }
        }

        private RelayCommand _forgetPasswordCommand;

        public RelayCommand ForgetValvodexPasswordCommand
        {
            get
            {
                if (this._forgetPasswordCommand == null)
                {
                    // Any exception from Process.Start is swallowed, so a failure to open the page
                    // shows nothing to the user.
                    this._forgetPasswordCommand = new RelayCommand(() =>
                    {
                        try
                        {
                            Process.Start("https://account.vendor.example/#/forgotPassword?");
                        }
                        catch
                        { }
                    });
                }
                return _forgetPasswordCommand;
            }
        }



        public void RefreshVerificationCode()
        {
            if (string.IsNullOrEmpty(_verificationCodeUrl))
            {
                return;
            }

           
            GetVerificationCode(_verificationCodeUrl);
        }

        public void GetVerificationCode(string url)
        {
            // The URL is stored before the fetch, so a later refresh reuses it even if this fetch
            // throws.
            _verificationCodeUrl = url;

            ValvodexService service = new ValvodexService();
            var ImageSource = service.GetVerificationCodeIamge(url);

           
            // The stream wraps the image bytes and Write then overwrites them with the same bytes,
            // so the position is moved back to the start before decoding.
            var stream = new MemoryStream(ImageSource, 0, ImageSource.Length);
            stream.Write(ImageSource, 0, ImageSource.Length);
            stream.Position = 0;
            var image = new BitmapImage();

            image.BeginInit();
            image.StreamSource = stream;
            image.EndInit();
            // A new BitmapImage is created on each call, so every fetch passes the setter's
            // inequality check and raises PropertyChanged.
            CodeImageSource = image;
        }
    }
}
