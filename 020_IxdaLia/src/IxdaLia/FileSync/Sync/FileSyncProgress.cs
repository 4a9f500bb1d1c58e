/*
 * Holds the counters and latest outcome of a file sync run: file counts, byte counts, a status,
 * the most recent result and an error code. Every property is a plain get and set over its backing
 * field, with no validation or change notification.
 */
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;

namespace IxdaLia.FileSync.Sync
{
    public class FileSyncProgress
    {
        private int total;
        public int Total
        {
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// Nothing here keeps Completed within Total, or CompletedSize within TotalSize; the code
        /// that sets them must keep them consistent.
        /// </summary>
        private int completed;
        public int Completed
        {
            get { return completed; }
            set { completed = value; }
        }

        private long totalSize;
        public long TotalSize
        {
            get { return totalSize; }
            set { totalSize = value; }
        }

        private long completedSize;

        public long CompletedSize
        {
            get { return completedSize; }
            set { completedSize = value; }
        }
        private FileSyncStatus status;
        public FileSyncStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Holds one result at a time, so each assignment replaces the previous result.
        /// </summary>
        private FileSyncResult currnetResult;
        public FileSyncResult CurrnetResult
        {
            get { return currnetResult; }
            set { currnetResult = value; }
        }
        private FileSyncErrorCode errorCode;
        public FileSyncErrorCode ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }
    }
}
