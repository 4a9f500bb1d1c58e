/*
 * Stores an error code with its text as a serializable pair. It is not an EventArgs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IxdaLia.Core.Infrastructure;

namespace IxdaLia.Core.Data
{
    [DataContract]
    public class LastErrorInfo
    {
        [DataMember]
        public ErrorCode ErrCode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [DataMember]
        public string ErrInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// ErrCode starts at the enum default and ErrInfo at null until assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LastErrorInfo()
        {
        }
    }
}
