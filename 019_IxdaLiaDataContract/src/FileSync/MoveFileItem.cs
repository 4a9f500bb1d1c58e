/*
 * Carries an origin and target path pair, both marked DataMember for DataContract serialization.
 */
using System.Runtime.Serialization;

namespace IxdaLia.DataContract.FileSync
{
    [DataContract]
    public class MoveFileItem
    {
        [DataMember]
        public string OriginPath { get; set; }

        [DataMember]
        public string TargetPath { get; set; }
    }
}
