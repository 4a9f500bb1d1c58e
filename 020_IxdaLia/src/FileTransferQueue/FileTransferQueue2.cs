/*
 * Holds file transfer items in a last-in, first-out stack guarded by a reader-writer lock.
 * EnqueueItems pushes a batch and signals a manual-reset event. BlockGetMission pops an item or,
 * when the stack is empty, raises the queue-empty event and blocks on that signal. Dispose
 * releases the wait handle.
 */
using IxdaLia.DataContract.FileSync;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace FileTransferQueue
{
    internal class FileTransferQueue2 :IDisposable
    {
        #region Fields
        private Stack<FileTransferItem> stack;
        private string title;
        private ReaderWriterLockSlim lockSlim;
        private ManualResetEvent manualReset;
        private bool disposed;
        #endregion

        #region Public Member
        #region Property
        public string GetName()
        {
            return title;
        }

        public void SetName(string value)
        {
            title = value;
        }
        #region Property    
        public int GetCount()
        {
            lockSlim.EnterReadLock();
            int count = this.stack.Count;
            this.lockSlim.ExitReadLock();
            return count;
        }
        public long GetTotalSize()
        {
            lockSlim.EnterReadLock();
            // Sums Size under the read lock, so an empty stack gives 0.
            long totalSize = this.stack.Sum(s => s.Size);
            this.lockSlim.ExitReadLock();
            return totalSize;
        }

        #endregion

        #endregion
        #region Event       
        /// <summary>
        /// Raised with a null sender and null arguments whenever BlockGetMission finds the stack
        /// empty.
        /// </summary>
        private event EventHandler RequestAddMission;

        public void AddQueueEmptyHandler(EventHandler handler)
        {
            RequestAddMission += handler;
        }

        public void RemoveQueueEmptyHandler(EventHandler handler)
        {
            RequestAddMission -= handler;
        }
        #endregion
        #region Method
        public void EnqueueItems(List<FileTransferItem> items)
        {
            if (items == null)
            {
                return;
            }
            // One write lock covers the whole batch, and pushing [a, b, c] in order means they are
            // fetched as c, b, a.
            lockSlim.EnterWriteLock();
            items.ForEach(AddMission);
            lockSlim.ExitWriteLock();
            // Signalled after the lock is released, and it stays set until the next Reset.
            manualReset.Set();
        }

        public FileTransferItem BlockGetMission()
        {
            FileTransferItem transferMission = null;
            try
            {
                // The unlocked count only picks a path. It is rechecked under the write lock
                // because another consumer may pop the last item first, which leaves the result
                // null.
                if (this.stack.Count > 0)
                {
                    this.lockSlim.EnterWriteLock();
                    if (this.stack.Count > 0)
                    {
                        transferMission = this.stack.Pop();
                    }
                    this.lockSlim.ExitWriteLock();
                }
                else
                {
                    // Reset comes before the event so that a Set from items the handler enqueues
                    // is not lost before WaitOne.
                    manualReset.Reset();
                    this.RequestAddMission?.Invoke(null, null);
                    // After waking, the method returns null, and the newly pushed items are popped
                    // by a later call.
                    this.manualReset.WaitOne();
                }
            }
            catch (Exception ex)
            {
                // Logs FetchFailed with the exception message, then rethrows while keeping the
                // original stack trace.
                Log.Message($"{MessageName.FetchFailed}\r{ex.Message}");
                throw;
            }
            return transferMission;
        }
        
        public void Clear()
        {
            lockSlim.EnterWriteLock();
            this.stack.Clear();
            lockSlim.ExitWriteLock();
        }
        #endregion
        #endregion
        public FileTransferQueue2()
        {
            stack = new Stack<FileTransferItem>();
            lockSlim = new ReaderWriterLockSlim();
            manualReset = new ManualResetEvent(false);
        }

        ~FileTransferQueue2()
        {
            DisposeResources(false);
        }

        public void Dispose()
        {
            DisposeResources(true);
            GC.SuppressFinalize(this);
        }
        #region private
        /// <summary>
        /// 添加任务到缓存池
        /// </summary>
        /// <param name="transferMission"></param>
        private void AddMission(FileTransferItem transferMission)
        {
            this.stack.Push(transferMission);
        }

        /// <summary>
        /// The disposed flag makes this run only once, and only a true argument, which comes from
        /// Dispose, releases the wait handle.
        /// </summary>
        protected void DisposeResources(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }
            if (isDisposing)
            {
                if (manualReset != null)
                {
                    manualReset.Dispose();
                }
            }
            disposed = true;
        }
        #endregion
    }
}
