/*
 * Holds planned FileSyncAction items for a consumer that blocks when the queue runs dry.
 * EnqueueActions appends under the lock and then sets a manual-reset event; Dequeue takes one
 * item, or on an empty queue resets the event, raises the empty handlers and waits for the next
 * enqueue. A Dequeue that had to wait returns null, so the caller must call it again to get the
 * new item.
 */
using IxdaLia.DataContract;
using System;
using System.Collections.Generic;
using System.Threading;

namespace FileSyncQueuing
{
    class FileSyncActionQueue : IDisposable
    {
        private Queue<FileSyncAction> queue = new Queue<FileSyncAction>();
        private string name;
        /// <summary>
        /// Only the write lock is ever taken, so every queue operation is exclusive.
        /// </summary>
        private ReaderWriterLockSlim queueLock = new ReaderWriterLockSlim();
        /// <summary>
        /// Set by EnqueueActions and reset only by a Dequeue that finds the queue empty; Clear
        /// leaves it as it is.
        /// </summary>
        ManualResetEvent manualEvent = new ManualResetEvent(false);
        private EventHandler queueEmptyHandler;

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value;
        }

        /// <summary>
        /// Combine builds a new delegate from the value read, and CompareExchange installs it only
        /// if the field still holds that value; otherwise the loop retries with the newer value.
        /// </summary>
        public void AddQueueEmptyHandler(EventHandler handler)
        {
            EventHandler current = queueEmptyHandler;
            EventHandler previous;
            do
            {
                previous = current;
                var combined = (EventHandler)Delegate.Combine(previous, handler);
                current = Interlocked.CompareExchange(ref queueEmptyHandler, combined, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Same compare-and-retry loop as AddQueueEmptyHandler, using Delegate.Remove.
        /// </summary>
        public void RemoveQueueEmptyHandler(EventHandler handler)
        {
            EventHandler current = queueEmptyHandler;
            EventHandler previous;
            do
            {
                previous = current;
                var remaining = (EventHandler)Delegate.Remove(previous, handler);
                current = Interlocked.CompareExchange(ref queueEmptyHandler, remaining, previous);
            } while (current != previous);
        }

        public void EnqueueActions(List<FileSyncAction> actions)
        {
            if (actions == null)
            {
                return;
            }
            queueLock.EnterWriteLock();
            actions.ForEach(a => queue.Enqueue(a));
            queueLock.ExitWriteLock();
            // An empty list still sets the event and wakes a waiting Dequeue.
            manualEvent.Set();
        }

        public FileSyncAction Dequeue()
        {
            FileSyncAction action = null;
            queueLock.EnterWriteLock();
            if (queue.Count > 0)
            {
                action = queue.Dequeue();
                queueLock.ExitWriteLock();
            }
            else
            {
                // Empty handlers run after the event is reset, and each waiting caller raises
                // them once.
                manualEvent.Reset();
                // Resetting before the lock is released means any later enqueue sets the event
                // after this reset, so the wait below cannot miss it.
                queueLock.ExitWriteLock();
                // Handlers receive null for both sender and args.
                queueEmptyHandler?.Invoke(null, null);
                manualEvent.WaitOne();
            }
            return action;
        }

        public void Clear()
        {
            queueLock.EnterWriteLock();

            queue.Clear();
            queueLock.ExitWriteLock();
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        bool disposed = false;
        protected void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                if (manualEvent != null)
                    manualEvent.Dispose();
            }

            disposed = true;
        }

        ~FileSyncActionQueue()
        {
            Dispose(false);
        }
    }
}
