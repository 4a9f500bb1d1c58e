/*
 * Carries a batch of file changes, added and deleted show models, plus two flags marking the kind
 * of change. It is serializable through DataContract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using IxdaLia.Core.Model.File;
using System.Runtime.CompilerServices;

namespace IxdaLia.Core.Data
{
    [DataContract]
    public class FileDataEventArgs : EventArgs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileDataEventArgs()
        {
            // Lists start empty so handlers can enumerate them directly. DataContract
            // deserialization does not run this constructor, so an absent list stays null.
            Added = new List<SFFileShowModel>();
            Deleted = new List<SFFileShowModel>();
        }

        [DataMember]
        public List<SFFileShowModel> Added { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [DataMember]
        public List<SFFileShowModel> Deleted { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// The two flags are independent. Nothing here stops both from being true.
        /// </summary>
        [DataMember]
        public bool IsApkNotification { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [DataMember]
        public bool IsSDCardChange { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

    }
}
