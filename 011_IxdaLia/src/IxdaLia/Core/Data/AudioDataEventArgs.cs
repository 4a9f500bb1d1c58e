/*
 * Carries a batch of song changes to event handlers: songs added, songs deleted, a count and a
 * flag asking for a full reload. The DataContract attributes let all four properties be
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using IxdaLia.Core.Model.Audio;
using System.Runtime.CompilerServices;


namespace IxdaLia.Core.Data
{
    [DataContract]
    public class AudioDataEventArgs : EventArgs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AudioDataEventArgs()
        {
            // Both lists start empty so handlers can enumerate them without null checks.
            // DataContract deserialization skips constructors, so a list missing from the payload
            // stays null.
            Added = new List<SFSongInfo>();
            Deleted = new List<SFSongInfo>();
        }

        [DataMember]
        public List<SFSongInfo> Added { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [DataMember]
        public List<SFSongInfo> Deleted { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
        [DataMember]
        public int AudioCount { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [DataMember]
        public bool ReloadAll { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
