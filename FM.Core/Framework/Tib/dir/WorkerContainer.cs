/*
 * Builds one PersistentQueue, which requests batches of 100, and numberOfWorkers TibWo workers
 * sharing it. Each worker is named threadName-1, threadName-2 and so on and is started
 * immediately. Process writes a context to the queue's persister.
 */
using System.Collections.Generic;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Tib.Persistence;

namespace FM.Core.Framework.Tib.dir
{
    public class WorkerContainer
    {
        private readonly IList<TibWo> workers;
        private readonly PersistentQueue queue;

        public WorkerContainer(int numberOfWorkers, string threadName, ILog log, ITibDir tibDir, IServiceLocator serviceLocator)
        {
            workers = new List<TibWo>();
            queue = new PersistentQueue(100, numberOfWorkers, threadName, log, serviceLocator.Get<IMessagePersister>());
            for (var i = 0; i < numberOfWorkers; i++)
            {
                var tibWo = new TibWo(queue, string.Format("{0}-{1}", threadName, i + 1), log, tibDir, serviceLocator);
                workers.Add(tibWo);
                tibWo.Start();
            }
        }

        public void Process(Context context, bool useTransactionScopeForMessagePersisting)
        {
            queue.Enqueue(context, useTransactionScopeForMessagePersisting);
        }

        public void Stop()
        {
            // The queue's loader is stopped before the workers, so no new contexts are loaded into
            // memory while the workers shut down.
            queue.Stop();

            foreach (var worker in workers)
            {
                worker.Stop();
            }
        }
    }
}
