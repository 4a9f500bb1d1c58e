/*
 * Holds one file's metadata as plain mutable properties: name, size, root, destination folder,
 * orientation and two date strings. It has no DataContract attributes, unlike the event-argument
 * types beside it. Nothing here validates or links the values.
 */
using System.Runtime.CompilerServices;

namespace IxdaLia.Core.Data
{
    public class DataSourceFileItem
    {
        public string fileName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public long fileSize { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string fileRoot { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string destFolder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public uint orientation { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Both dates are kept as strings, not DateTime, so nothing here checks their format or
        /// time zone.
        /// </summary>
        public string modifiedDateUtc { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string createDate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSourceFileItem()
        {
        }
    }
}
