/*
 * Records a path, its original path and a deletion time. Key marks Id as the entity key, Required
 * flags the other three for validation, and DataMember exposes every property to serialization.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace IxdaLia.DataContract.FileSync
{
    [DataContract]
    public class RecyleBinItem
    {
        [Key]
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        [Required]
        public string PathName { get; set; }

        [Required]
        [DataMember]
        public string OriginalPathName { get; set; }

        [Required]
        [DataMember]
        public DateTime DeleteTime { get; set; }
    }
}
