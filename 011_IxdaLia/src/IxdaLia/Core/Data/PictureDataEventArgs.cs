using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using IxdaLia.Core.Model.Image;

namespace IxdaLia.Core.Data
{
    /// <summary>
    /// Carries photo changes as a delta of added and deleted images; ReloadAll asks for a full reload.
    /// </summary>
    [DataContract]
    public class PictureDataEventArgs : EventArgs
    {
        public PictureDataEventArgs()
        {
            Added = new List<SFImageInfo>();
            Deleted = new List<SFImageInfo>();
        }

        [DataMember]
        public List<SFImageInfo> Added { get; set; }

        [DataMember]
        public List<SFImageInfo> Deleted { get; set; }

        [DataMember]
        public int PictureCount { get; set; }

        [DataMember]
        public bool ReloadAll { get; set; }
    }
}
