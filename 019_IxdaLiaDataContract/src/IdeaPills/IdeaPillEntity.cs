/*
 * Holds one idea pill and its attachments as a serializable data contract. IsReference on the
 * class lets attachments point back through their Pill property without the serializer looping
 * endlessly. Copy moves the content and timestamp fields from another instance onto this one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IxdaLia.DataContract.IdeaPills
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class IdeaPillEntity
    {
        public IdeaPillEntity()
        {
        }

        /// <summary>
        /// Like the attachment constructor, fills fields with -1 or null whatever forUpdate is; the
        /// nullable sharing fields get -1 rather than null, while conflictId, user_id and
        /// attachments keep their defaults.
        /// </summary>
        public IdeaPillEntity(bool forUpdate)
        {
            this._id = -1;
            this.syncId = -1L;
            this.color = -1L;
            this.text = null;
            this.is_done = -1L;
            this.position = -1L;
            this.delete_status = -1L;
            this.used_time = -1L;
            this.remind_time = -1L;
            this.time_stamp = -1L;
            this.modified = -1L;
            this.need_sync = -1L;
            this.pos_need_sync = -1L;
            this.remove_time = -1L;
            this.done_time = -1L;
            this.text_md5 = null;
            this.meta_need_sync = -1L;
            this.shared_status = -1;
            this.is_share_from_others = -1;
            this.share_pending_status = -1;
            this.share_pending_participants = null;
        }

        [DataMember]
        public int _id { get; set; }
        [DataMember]
        public long syncId { get; set; }
        [DataMember]
        public long color { get; set; }
        [DataMember]
        public string text { get; set; }
        [DataMember]
        public long is_done { get; set; }
        [DataMember]
        public long position { get; set; }
        [DataMember]
        public long delete_status { get; set; }
        [DataMember]
        public long used_time { get; set; }
        [DataMember]
        public long remind_time { get; set; }
        [DataMember]
        public long time_stamp { get; set; }
        [DataMember]
        public long modified { get; set; }
        [DataMember]
        public long need_sync { get; set; }
        [DataMember]
        public long meta_need_sync { get; set; }
        [DataMember]
        public long pos_need_sync { get; set; }
        [DataMember]
        public long remove_time { get; set; }
        [DataMember]
        public long done_time { get; set; }
        [DataMember]
        public string text_md5 { get; set; }
        [DataMember]
        public Nullable<long> conflictId { get; set; }
        [DataMember]
        public string user_id { get; set; }
        [DataMember]
        public Nullable<int> shared_status { get; set; }
        [DataMember]
        public Nullable<int> is_share_from_others { set; get; }
        [DataMember]
        public Nullable<int> share_pending_status { get; set; }
        [DataMember]
        public string share_pending_participants { get; set; }

        /// <summary>
        /// Copy leaves this collection alone, so copying content from another pill never brings its
        /// attachments along.
        /// </summary>
        [DataMember]
        public ICollection<IdeaPillAttachment> attachments { get; set; }

        /// <summary>
        /// Overwrites color, text, state, position and time fields from entity, which must not be
        /// null or a NullReferenceException is thrown. _id, the need_sync flags, remove_time,
        /// done_time, text_md5, conflictId, user_id, the sharing fields and attachments stay as
        /// they were.
        /// </summary>
        public void Copy(IdeaPillEntity entity, bool withSyncId = false)
        {
            // syncId is taken only when asked for, so by default this instance keeps its own
            // value: Copy(other) on a pill with syncId 7 leaves 7 even if other has 12.
            if (withSyncId)
            {
                syncId = entity.syncId;
            }

            color = entity.color;
            text = entity.text;
            is_done = entity.is_done;
            position = entity.position;
            delete_status = entity.delete_status;
            used_time = entity.used_time;
            remind_time = entity.remind_time;
            time_stamp = entity.time_stamp;
            modified = entity.modified;
        }
    }
}
