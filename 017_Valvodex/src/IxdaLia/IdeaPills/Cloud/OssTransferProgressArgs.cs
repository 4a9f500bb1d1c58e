/*
 * Payload for OSS transfer progress events: local file, key, caller-supplied arg, percentage.
 */
namespace IxdaLia.IdeaPills.Cloud
{
    public class OssTransferProgressArgs
    {
        public string fileName;
        public string key;
        public string arg;

        public int PercentDone;
    }
}
