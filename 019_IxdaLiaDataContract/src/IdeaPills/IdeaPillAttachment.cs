/*
 * Describes one attachment of an idea pill as a data contract that can go through
 * DataContractSerializer or binary serialization. Pill points back to the owning IdeaPillEntity,
 * and because that class is marked IsReference, a cycle through the pill's attachments is written
 * as a reference instead of being repeated.
 */
using System;
using System.Runtime.Serialization;

namespace IxdaLia.DataContract.IdeaPills
{
    [DataContract]
    [Serializable]
    public class IdeaPillAttachment
    {
        public IdeaPillAttachment()
        {
        }

        /// <summary>
        /// Sets most fields to -1 or null instead of their defaults, whatever forUpdate is, since
        /// the parameter is never read; name and base64key keep their defaults.
        /// </summary>
        public IdeaPillAttachment(bool forUpdate)
        {
            this._id = -1;
            this.url= null;
            this.syncId = -1L;
            this.delete_status = -1L;
            this.need_sync = -1L;
            this.attach_type = -1L;
            this.attach_param = null;
            this.bucket_name = null;
            this.size = -1L;
            this.md5 = null;
            this.time_stamp = -1L;
            this.user_id = null;
        }
        [DataMember]
        public int _id { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string url { get; set; }
        [DataMember]
        public long syncId { get; set; }
        [DataMember]
        public long delete_status { get; set; }
        [DataMember]
        public long need_sync { get; set; }
        [DataMember]
        public long attach_type { get; set; }
        [DataMember]
        public string attach_param { get; set; }
        [DataMember]
        public string bucket_name { get; set; }
        [DataMember]
        public string base64key { get; set; }
        [DataMember]
        public Nullable<long> size { get; set; }
        [DataMember]
        public string md5 { get; set; }
        [DataMember]
        public Nullable<long> time_stamp { get; set; }
        [DataMember]
        public string user_id { get; set; }
        
        [DataMember]
        public IdeaPillEntity Pill { get; set; }
    }
}
