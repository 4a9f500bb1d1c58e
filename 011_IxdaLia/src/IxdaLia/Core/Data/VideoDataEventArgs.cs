using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using IxdaLia.Core.Model.Video;

namespace IxdaLia.Core.Data
{
    /// <summary>
    /// Carries video changes as a delta of added and deleted videos; ReloadAll asks for a full reload.
    /// </summary>
    [DataContract]
    public class VideoDataEventArgs : EventArgs
    {
        public VideoDataEventArgs()
        {
            Added = new List<SFVideoInfo>();
            Deleted = new List<SFVideoInfo>();
        }

        [DataMember]
        public List<SFVideoInfo> Added { get; set; }

        [DataMember]
        public List<SFVideoInfo> Deleted { get; set; }

        [DataMember]
        public int VideoCount { get; set; }

        [DataMember]
        public bool ReloadAll { get; set; }
    }
}
