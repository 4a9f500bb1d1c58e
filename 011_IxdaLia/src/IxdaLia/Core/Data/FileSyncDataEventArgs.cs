/*
 * Carries a list of file change items for a sync event. It has no serialization attributes.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System;

namespace IxdaLia.Core.Data
{
    public class FileSyncDataEventArgs : EventArgs
    {
        /// <summary>
        /// Readonly with a getter only, so the list instance never changes, but callers fill and
        /// edit its contents.
        /// </summary>
        private readonly List<ixdezo.SSPFileChangeItem> _fileList;

        public List<ixdezo.SSPFileChangeItem> FileList { [MethodImpl(MethodImplOptions.NoInlining)] get { return _fileList; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileSyncDataEventArgs()
        {
            _fileList = new List<ixdezo.SSPFileChangeItem>();
        }
    }
}
