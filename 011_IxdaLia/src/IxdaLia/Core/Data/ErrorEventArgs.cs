/*
 * Event argument describing an error either as display text (title, info, optional link text and
 * URL) or as an ErrorCode. Each constructor fills only its own group of properties, so handlers
 * must check which group is set.
 */
using System.Runtime.CompilerServices;
using System;
using System.Runtime.Serialization;
using IxdaLia.Core.Infrastructure;


namespace IxdaLia.Core.Data
{
    [DataContract]
    public class ErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves ErrCode at the enum's default value. The link and URL default to null when
        /// omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorEventArgs(string title, string info, string linkString = null, string urlString = null)
        {
            Title = title;
            Info = info;
            LinkString = linkString;
            UrlString = urlString;
        }

        /// <summary>
        /// Leaves Title, Info, LinkString and UrlString null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorEventArgs(ErrorCode code)
        {
            ErrCode = code;
        }

        [DataMember]
        public string Title { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [DataMember]
        public string Info { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [DataMember]
        public string LinkString { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [DataMember]
        public string UrlString { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
        [DataMember]
        public ErrorCode ErrCode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

    }
}
