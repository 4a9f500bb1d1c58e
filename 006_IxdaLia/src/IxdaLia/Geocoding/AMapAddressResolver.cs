/*
 * Turns a GPS latitude and longitude into a readable address with two synchronous GET calls to the
 * map service. The first call converts the GPS point into the service's own coordinates, and the
 * second reverse-geocodes the converted point. Both JSON replies are parsed with Json.NET and
 * count as successful only when "infocode" is "10000". Any failure along the way, thrown or
 * reported by the service, yields an empty string.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace IxdaLia.Geocoding
{
    class AMapAddressResolver
    {
        // The map service's address comes from the appSettings key "AMapApiHost"; the service's own
        // address is the default.
        private static string apiHost = Infrastructure.Utils.ReadSetting("AMapApiHost") ?? "http://restapi.amap.com";
        /// <summary>
        /// {0} and {1} receive the converted coordinates and {2} the key; the lookup uses a 30-unit
        /// radius.
        /// </summary>
        private static string reverseGeocodingApi = apiHost + "/v3/geocode/regeo?output=json" +
            "&location={0},{1}&key={2}&radius=30&extensions=all";
        private static string GPSToNativeApi = apiHost + @"/v3/assistant/coordinate/convert?locations={0},{1}&coordsys=gps&output=json&key={2}";
        //高德逆地理坐标转换非企业认证key
        private static string REGEO_KEY = "YOUR_AMAP_KEY";
        public static string GetAddress(double lat, double lon)
        {
            try
            {
                string convert = ConvertNativeGPS(string.Format(GPSToNativeApi, lat, lon, REGEO_KEY));
                if (!string.IsNullOrEmpty(convert))
                {
                    // The first comma-separated part of the converted "locations" value becomes
                    // tmplat and the second tmplon. A value without a comma throws here and is
                    // handled by the catch below.
                    double tmplat = double.Parse(convert.Split(',')[0]);
                    double tmplon = double.Parse(convert.Split(',')[1]);
                    return GetPosition(string.Format(reverseGeocodingApi, tmplat, tmplon, REGEO_KEY));

                }
            }
            catch (Exception ex)
            {
                Infrastructure.Log.Message("AMapHelper - GetAddress error: " + ex.Message); ;
            }
            // Reached when the conversion returned nothing or any step threw.
            return string.Empty;

        }

        private static string ConvertNativeGPS(string url)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(url));
            req.Method = "GET";
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                {

                    JObject jObject = JObject.Parse(sr.ReadToEnd());
                    // Any infocode other than "10000" yields "", which GetAddress treats as a
                    // failed conversion.
                    if ((string)jObject["infocode"] == "10000")
                    {
                        return jObject["locations"].ToString();
                    }
                    return "";

                }
            }

        }

        private static string GetPosition(string url)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(url));
            req.Method = "GET";
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                {

                    JObject jObject = JObject.Parse(sr.ReadToEnd());
                    if ((string)jObject["infocode"] == "10000")
                    {
                        return (string)jObject["regeocode"]["formatted_address"];
                    }
                    // The service's "info" text is logged so that failures it reports can be told
                    // apart from exceptions.
                    Infrastructure.Log.Message("AMapHelper - GetAddress error: " + (string)jObject["info"]); ;
                    return "";

                }
            }

        }

    }
}
