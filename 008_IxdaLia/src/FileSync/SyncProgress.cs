/*
 * A mutable progress record: counters, a status from the data-contract enum, a path, an action
 * code and a total size, each a plain field-backed property.
 */
using IxdaLia.DataContract.FileSync;

namespace IxdaLia.FileSync
{
    public class SyncProgress
    {
        private int current;
        private int total;
        private FileSyncStatus status;
        private string path;
        private int actionType;
        private ulong totalSize;

        /// <summary>
        /// Nothing ties Current to Total, so Current may exceed Total or Total may be zero; any
        /// ratio needs its own guard.
        /// </summary>
        public int Current
        {
            get { return current; }
            set { current = value; }
        }
        public int Total
        {
            get { return total; }
            set { total = value; }
        }
        public FileSyncStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
        public int ActionType
        {
            get { return actionType; }
            set { actionType = value; }
        }
        public ulong TotalSize
        {
            get { return totalSize; }
            set { totalSize = value; }
        }
    }
}
