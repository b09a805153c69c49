/*
 * Holds a batch of pending contexts loaded from the message persister and tracks which ones are
 * being worked on. Dequeue moves a context from the queue into inProgress, keyed by its Id string.
 * Each such context must then leave through exactly one of Commit, Rollback (back to the front of
 * the queue) or SetError (marked failed in the persister). LoadPendingMessages skips contexts that
 * are already queued or in progress, so reading the same pending rows again does not duplicate
 * work. padLock guards all state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using FM.Core.Framework.Tib.Persistence;

namespace FM.Core.Framework.Tib.dir
{
    internal class InMemoryQueue
    {
        private readonly IMessagePersister messagePersister;
        private readonly object padLock = new object();
        private readonly Queue<Context> queue = new Queue<Context>();
        private readonly Dictionary<String, Context> inProgress = new Dictionary<string, Context>();

        public InMemoryQueue(IMessagePersister messagePersister)
        {
            this.messagePersister = messagePersister;
        }

        /// <summary>
        /// Counts both queued and in-progress contexts; the loader compares this total with the
        /// worker count to decide when to refill.
        /// </summary>
        public Int32 Count
        {
            get
            {
                lock (padLock)
                {
                    return queue.Count + inProgress.Count;
                }
            }
        }

        /// <summary>
        /// Checks inProgress by key, then rotates the whole queue through a temporary queue to
        /// compare Ids, putting items back in their original order. It is called while
        /// LoadPendingMessages already holds padLock, which works because Monitor locks are
        /// reentrant.
        /// </summary>
        private Boolean ContextOnQueue(Context context)
        {
            Boolean alreadyOnQueue;
            Queue<Context> tempQuue = new Queue<Context>();
            lock (padLock)
            {
                alreadyOnQueue = inProgress.ContainsKey(context.Id.ToString());

                // Check if context is already on the queue
                if (!alreadyOnQueue)
                {
                    // Copy queue items to temp queue
                    while (queue.Count > 0) tempQuue.Enqueue(queue.Dequeue());
                    // Put items back on queue and check context id
                    while (tempQuue.Count > 0)
                    {
                        Context queuedContext = tempQuue.Dequeue();
                        alreadyOnQueue = alreadyOnQueue || context.Id == queuedContext.Id;
                        queue.Enqueue(queuedContext);
                    }
                }
            }

            return alreadyOnQueue;
        }

        /// <summary>
        /// GetPending is called under the lock, so Dequeue, Commit and Rollback wait for the
        /// persister call. The method returns true only if at least one new context was added. For
        /// example, if three pending contexts come back and two are already in progress, one is
        /// queued and the result is true.
        /// </summary>
        public bool LoadPendingMessages(string queueName, Int32 numberOfMessages)
        {
            Boolean includedAtLeastOneMessage = false;

            lock (padLock)
            {
                List<Context> getPendingMessages = messagePersister.GetPending(queueName, numberOfMessages);
                if (getPendingMessages.Count > 0)
                {
                    foreach (Context context in getPendingMessages)
                    {
                        if (!ContextOnQueue(context))
                        {
                            // Safeguard against inserting same context twice
                            queue.Enqueue(context);
                            includedAtLeastOneMessage = true;
                        }
                    }
                }
            }

            return includedAtLeastOneMessage;
        }

        /// <summary>
        /// Polls every 50 ms until a context is available and never returns null. An interrupt
        /// during the sleep is swallowed, so the caller keeps waiting.
        /// </summary>
        public Context Dequeue()
        {
            Context context = null;
            while (context == null) {
                lock (padLock)
                {
                    if (queue.Count > 0)
                    {
                        context = queue.Dequeue();
                        if (context != null)
                        {
                            // Add throws on a duplicate Id; the check in LoadPendingMessages keeps
                            // such a context from being queued.
                            inProgress.Add(context.Id.ToString(), context);
                        }
                    }
                }

                if (context == null)
                {
                    try
                    {
                        Thread.Sleep(50);
                    }
                    catch (ThreadInterruptedException) { }
                }
            }

            return context;
        }

        /// <summary>
        /// Only releases the in-memory claim; PersistentQueue.Commit updates the persisted state
        /// first. A context that is not in progress causes an ArgumentException, thrown after the
        /// lock is released.
        /// </summary>
        public void Commit(Context context)
        {
            bool exist;
            lock (padLock)
            {
                exist = inProgress.Remove(context.Id.ToString());
            }

            if (!exist)
            {
                throw new ArgumentException(string.Format("Attempt to commit a context which is not in progress [{0}]", context.Id));
            }
        }

        /// <summary>
        /// Rollback the in memory dequeue action
        /// </summary>
        public void Rollback(Context context)
        {
            // Rebuilds the queue so the rolled-back context is first. For example, queue [B, C]
            // and rollback of A give [A, B, C]. The existing items are restored in order even when
            // the context was not in progress, and only then is the exception thrown.
            Boolean exist;
            Queue<Context> tempQuue = new Queue<Context>();
            
            lock (padLock)
            {
                while (queue.Count > 0) tempQuue.Enqueue(queue.Dequeue());
                exist = inProgress.Remove(context.Id.ToString());
                if (exist)
                {
                    queue.Enqueue(context);
                }
                while (tempQuue.Count > 0) queue.Enqueue(tempQuue.Dequeue());
            }
            
            if (!exist)
            {
                throw new ArgumentException(string.Format("Attempt to rollback a context which is not in progress [{0}]", context.Id));
            }
        }

        /// <summary>
        /// Removes the context from inProgress and records the error through the persister under
        /// the lock; the context is not queued again.
        /// </summary>
        public void SetError(Context context, string error)
        {
            bool exist;
            lock (padLock)
            {
                exist = inProgress.Remove(context.Id.ToString());
                if (exist)
                {
                    messagePersister.SetErrorFromPending(context, error);
                }
            }

            if (!exist)
            {
                throw new ArgumentException(string.Format("Attempt to set error on a context which is not in progress [{0}]", context.Id));
            }
        }
    }
}
