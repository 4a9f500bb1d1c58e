/*
 * Event argument reporting a storage-card state, serializable through DataContract.
 */
using System;
using System.Runtime.Serialization;
using IxdaLia.Core.Infrastructure;
using System.Runtime.CompilerServices;

namespace IxdaLia.Core.Data
{
    [DataContract]
    public class DeviceInfoEventArgs : EventArgs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceInfoEventArgs()
        {
        }
        /// <summary>
        /// Nullable, so there are three states: null until assigned, true or false.
        /// </summary>
        [DataMember]
        public bool? SDCardTakeOut { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
