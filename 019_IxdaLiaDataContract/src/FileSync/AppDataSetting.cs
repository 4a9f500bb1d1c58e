/*
 * Holds a single partition letter as a settable string.
 */
namespace IxdaLia.DataContract.FileSync
{
    public class AppDataSetting
    {
        public string PartitionLetter { get; set; }
    }
}
