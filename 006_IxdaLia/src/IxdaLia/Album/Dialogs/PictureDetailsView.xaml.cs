/*
 * Fills a picture details panel from an image record: name, type, size, dates and selected EXIF
 * entries go into text blocks, with "-" standing in for missing values. Long name and address text
 * is cut to a pixel width measured with a fixed 13-point font. When the record has no address but
 * EXIF holds both coordinates, the degree-minute-second strings are turned into signed decimals
 * and resolved to an address on a worker task. The result is written to the panel and stored on
 * the record held in the image field, so showing that record again uses it directly.
 */
using IxdaLia.Core.Model.Image;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using IxdaLia.Core;
using IxdaLia.Infrastructure;
using IxdaLia.Geocoding;

namespace IxdaLia.Album.Dialogs
{
    /// <summary>
    /// PictureDetailsView.xaml 的交互逻辑
    /// </summary>
    public partial class PictureDetailsView : UserControl
    {
        private SFImageInfo image;
        public PictureDetailsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only: setting false collapses the corner element and resets its row height to a
        /// default GridLength; setting true changes nothing, so a hidden corner stays hidden.
        /// </summary>
        public bool IsShowCorner
        {
            set
            {
                if (!value)
                {
                    corner.Visibility = Visibility.Collapsed;
                    cornerHeight.Height = new GridLength();
                }
            }
        }

        public SFImageInfo Detais
        {
            set
            {
                // A null record leaves the panel as it was.
                if (value == null)
                    return;

                image = value;
                string strValue = string.Empty;
                txtImageName.Text = GetTextContent(180, value.Name);
                txtImageType.Text = value.Mime_type;
                txtImageCapacity.Text = GetSizeString(value.Size);
                txtDtCreate.Text = value.CreatedDate;
                txtDtModified.Text = value.ModifiedDate;
                // Without EXIF data the setter stops here, so the EXIF fields, image size,
                // position and description keep whatever an earlier record put in them.
                if (value.ExifInfo == null)
                    return;

                value.ExifInfo?.TryGetValue("拍摄时间", out strValue);
                txtDtTake.Text = string.IsNullOrEmpty(strValue) ? "-" : strValue;

                value.ExifInfo?.TryGetValue("ISO", out strValue);
                txtISO.Text = string.IsNullOrEmpty(strValue) ? "-" : strValue;

                value.ExifInfo?.TryGetValue("光圈", out strValue);
                txtAperture.Text = string.IsNullOrEmpty(strValue) ? "-" : strValue;

                value.ExifInfo?.TryGetValue("快门速度", out strValue);
                txtShutterSpeed.Text = string.IsNullOrEmpty(strValue) ? "-" : strValue;

                value.ExifInfo?.TryGetValue("测光模式", out strValue);
                txtMeteringModel.Text = string.IsNullOrEmpty(strValue) ? "-" : strValue;

                // Height comes first: a record with Height 3000 and Width 4000 shows "3000x4000".
                txtImageSize.Text = value.Height.ToString() + "x" + value.Width.ToString();

                value.ExifInfo?.TryGetValue("相机型号", out strValue);
                txtPhoneModel.Text = string.IsNullOrEmpty(strValue) ? "-" : strValue;

                txtPosition.Text = "-";

                // A stored address wins; otherwise the lookup is started without being awaited,
                // and the text stays "-" unless it succeeds.
                if (!string.IsNullOrEmpty(value.Address))
                {
                    txtPosition.Text = GetTextContent(360, value.Address);
                }
                else if (value.ExifInfo != null)
                {
                    string longitude, lonOrientation;
                    value.ExifInfo.TryGetValue("经度", out longitude);
                    string lat, latOrientation;
                    value.ExifInfo.TryGetValue("纬度", out lat);
                    value.ExifInfo.TryGetValue("南纬/北纬", out latOrientation);
                    value.ExifInfo.TryGetValue("东经/西经", out lonOrientation);
                    if (!string.IsNullOrEmpty(longitude) && !string.IsNullOrEmpty(lat))
                    {
                        QueryAddress(longitude, lonOrientation, lat, latOrientation);
                    }
                    else
                    {
                        txtPosition.Text = "-";
                    }
                }

                if (value.ExifInfo.TryGetValue("描述", out strValue))
                {
                    txtDes.Text = strValue;
                }
                else
                {
                    txtDes.Text = "-";
                }
            }
        }

        /// <summary>
        /// Parses a degree-minute-second string: "30°15'36\"" splits into 30, 15 and 36, giving 30
        /// + 15/60 + 36/3600 = 30.26. Only orientation "E" or "N" keeps the sign; any other value,
        /// null included, negates it. Parse errors propagate to the caller.
        /// </summary>
        private double GetLonLat(string value, string orientation)
        {
            var result=0.0f;
            string[] arr = value.Split('°');
            {
                float deg=float.Parse(arr[0]);
                string[] secs = arr[1].Split('\'');
                {
                    float minute = float.Parse(secs[0]);
                    float second = float.Parse(secs[1].Split('\u0022')[0]);    
                    result = deg + minute / 60 + second / 3600;

                }
            }

            if (orientation == "E" || orientation == "N")
                return result;
            return -result;
        }

        /// <summary>
        /// Nothing happens when the network check reports no connection; exceptions, including
        /// parse failures from GetLonLat, are logged and leave the position text unchanged.
        /// </summary>
        async Task QueryAddress(string Longitude, string LongitudeOrientation, string Latitude, string LatitudeOrientation)
        {
            try
            {
                if (NetworkStatus.NetworkChecker.IsConnected())
                {
                    var longitude = GetLonLat(Longitude, LongitudeOrientation);
                    var latitude = GetLonLat(Latitude, LatitudeOrientation);
                    Log.Message("PictureDetailView QueryAddress: {0}/{1}/{2}", image.Name, longitude, latitude);
                    var address = string.Empty;
                    // The resolver runs off the UI thread; the closure writes into address, which
                    // is read once the await completes.
                    await Task.Factory.StartNew(() => address = AMapAddressResolver.GetAddress(longitude, latitude));
                    if (!string.IsNullOrEmpty(address))
                    {
                        // Caching the address on the record makes later displays of it take the
                        // stored-address branch instead of querying again.
                        Dispatcher.Invoke(() =>
                        {
                            txtPosition.Text = GetTextContent(360, address);
                            image.Address = address;
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Message("PictureDetailView - QueryAddress error: " + ex.Message);
            }
        }

        /// <summary>
        /// Uses the largest unit whose value exceeds 0.01: 5242880 bytes gives "5.00 MB", 2048
        /// bytes is only 0.002 MB so gives "2.00 K", and 5 bytes gives "5 byte". MB starts at 10486
        /// bytes, K at 11.
        /// </summary>
        private string GetSizeString(long length)
        {
            float size = length / 1024f / 1024f;
            if (size > 0.01)
                return size.ToString("0.00") + " MB";

            size = length / 1024f;
            if (size > 0.01)
                return size.ToString("0.00") + " K";
            return length.ToString() + " byte";
        }

        /// <summary>
        /// Returns text narrower than maxW unchanged; otherwise grows a prefix one character at a
        /// time until it reaches maxW and appends "...", so the kept prefix includes the character
        /// that crossed the limit. Empty text measures 0 and is returned as is.
        /// </summary>
        private string GetTextContent(int maxW, string text)
        {
            if (GetContentW(text, 13, "微软雅黑") < maxW)
                return text;

            double width = 0;
            int charIndex = 0; string destText = string.Empty;
            do
            {
                charIndex++;

                if (charIndex > text.Length)
                {
                    return text;
                }

                destText = text.Substring(0, charIndex);
                width = GetContentW(destText, 13, "微软雅黑");
            }
            while (width < maxW);

            return destText + "...";
        }

        /// <summary> 
        /// 获取文本的长度 
        /// </summary> 
        /// <param name="text">要计算的文本</param> 
        /// <param name="fontSize">字体大小</param> 
        /// <param name="fontName">字体名称</param> 
        /// <returns></returns> 
        private double GetContentW(string text, double fontSize, string fontName)
        {
            // Width is in device-independent units and counts trailing spaces.
            FormattedText myText = new FormattedText(
                text,
                System.Globalization.CultureInfo.InvariantCulture,
                FlowDirection.LeftToRight,
                new Typeface(fontName.ToString()),
                fontSize,
                Brushes.Black);
            return myText.WidthIncludingTrailingWhitespace;
        }
    }
}
