/*
 * Downloads one file from the device to a local path in two phases. The request names the source
 * path with a range of offset 0 and length 0 and no MD5. FinishBlock parses the first reply as a
 * header giving readiness and file size, then creates the target file. Later chunks arrive through
 * AppendData, which writes them through a 2 MB buffer, counts bytes and reports progress. Done
 * removes the session, closes the streams and completes the operation on error, cancellation, a
 * zero-size file, or when the byte count reaches the size.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using IxdaLia.Communicator.SFFileOperation;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.SSPRequestOperations {
    public sealed class SSPDownloadFileRequestOperation : SSPRequestOperationBase {
        /// <summary>
        /// True until a header with a positive file size arrives; while true, incoming bytes are
        /// treated as header data, not file content.
        /// </summary>
        private bool isHeaderRequest;
        private string _TargetFile;
        /// <summary>
        /// fileLength is the size from the header, and offset counts the bytes written so far;
        /// comparing the two decides completion.
        /// </summary>
        private ulong fileLength;
        private ulong offset;
        private FileStream fs;
        private BufferedStream bfs;
        private DateTime _StartTime;
        private IProgress<ProgressArgs> _Progress;
        private CancellationToken _CancelToken;
        private SFFileOperationTask at;
        /// <summary>
        /// Set once the first cancellation is handled, so the cancel request goes out only once and
        /// later chunks are dropped.
        /// </summary>
        private bool didCancel = false;

        public SSPDownloadFileRequestOperation(string srcFile, string targetFile, bool isSync = false) : base(true) //Called in both Normal/Sync download
        {
            isHeaderRequest = true;
            _TargetFile = "";
            _TargetFile = targetFile;


            var request = ixdezo.SSPDownloadFileRequest.CreateBuilder();
            request.Type = ixdezo.SSPRequestType.GET_DOWNLOAD_FILE_REQUEST;
            request.File = ixdezo.SSPFile.CreateBuilder()
                .SetPath(srcFile)
                .Build();
            request.NeedMd5 = false;
            request.IsSync = isSync;
            request.Range = ixdezo.SSPDataRange.CreateBuilder()
                .SetOffset(0)
                .SetLength(0)
                .Build();

            _Request = request.Build();
        }

        public IProgress<ProgressArgs> Progress {
            get {
                return _Progress;
            }
            set {
                _Progress = value;
            }
        }
        public CancellationToken CancelToken {
            get {
                return _CancelToken;
            }
            set {
                _CancelToken = value;
            }
        }
        internal SFFileOperationTask SFFileOpTask {
            get {
                return at;
            }
            set {
                at = value;
            }
        }

        public override byte[] RequestToByteArray() {
            return _Request.ToByteArray();
        }

        /// <summary>
        /// Runs on the header reply. A not-ready header records the device error code, stops the
        /// file-operation task and ends the operation before any file is created.
        /// </summary>
        public override void FinishBlock() {
            var data = _DataBuffer.ToArray();
            var header = ixdezo.SSPDownloadFileResponseHeader.CreateBuilder().MergeFrom(data).Build();
            if (!header.Ready) {
                HasError = true;
                SSPErrorCode = header.ErrorCode;
                Log.Message("Download File Request Error, code: " + header.ErrorCode + " file:" + header.File.Path);
                CurContext.CurSessionMgr.Remove(SessionId);
                SFFileOpTask.Stop();
                Done();
                return;
            }

            // A positive size switches AppendData to file mode: a header with size 2048 makes
            // later chunks be written until offset reaches 2048.
            if (header.File.FileSize > 0) {//First time, Init the file && get file size, Normal Download
                isHeaderRequest = false;
                fileLength = header.File.FileSize;

                InitFile();
                // InitFile leaves bfs null when creation fails, so the operation ends here instead
                // of waiting for data it cannot write.
                if (bfs == null)
                    Done();
            } else if (header.File.FileSize == 0) //Sync Download, when the download file size is 0, no more subsequent response, just finish Request directly
              {
                //Fix file=0 length
                InitFile();
                // With a zero size no data replies follow, so the empty target file is created and
                // the operation finishes at once while isHeaderRequest stays true.
                Done();
            }
        }

        /// <summary>
        /// FileMode.Create creates or overwrites the target, and the clock for speed starts here;
        /// any exception sets a create-failure code and stops the task instead of propagating.
        /// </summary>
        private void InitFile() {
            try {
                fs = new FileStream(_TargetFile, FileMode.Create, FileAccess.Write);
                bfs = new BufferedStream(fs, 1024 * 1024 * 2);
                _StartTime = DateTime.Now;
            } catch (Exception e) {
                HasError = true;
                SSPErrorCode = ixdezo.SSPFileIOError.SSPFILEIO_CREATE_FAIL;
                SFFileOpTask.Stop();
                Log.Message("SSPDownloadFileRequestOperation.FinishBlock a FileStream Exception" + e.ToString());
            }
        }

        /// <summary>
        /// Header bytes go to the base implementation so FinishBlock can parse them from
        /// _DataBuffer; after that, each call carries one chunk of file content.
        /// </summary>
        public override void AppendData(byte[] data) {
            if (isHeaderRequest) {
                base.AppendData(data);
                return;
            }

            // On the first chunk seen after cancellation, Done closes the partial file, and then
            // the device is told to cancel the session.
            if (_CancelToken.IsCancellationRequested && !didCancel) {
                Done();
                CurContext.CurDevice?.SendCancelRequest(SessionId);
                didCancel = true;
            }

            if (didCancel)
                return;

            if (bfs != null) {
                try {
                    bfs.Write(data, 0, data.Length);
                    // A chunk that takes offset to or past fileLength ends the download, and
                    // progress is still reported for that last chunk.
                    offset += (uint)data.Length;

                    if (offset >= fileLength)
                        Done();

                    ReportProgress();

                } catch (IOException e) {
                    Log.Message("SSPDownloadFileRequestOperation.AppendData a IOException " + e.ToString());
                    // A write failure records the create-failure code and ends the download, and
                    // Done closes the partial file.
                    HasError = true;
                    SSPErrorCode = ixdezo.SSPFileIOError.SSPFILEIO_CREATE_FAIL;
                    Done();//Stop download if IOexception
                }
            }
        }
        /// <summary>
        /// The buffered stream is flushed before closing so its last bytes reach the file; the null
        /// checks let this run when no file was opened.
        /// </summary>
        private void CloseFile() {
            try {
                bfs?.Flush();
                bfs?.Close();
                fs?.Close();
            } catch (IOException e) {
                Log.Message("SSPDownloadFileRequestOperation.CloseFile a IOException " + e.ToString());
                HasError = true;
                SSPErrorCode = ixdezo.SSPFileIOError.SSPFILEIO_CREATE_FAIL;
            } catch (Exception e) {
                Log.Message("SSPDownloadFileRequestOperation.CloseFile a unknown exception " + e.ToString());
                HasError = true;
                SSPErrorCode = ixdezo.SSPFileIOError.SSPFILEIO_NOERROR;
            }
        }
        private void ReportProgress() {
            if (_Progress == null)
                return;

            TimeSpan ts = DateTime.Now.Subtract(_StartTime);
            double diff = ts.TotalSeconds;

            // Speed is the average in bytes per second since InitFile: 4,000,000 bytes after 2
            // seconds gives 2,000,000.
            int speed = diff > 0 ? (int)(this.offset / diff) : 0;

            // This runs only after a positive size was set, so fileLength is never zero.
            // Percentage uses integer math: 512 of 2048 bytes gives 100*512/2048 = 25.
            _Progress.Report(new ProgressArgs() {
                Text = _TargetFile,
                CurrentSize = (long)this.offset,
                TotalSize = (long)this.fileLength,
                SpeedPerSecond = speed,
                Percentage = (int)(100 * this.offset / this.fileLength)
            });
        }

        /// <summary>
        /// Success, failure and cancellation all end here: the session is removed and the file
        /// closed before the base completion runs.
        /// </summary>
        internal override void Done() {
            CurContext.CurSessionMgr.Remove(SessionId);
            CloseFile();
            base.Done();
        }
    }
}
