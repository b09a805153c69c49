/*
 * Routes incoming work by interaction type. Its registries are static, so all TibDir instances
 * share the same incoming bits, worker containers and resending workers.
 * IncomingTibBitAboutToStart registers the bit and creates one WorkerContainer per interaction
 * type. Enqueue hands a context to the container for its InteractionType, and
 * IncomingTibBitStopped stops and removes that container.
 */
using System.Collections.Generic;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Tib.bit;
using FM.Core.Framework.Tib.pro;

namespace FM.Core.Framework.Tib.dir
{
    public class TibDir : ITibDir
    {
        private static readonly object PadLock = new object();
        private readonly ILog log;
        private static readonly IDictionary<string, ITibBitIn> ActiveTibBitsIn = new Dictionary<string, ITibBitIn>();
        private static readonly IDictionary<string, WorkerContainer> WorkerContainers = new Dictionary<string, WorkerContainer>();
        private static readonly IDictionary<string, TibWoResend> ResendingWorkers = new Dictionary<string, TibWoResend>();
        private readonly IServiceLocator serviceLocator;

        public TibDir(ILog log, IServiceLocator serviceLocator)
        {
            this.log = log;
            this.serviceLocator = serviceLocator;
        }

        public void StartResendingWorker(string interactionType, ITibPro tibPro, int sendAttempts, int minutesBeforeResend)
        {
            var messagePersister = serviceLocator.Get<Persistence.IMessagePersister>();
            var tibWoResend = new TibWoResend(interactionType, tibPro, sendAttempts, minutesBeforeResend, log, messagePersister);
            // Dictionary.Add throws if a resending worker for this interaction type already
            // exists; StopResendingWorker removes it so the type can be started again.
            ResendingWorkers.Add(interactionType, tibWoResend);
            tibWoResend.Start();
        }

        public void StopResendingWorker(string interactionType)
        {
            if (ResendingWorkers.ContainsKey(interactionType))
            {
                ResendingWorkers[interactionType].Stop();
                ResendingWorkers.Remove(interactionType);
            }
        }

        public void IncomingTibBitAboutToStart(ITibBitIn tibBit, int maxNoOfThreads)
        {
            // Add throws when the same interaction type is started again before
            // IncomingTibBitStopped has removed it. A container is created only if none exists for
            // the type.
            ActiveTibBitsIn.Add(tibBit.InteractionType, tibBit);
            lock (PadLock)
            {
                if (!WorkerContainers.ContainsKey(tibBit.InteractionType))
                {
                    WorkerContainers.Add(tibBit.InteractionType, new WorkerContainer(maxNoOfThreads, tibBit.InteractionType, log, this, serviceLocator));
                }
            }
        }

        public void IncomingTibBitStopped(ITibBitIn tibBit)
        {
            lock (PadLock)
            {
                // The indexer throws KeyNotFoundException when no container exists for this
                // interaction type.
                WorkerContainers[tibBit.InteractionType].Stop();
                WorkerContainers.Remove(tibBit.InteractionType);
            }

            ActiveTibBitsIn.Remove(tibBit.InteractionType);
        }

        /// <summary>
        /// Has nothing to start, because containers are created per incoming bit.
        /// </summary>
        public void Start()
        {
        }

        public void Enqueue(Context context, bool useTransactionScopeForMessagePersisting)
        {
            // Throws KeyNotFoundException unless an incoming bit of the context's interaction type
            // has been started.
            WorkerContainers[context.InteractionType].Process(context, useTransactionScopeForMessagePersisting);
        }

        public ITibPro GetTibProForInteraction(string interactionType)
        {
            // Returns the TibPro of the registered incoming bit; an unregistered type throws
            // KeyNotFoundException.
            return ActiveTibBitsIn[interactionType].TibPro;
        }
    }
}
