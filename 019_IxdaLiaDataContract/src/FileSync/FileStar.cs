using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace IxdaLia.DataContract.FileSync
{
    /// <summary>
    /// Star and rotation record of a synced file, keyed by its path relative to the sync root.
    /// </summary>
    [DataContract]
    public class FileStar
    {
        [Key]
        [DataMember]
        public int Id { get; set; }

        [Required]
        [DataMember]
        public string RelativePathName { get; set; }

        [DataMember]
        public bool IsStar { get; set; }

        [DataMember]
        public long Orientation { get; set; }

        [DataMember]
        public DateTime StarModifyTime { get; set; }
    }
}
