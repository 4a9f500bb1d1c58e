/*
 * Uploads one PC file to the device in two phases. The constructor reads the file's size and
 * timestamps and builds a header request, which the first RequestToByteArray call returns. When
 * FinishBlock sees a ready reply, it switches to the data phase, opens the file and queues itself
 * on the device again. After that, each RequestToByteArray call returns the next chunk from a
 * buffered stream, and Notification advances the sent offset and reports progress. Done closes the
 * streams and removes the session. It is reached on a refused header, an empty file, end of data,
 * cancellation, an open or read error, or Abort.
 */
using System;
using Google.ProtocolBuffers;
using IxdaLia.Core;
using IxdaLia.Core.Data;
using ixdezo;
using IxdaLia.Infrastructure;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using System.Threading;
using IxdaLia.Communicator.SFFileOperation;
using System.Linq;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public sealed class SSPUploadFileRequestOperation : SSPRequestOperationBase
    {
        /// <summary>
        /// Chooses between sending the header and sending file data; it stays true until the device
        /// accepts the header.
        /// </summary>
        bool isHeaderRequest = true;
        String _SrcFile = "";
        /// <summary>
        /// offset counts the bytes reported as sent. fileLength is read once in the constructor and
        /// is used for the header and for progress.
        /// </summary>
        UInt64 offset = 0, fileLength = 0;

        System.IO.FileStream fs = null;
        System.IO.BufferedStream bfs = null;
        /// <summary>
        /// Upload file
        /// </summary>
        /// <param name="srcFile">Source file on PC</param>
        /// <param name="targetFile">The file path to place it on phone</param>
        public SSPUploadFileRequestOperation(String srcFile, String targetFile, bool isSync = false, string checkSum = "")
            : base(true)
        {
            _SrcFile = srcFile;

            // Reading Length throws if the source file does not exist, so the constructor fails
            // for a missing file.
            var fInfo = new System.IO.FileInfo(srcFile);
            fileLength = (UInt64)fInfo.Length;

            SSPUploadFileRequest.Builder builder = SSPUploadFileRequest.CreateBuilder();
            builder.SetType(SSPRequestType.GET_UPLOAD_FILE_REQUEST_HEADER);

            SSPFile.Builder fileBuilder = SSPFile.CreateBuilder();
            fileBuilder.Path = targetFile;
            fileBuilder.FileSize = fileLength;
            fileBuilder.CreatedTimestamp = DateTimeHelper.GetAbsoluteSeconds(fInfo.CreationTime);
            fileBuilder.ModifiedTimestamp = DateTimeHelper.GetAbsoluteSeconds(fInfo.LastWriteTime);
            fileBuilder.IsDirectory = false;
            fileBuilder.Checksum = checkSum;
            Log.Message("SSPUploadFileRequestOperation: fileBuilder.Path:{0} fileBuilder.FileSize:{1} fileBuilder.Checksum:{2}", fileBuilder.Path, fileBuilder.FileSize, fileBuilder.Checksum);

            builder.File = fileBuilder.Build();
            builder.DataMd5 = "";
            builder.IsSync = isSync;
            _Request = builder.Build();
        }
        IProgress<ProgressArgs> _Progress = null;
        public IProgress<ProgressArgs> Progress
        {
            get { return _Progress; }
            set { _Progress = value; }
        }
        
        CancellationToken _CancelToken;
        public CancellationToken CancelToken
        {
            get { return _CancelToken; }
            set { _CancelToken = value; }
        }

        SFFileOperationTask bg = null;
        internal SFFileOperationTask SFFileOpTask
        {
            get { return bg; }
            set { bg = value; }
        }

        /// <summary>
        /// In the data phase, each call returns the next chunk unless cancellation was requested,
        /// in which case the operation finishes and returns null. ReadFile also returns null once
        /// the data is exhausted.
        /// </summary>
        public override byte[] RequestToByteArray()
        {
            if (!isHeaderRequest)
            {
                if (!_CancelToken.IsCancellationRequested)
                    return ReadFile();
                Done();
                return null;
            }

            return _Request.ToByteArray();
        }

        /// <summary>
        /// Called immediately after data sent to phone
        /// </summary>
        /// <param name="sentData">Block size which has successfully sent</param>
        public void Notification(long sentData)
        {
            // Sent sizes accumulate; for example, three 16375-byte blocks give offset 49125.
            offset += (UInt64)sentData;
            ReportProgress();
        }


        public override void FinishBlock()
        {
            // Only the header reply is parsed; in the data phase FinishBlock does nothing.
            if (isHeaderRequest)
            {
                SSPUploadFileResponseHeader.Builder builder = SSPUploadFileResponseHeader.CreateBuilder();
                byte[] data = _DataBuffer.ToArray();
                builder.MergeFrom(data);
                SSPUploadFileResponseHeader response = builder.Build();
                if (response.Ready)
                {
                    // Switching the phase before InitFile requeues this operation means the next
                    // RequestToByteArray call reads file data.
                    isHeaderRequest = false;

                    InitFile();
                }
                else
                {
                    // A refused header copies the device's error code into SSPErrorCode, which the
                    // caller can then inspect.
                    HasError = true;
                    SSPErrorCode = response.ErrorCode;
                    Log.Message("SSPUploadFileRequestOperation Finish Block Remove");
                    CurContext.CurSessionMgr.Remove(SessionId);
                    Done();
                }

            }
        }

        public bool IsHeaderRequest
        {
            get
            {
                return isHeaderRequest;
            }
        }

        System.DateTime _StartTime;
        byte[] fsData;
        void InitFile()
        {
            try
            {
                bfs = null;
                fs = new System.IO.FileStream(_SrcFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

                //If file length is 0, then do not process it
                if (fs.Length <= 0)
                {
                    // A zero-length file needs only the header, so the operation finishes without
                    // requeueing itself.
                    fs.Close();
                    CurContext.CurSessionMgr.Remove(SessionId);
                    Done();
                    return;
                }

                // A SendBufferSize of 0 selects a fixed 1 MB stream buffer and 16375-byte chunks.
                // Otherwise the chunk size is SendBufferSize minus 9; for example, 4096 gives
                // 4087-byte chunks.
                if (CurContext.CurRemoteClient.SendBufferSize == 0) //1MB
                {
                    bfs = new System.IO.BufferedStream(fs, 1 * 1024 * 1024);
                    fsData = new byte[16375];
                    Log.Message("InitFile: Use maximum buffer " + CurContext.CurRemoteClient.GetType().ToString());
                }
                else
                {
                    bfs = new System.IO.BufferedStream(fs, CurContext.CurRemoteClient.SendBufferSize * Common.SFGerneralInfo.BUFFERED_STREAM_RATIO);
                    fsData = new byte[CurContext.CurRemoteClient.SendBufferSize - 9];
                }

                // Queuing this operation again starts the data phase on the device's send queue.
                CurContext.CurDevice.PutSendOperation(this);

                // Speed in ReportProgress is measured from this moment.
                _StartTime = System.DateTime.Now;
            }
            catch (Exception ex)
            {
                // On failure, the error is recorded, any opened stream is closed, and the
                // operation finishes.
                Log.Message("SSPUploadFileRequestOperation InitFile is not Ready:" + ex.Message);
                CurContext.CurRemoteClient.AddLastError(OperationType.Upload, ErrorCode.ERROR_FAIL_TO_COPY, ex.Message);
                HasError = true;
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                if (bfs != null)
                {
                    bfs.Close();
                    bfs = null;
                }
                Done();
            }
        }

        /// <summary>
        /// Each chunk is read under a lock on this instance. A full read returns the shared fsData
        /// array itself, so it is overwritten by the next read; a short final read returns a
        /// trimmed copy, such as 1000 bytes of a 16375-byte buffer. A read exception stops the
        /// owning task and records an error, and because dataLen stays 0 it also finishes the
        /// operation.
        /// </summary>
        byte[] ReadFile()
        {
            byte[] buffer = null;
            int dataLen = 0;

            if (bfs.CanRead)
            {
                try
                {
                    lock (this)
                    {
                        dataLen = bfs.Read(fsData, 0, fsData.Length);
                    }
                }
                catch(Exception ex)
                {
                    Log.Message("ReadFile exception: " + ex.ToString());
                    HasError = true;
                    SFFileOpTask.Stop();
                    if (fs != null) { fs.Close(); }
                    if (bfs != null) { bfs.Close(); }
                    CurContext.CurRemoteClient.AddLastError(OperationType.Upload, ErrorCode.ERROR_FAIL_TO_COPY, ex.Message);
                }
            }

            // Zero covers both end of file and a failed read.
            if (dataLen <= 0)
            { //Now all tcp data written
                Done();
            }
            else if (dataLen == fsData.Length)
            {
                buffer = fsData;
            }
            else
            {
                buffer = fsData.Take(dataLen).ToArray();
            }

            return buffer;
        }

        /// <summary>
        /// Any exception here is only logged, including when the streams were already closed or
        /// never opened.
        /// </summary>
        void CloseFile()
        {
            try
            {
                bfs.Flush();
                bfs.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                Log.Message("CloseFile: " + ex.Message);
            }
        }

        void ReportProgress()
        {
            if (_Progress != null)
            {
                // Speed is the average in bytes per second since _StartTime; for example,
                // 2,000,000 bytes in 4 seconds gives 500000.
                double totalSeconds = (System.DateTime.Now.Subtract(_StartTime)).TotalSeconds;
                int speed = (totalSeconds > 0) ? (int)(offset / totalSeconds) : 0; //Byte
                _Progress.Report(new ProgressArgs()
                {
                    Text = _SrcFile,
                    CurrentSize = (long)offset,
                    TotalSize = (long)fileLength,
                    SpeedPerSecond = speed
                });
            }
        }

        /// <summary>
        /// Stops the owning file task and then finishes this operation.
        /// </summary>
        internal void Abort()
        {
            SFFileOpTask.Stop();
            Done();
        }

        /// <summary>
        /// The base completion runs first; after it, the streams are closed and the session is
        /// removed.
        /// </summary>
        internal override void Done()
        {
            base.Done();
            CloseFile();
            CurContext.CurSessionMgr.Remove(SessionId);
        }
    }
}
