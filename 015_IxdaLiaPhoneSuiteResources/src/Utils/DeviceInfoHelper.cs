/*
 * Maps an SFPhoneInfo to a display name and a phone picture. GetDeviceNameWithDevicename keeps the
 * device's own name unless it is blank, and otherwise falls back to a localized default chosen by
 * product type. The pictures are static BitmapImages built from pack URIs in the IxdaLia.Resources
 * assembly, and the same instances are shared by all callers. GetDeviceImageFromResource picks one
 * by product type and colour. GetDeviceImage stores that choice in the static PhoneImg property,
 * so a later call with null phoneInfo returns the previous picture.
 */
using System.Windows.Media.Imaging;
using IxdaLia.Core.Model;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using System;

namespace IxdaLia.PhoneSuiteResources.Utils
{
    public class DeviceInfoHelper
    {
        /// <summary>
        /// phoneInfo is dereferenced at once, so it must not be null. A name made only of
        /// whitespace counts as missing. Example: device_name "  " with ProductType T2 returns the
        /// "Default T2 Name" resource; "My Phone" is returned unchanged whatever the type.
        /// </summary>
        public static string GetDeviceNameWithDevicename(SFPhoneInfo phoneInfo)
        {
            string deviceName = phoneInfo.device_name;
            if (string.IsNullOrWhiteSpace(deviceName))
            {
                switch (phoneInfo.ProductType)
                {
                    case SFDeviceProductType.SFDeviceProductTypeT1 :
                        deviceName = System.Windows.Application.Current.Resources["Default T1 Name"] as string;
                        break;
                    // U1 and U1Younger share the same default name resource.
                    case SFDeviceProductType.SFDeviceProductTypeU1:
                        deviceName = System.Windows.Application.Current.Resources["Default U1 Name"] as string;
                        break;
                    case SFDeviceProductType.SFDeviceProductTypeT2:
                        deviceName = System.Windows.Application.Current.Resources["Default T2 Name"] as string;
                        break;
                    case SFDeviceProductType.SFDeviceProductTypeU1Younger:
                        deviceName = System.Windows.Application.Current.Resources["Default U1 Name"] as string;
                        break;
                    case SFDeviceProductType.SFDeviceProductTypeM1:
                        deviceName = System.Windows.Application.Current.Resources["Default M1 Name"] as string;
                        break;
                    case SFDeviceProductType.SFDeviceProductTypeML1:
                        deviceName = System.Windows.Application.Current.Resources["Default M1L Name"] as string;
                        break;
                    // Every other product type, Odin included, gets the generic phone name.
                    default:
                        deviceName = System.Windows.Application.Current.Resources["Android Phone"] as string;
                        break;
                }
            }
            return deviceName;
        }

        /// <summary>
        /// These images are created once, during the type's static initialization, and the same
        /// instance is returned to every caller.
        /// </summary>
        private static readonly BitmapImage T1_black = new BitmapImage(
            new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/T1_black.png",
                UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage T1_white = new BitmapImage(
            new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/T1_white.png",
                UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage T2_black = new BitmapImage(
            new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/T2_black.png",
                UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage U1_black = new BitmapImage(
            new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/U1_black.png",
                UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage U1_default = new BitmapImage(
            new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/u1_white.png",
                UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage U1_wenqing = new BitmapImage(
            new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/u1_wq.png",
                UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage M1M1l_coffee = new BitmapImage(
             new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/m1&m1l_coffee.png",
                 UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage M1M1l_white = new BitmapImage(
             new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/m1&m1l_white.png",
                 UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage Odin_WineRed = new BitmapImage(
             new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/odin_red.png",
                 UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage Odin_CopperRed = new BitmapImage(
             new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/odin_copper.png",
                 UriKind.RelativeOrAbsolute));
        private static readonly BitmapImage Odin_black = new BitmapImage(
             new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/odin_black.png",
                 UriKind.RelativeOrAbsolute));

        /// <summary>
        /// Public, unlike the per-model images. GetDeviceImageFromResource also returns it as the
        /// fallback picture.
        /// </summary>
        public static readonly BitmapImage ValvodexPhone = new BitmapImage(
            new Uri("pack://application:,,,/IxdaLia.Resources;component/Image/phones/valvodexPhone.png",
                UriKind.RelativeOrAbsolute));
        /// <summary>
        /// Holds the picture last chosen by GetDeviceImage. It stays null until a call with
        /// non-null phoneInfo, and its public setter lets other code replace it.
        /// </summary>
        public static BitmapImage PhoneImg { get; set; }
        
        /// <summary>
        /// With null phoneInfo the cached PhoneImg is returned unchanged, which is null if no
        /// earlier call set it. Otherwise a new lookup replaces the cache before it is returned.
        /// </summary>
        public static BitmapImage GetDeviceImage(SFPhoneInfo phoneInfo)
        {
            if (phoneInfo != null)
            {
                PhoneImg = GetDeviceImageFromResource(phoneInfo);
            }
            return PhoneImg;
        }
        
        private static string phoneImgPath = null;
        /// <summary>
        /// Only phoneImgPath is reset. PhoneImg is untouched, so GetDeviceImage(null) still returns
        /// the earlier picture.
        /// </summary>
        public static void ClearPhoneImage()
        {
            phoneImgPath = null;
        }

        /// <summary>
        /// Never returns null. A null phoneInfo, or a product type with no case here, gets
        /// ValvodexPhone.
        /// </summary>
        public static BitmapImage GetDeviceImageFromResource(SFPhoneInfo phoneInfo)
        {
            BitmapImage phoneImg = null;
            if (phoneInfo != null)
            {
                switch (phoneInfo.ProductType)
                {
                    case SFDeviceProductType.SFDeviceProductTypeT1:
                        // Any colour other than Black, including unlisted values, selects the
                        // white T1 picture.
                        if (phoneInfo.Color == SFDeviceColorType.SFDeviceColorTypeBlack)
                            phoneImg = T1_black;
                        else
                            phoneImg = T1_white;
                        break;
                    case SFDeviceProductType.SFDeviceProductTypeT2:
                        // T2 has a single picture whatever its colour; the same holds for
                        // U1Younger below.
                        phoneImg = T2_black;
                        break;
                    case SFDeviceProductType.SFDeviceProductTypeU1:
                        if (phoneInfo.Color == SFDeviceColorType.SFDeviceColorTypeBlack)
                            phoneImg = U1_black;
                        else
                            phoneImg = U1_default;
                        break;
                    case SFDeviceProductType.SFDeviceProductTypeU1Younger:
                        phoneImg = U1_wenqing;
                        break;
                    case SFDeviceProductType.SFDeviceProductTypeM1:
                    // Both product types share one image pair. Only Coffee selects the
                    // coffee picture.
                    case SFDeviceProductType.SFDeviceProductTypeML1:
                        if (phoneInfo.Color == SFDeviceColorType.SFDeviceColorTypeCoffee)
                            phoneImg = M1M1l_coffee;
                        else
                            phoneImg = M1M1l_white;
                        break;
                    // WineRed and CopperRed each have their own picture, and every other colour
                    // gets black. Example: an Odin reporting Coffee returns Odin_black.
                    case SFDeviceProductType.SFDeviceProductTypeOdin:
                        if (phoneInfo.Color == SFDeviceColorType.SFDeviceColorTypeWineRed)
                        {
                            phoneImg = Odin_WineRed;
                        }
                        else if (phoneInfo.Color == SFDeviceColorType.SFDeviceColorTypeCopperRed)
                        {
                            phoneImg = Odin_CopperRed;
                        }
                        else
                        {
                            phoneImg = Odin_black;
                        }
                        break;
                }
            }
            // Reached with null when phoneInfo was null or the switch had no matching case.
            if (phoneImg == null)
            {
                phoneImg = ValvodexPhone;
            }
            return phoneImg;
        }
    }
}
