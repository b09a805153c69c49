/*
 * Combines the message persister with an InMemoryQueue. Enqueue only writes the context to the
 * persister as pending. A loader thread, started by the constructor, pulls pending contexts into
 * memory while fewer than numberOfWorkers contexts are queued or in progress. Workers call Dequeue
 * and then one of Commit, Rollback or SetError. Stop ends only the loader; contexts already in
 * memory stay there.
 */
using System;
using System.Data.SqlClient;
using System.Threading;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;
using FM.Core.Framework.Tib.Persistence;

namespace FM.Core.Framework.Tib.dir
{
    internal class PersistentQueue
    {
        private readonly InMemoryQueue inMemoryQueue;
        /// <summary>
        /// Passed to the persister as the number of pending messages requested on each load.
        /// </summary>
        private readonly int maxNumerOfInMemoryObjects;
        private readonly int numberOfWorkers;
        private readonly string queueName;
        private readonly Thread getPendingMessagesThread;
        private bool isAlive;
        private readonly ILog log;
        private readonly IMessagePersister messagePersister;

        public PersistentQueue(int maxNumerOfInMemoryObjects, int numberOfWorkers, string queueName, ILog log, IMessagePersister messagePersister)
        {
            inMemoryQueue = new InMemoryQueue(messagePersister);
            this.maxNumerOfInMemoryObjects = maxNumerOfInMemoryObjects;
            this.numberOfWorkers = numberOfWorkers;
            this.queueName = queueName;
            this.log = log;
            this.messagePersister = messagePersister;

            isAlive = true;
            getPendingMessagesThread = new Thread(LoadPendingMessages)
            {
                Name = "queueLoader-" + queueName,
                IsBackground = true
            };
            getPendingMessagesThread.Start();
        }

        public string QueueName
        {
            get { return queueName; }
        }

        private void LoadPendingMessages()
        {
            bool wasInError = false;

            while (isAlive)
            {
                // For example, with 4 workers and 2 queued plus 1 in progress the count is 3, so
                // another batch is requested. Once the count reaches the worker count, the loop
                // only pauses.
                if (numberOfWorkers > inMemoryQueue.Count)
                {
                    bool didLoadMessages = false;
                    try
                    {
                        didLoadMessages = inMemoryQueue.LoadPendingMessages(queueName, maxNumerOfInMemoryObjects);

                        // wasInError limits logging to one failure entry per outage and one
                        // success entry when loading works again.
                        if (wasInError)
                        {
                            wasInError = false;
                            log.Trace(new LoadPendingMessagesSucceeded(queueName));
                        }
                    }
                    catch (Exception exception)
                    {
                        if (!wasInError)
                        {
                            wasInError = true;
                            log.TraceException(new LoadPendingMessagesFailed(queueName, exception));
                        }
                    }

                    // Don't cause a busy loop if there are few or no pending messages
                    if (!didLoadMessages)
                    {
                        Pause(500);
                    }
                }
                Pause(50);
            }
        }

        private static void Pause(int milliseconds)
        {
            try
            {
                Thread.Sleep(milliseconds);
            }
            catch (ThreadInterruptedException)
            {
                // Stop interrupts the loader after clearing isAlive, so the loop ends on its next check.
            }
        }

        public void Stop()
        {
            isAlive = false;
            // The 550 ms join matches the 500 + 50 ms of pauses in one idle loader pass; a loader
            // still asleep after that is interrupted, and Pause swallows the interrupt.
            if (!getPendingMessagesThread.Join(550))
            {
                getPendingMessagesThread.Interrupt();
            }
        }

        /// <summary>
        /// Nothing goes into memory here; the context reaches a worker only after the loader reads
        /// it back from the persister as pending.
        /// </summary>
        public void Enqueue(Context context, bool useTransactionScopeForMessagePersisting)
        {
            if (useTransactionScopeForMessagePersisting)
            {
                messagePersister.SetPendingInTransactionScope(context);
            }
            else
            {
                messagePersister.SetPending(context);
            }
        }

        /// <summary>
        /// Blocks until InMemoryQueue hands out a context, which is then in progress until Commit,
        /// Rollback or SetError.
        /// </summary>
        public Context Dequeue()
        {
            Context context = null;
            while (context == null)
            {
                context = inMemoryQueue.Dequeue();
                if (context == null)
                {
                    Thread.Sleep(50);
                }
            }

            return context;
        }

        /// <summary>
        /// Contexts that expect an acknowledgement are marked sent, the rest done. The persister is
        /// updated before the in-memory claim is released, so if that update throws, the context
        /// stays in progress.
        /// </summary>
        public void Commit(Context context)
        {
            if (context.ExpectAck)
            {
                messagePersister.SetSent(context);
            }
            else
            {
                messagePersister.SetDone(context);
            }
            inMemoryQueue.Commit(context);
        }

        /// <summary>
        /// Rollback the in memory dequeue action
        /// </summary>
        public void Rollback(Context context)
        {
            inMemoryQueue.Rollback(context);
        }

        public void SetError(Context context, string error)
        {
            inMemoryQueue.SetError(context, error);
        }
    }
}
