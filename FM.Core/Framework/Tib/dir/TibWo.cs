namespace FM.Core.Framework.Tib.dir
{
    using System;
    using System.Threading;

    using FM.Common.Framework;
    using FM.Common.Framework.Logging;
    using FM.Core.Framework.Logging;

    /// <summary>
    /// A worker of one interaction type: takes the next context from the queue, lets the processor
    /// of the interaction process it and commits it (sent or done); a context whose processing
    /// throws is set in error, so it leaves the queue and the worker goes on with the next.
    /// </summary>
    public class TibWo
    {
        private readonly PersistentQueue queue;

        private readonly string name;

        private readonly ILog log;

        private readonly ITibDir tibDir;

        private readonly IServiceLocator serviceLocator;

        private Thread thread;

        private volatile bool isAlive;

        internal TibWo(PersistentQueue queue, string name, ILog log, ITibDir tibDir, IServiceLocator serviceLocator)
        {
            this.queue = queue;
            this.name = name;
            this.log = log;
            this.tibDir = tibDir;
            this.serviceLocator = serviceLocator;
        }

        public void Start()
        {
            isAlive = true;
            thread = new Thread(Work) { Name = name, IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            isAlive = false;
            if (thread != null && !thread.Join(550))
            {
                thread.Interrupt();
            }
        }

        private void Work()
        {
            try
            {
                while (isAlive)
                {
                    var context = queue.Dequeue();
                    ProcessOne(context);
                }
            }
            catch (ThreadInterruptedException)
            {
                // Stopped while waiting for a message.
            }
        }

        internal void ProcessOne(Context context)
        {
            try
            {
                var tibPro = tibDir.GetTibProForInteraction(context.InteractionType);
                tibPro.Process(context);
                queue.Commit(context);
            }
            catch (ThreadInterruptedException)
            {
                queue.Rollback(context);
                throw;
            }
            catch (Exception e)
            {
                log.TraceException(new MessageProcessingFailed(context.Id, e));
                queue.SetError(context, e.Message);
            }
        }
    }
}
