/*
 * Plain JSON data holders: an image URL per product type and color, and a config record of uri,
 * md5, version and update time.
 */
namespace IxdaLia.Communicator.JsonClasses
{
    class SFJsonPhoneImages
    {
        public string ProductType;
        public string Color;
        public string ImageUrl;
    }

    class SFJsonPhoneImagesConfig
    {
        public string uri;
        public string md5;
        public string version;
        public string update_time;
    }
}
