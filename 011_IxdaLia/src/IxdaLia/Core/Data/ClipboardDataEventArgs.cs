/*
 * Carries a list of clipboard show models to event handlers, serializable through DataContract.
 */
using System;
using System.Collections.Generic;
using IxdaLia.Core.Model.Clipboard;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace IxdaLia.Core.Data
{
    [DataContract]
    public class ClipboardDataEventArgs : EventArgs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClipboardDataEventArgs()
        {
            // The list starts empty, not null. A setter can still replace it.
            ClipboardList = new List<SFClipboardShowModel>();
        }
        [DataMember]
        public List<SFClipboardShowModel> ClipboardList { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
