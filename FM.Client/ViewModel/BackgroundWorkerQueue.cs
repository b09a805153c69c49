using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;

namespace FM.Client.ViewModel
{
    
    /// <summary>
    /// Background worker queue
    /// </summary>
    public class BackgroundWorkerQueue
    {
        /// <summary>
        /// The head item is the running job; it is removed only when its RunWorkerCompleted handler
        /// runs.
        /// </summary>
        private readonly ConcurrentQueue<QueueItem> Queue = new ConcurrentQueue<QueueItem>();
        /// <summary>
        /// Method to run in the background thread.
        /// This version is asyncronized with no arguments
        /// </summary>
        /// <typeparam name="K">The return type of the worker method</typeparam>
        /// <param name="doWork">The method to run in the background</param>
        /// <param name="workerCompleted">The method to be called when the background thread is completed</param>
        /// <param name="type">Distincts the thread so that only 1 asyncronized operation is executed per type. Can be overridden by setting type to 'other'.</param>
        public void RunAsync<K>(Func<K> doWork, WorkerCompletedDelegate<K> workerCompleted, WorkerType type)
        {
            // A job is dropped, not queued, when one of the same type is already queued or
            // running; Other bypasses this.
            if (!Queue.ToList().Any(x => x.WorkerType == type) || type ==  WorkerType.Other)
            {
                var backgroundWorker = GetBackgroundWorker(doWork, workerCompleted);
                Queue.Enqueue(new QueueItem(backgroundWorker, type));
            }
            // Only a call that leaves exactly one item starts it; otherwise the completion handler
            // of the running job starts the next.
            if (Queue.Count == 1)
            {
                if (Queue.TryPeek(out var queueItem) && queueItem != null && !queueItem.BackgroundWorker.IsBusy)
                {
                    queueItem.BackgroundWorker.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Method to run in the background thread.
        /// This version is asyncronized with type T arguments
        /// </summary>
        /// <param name="doWork">The method to run in the background</param>
        /// <param name="workerCompleted">The method to be called when the background thread is completed</param>
        /// <param name="argument">Method arguments</param>
        /// <param name="type">Distincts the thread so that only 1 asyncronized operation is executed per type. Can be overridden by setting type = 'other'.</param>
        /// <typeparam name="T">The type in the Args class that holds the method arguments</typeparam>
        /// <typeparam name="K">The return type of the worker method</typeparam>
        public void RunAsync<T, K>(Func<T, K> doWork, WorkerCompletedDelegate<K> workerCompleted, T argument,
            WorkerType type)
        {
            if (!Queue.ToList().Any(x => x.WorkerType == type) || type == WorkerType.Other)
            {
                var backgroundWorker = GetBackgroundWorker(doWork, workerCompleted, argument);
                Queue.Enqueue(new QueueItem(backgroundWorker, type));
            }
            if (Queue.Count == 1)
            {
                // Like the overload above, this one checks IsBusy before starting.
                if (Queue.TryPeek(out var queueItem) && queueItem != null && !queueItem.BackgroundWorker.IsBusy)
                {
                    queueItem.RunWorkerAsync();
                }
            }
        }


        #region Private methods
        /// <summary>
        /// Builds a worker that runs doWork with the given argument, reports the result, then
        /// removes the head item and starts the next one.
        /// </summary>
        private BackgroundWorker GetBackgroundWorker<T, K>(Func<T, K> doWork, WorkerCompletedDelegate<K> workerCompleted,
            T argument)
        {
            var backgroundWorker = new BackgroundWorker
            {
                WorkerSupportsCancellation = false,
                WorkerReportsProgress = false
            };

            backgroundWorker.DoWork += (sender, args) => { if (doWork != null) { args.Result = doWork(argument); } };
            backgroundWorker.RunWorkerCompleted += (sender, args) =>
            {
                // The callback runs before the dequeue, so while it runs the finished job still
                // blocks new jobs of its type.
                try
                {
                    workerCompleted?.Invoke(args.Error == null ? (K) args.Result : default(K), args.Error);
                }
                finally
                {
                    if (Queue != null && Queue.Any())
                    {
                        // Assumes the finished worker is the head item; the queue drains strictly in
                        // order.
                        Queue.TryDequeue(out var queueItem);
                        if (Queue.Count > 0)
                        {
                            if (Queue.TryPeek(out var queueItem2) && queueItem2 != null)
                            {
                                queueItem2.RunWorkerAsync();
                            }
                        }
                    }
                }
            };
            return backgroundWorker;
        }
        /// <summary>
        /// Same as the overload above, for work that takes no argument.
        /// </summary>
        private BackgroundWorker GetBackgroundWorker<K>(Func<K> doWork, WorkerCompletedDelegate<K> workerCompleted)
        {
            var backgroundWorker = new BackgroundWorker
            {
                WorkerSupportsCancellation = false,
                WorkerReportsProgress = false
            };

            backgroundWorker.DoWork += (sender, args) => { if (doWork != null) { args.Result = doWork(); } };
            backgroundWorker.RunWorkerCompleted += (sender, args) =>
            {
                // When doWork threw, the default of K is passed along with the error.
                try
                {
                    workerCompleted?.Invoke(args.Error == null ? (K) args.Result : default(K), args.Error);
                }
                finally
                {
                    if (Queue != null && Queue.Any())
                    {
                        Queue.TryDequeue(out var queueItem);
                        if (Queue.Count > 0)
                        {
                            if (Queue.TryPeek(out var queueItem2) && queueItem2 != null)
                            {
                                queueItem2.RunWorkerAsync();
                            }
                        }
                    }
                }
            };
            return backgroundWorker;
        }
        #endregion
        public delegate void WorkerCompletedDelegate<in K>(K result, Exception error);
    }

    public class QueueItem
    {
        public WorkerType WorkerType { get; set; }

        public BackgroundWorker BackgroundWorker { get; private set; }

        public QueueItem(BackgroundWorker backgroundWorker, WorkerType type)
        {
            BackgroundWorker = backgroundWorker;
            WorkerType = type;
        }

        public void RunWorkerAsync()
        {
            BackgroundWorker.RunWorkerAsync();
        }
    }

}
