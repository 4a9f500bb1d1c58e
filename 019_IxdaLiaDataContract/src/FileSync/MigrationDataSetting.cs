/*
 * Pairs a target drive with an original drive as plain string settings.
 */
namespace IxdaLia.DataContract.FileSync
{
    public class MigrationDataSetting
    {
        public string TargetDrive { get; set; }

        public string OriginalDrive { get; set; }
    }
}
