/*
 * A thread-safe FIFO queue whose readers block until an item arrives or the queue is closed. Every
 * member locks on the inner Queue, which is also the monitor for Wait and PulseAll, so TryPeek and
 * TryDequeue wait inside the lock and wake on Enqueue, Close or Clear. After Close, readers still
 * get any remaining items and return false only once the queue is empty.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace FM.Core.Framework.Tib.bit
{
    public class BlockingQueue<T>
    {
        private readonly Queue<T> queue = new Queue<T>();
        private Boolean closing;


        public void Enqueue(T item)
        {
            lock (queue)
            {
                queue.Enqueue(item);
                // Readers wait only while the queue is empty, so the pulse is needed only on the
                // change from empty to one item; later enqueues find the count already above zero.
                if (queue.Count == 1)
                {
                    Monitor.PulseAll(queue);
                }
            }
        }

        public void Close()
        {
            lock (queue)
            {
                closing = true;
                Monitor.PulseAll(queue);
            }
        }

        public void Clear()
        {
            lock (queue)
            {
                queue.Clear();
                Monitor.PulseAll(queue);
            }
        }

        public bool TryDequeue(out T value)
        {
            lock (queue)
            {
                // The loop checks the count again after every wake, because PulseAll from Clear or
                // Close also wakes readers while the queue is still empty.
                while (queue.Count == 0)
                {
                    if (closing)
                    {
                        value = default(T);
                        return false;
                    }
                    Monitor.Wait(queue);
                }
                value = queue.Dequeue();
                return true;
            }
        }

        /// <summary>
        /// Peek leaves the head in place; a later TryDequeue removes whatever is at the head by
        /// then, which is the same item only if no other caller dequeued in between.
        /// </summary>
        public bool TryPeek(out T value)
        {
            lock (queue)
            {
                while (queue.Count == 0)
                {
                    if (closing)
                    {
                        value = default(T);
                        return false;
                    }
                    Monitor.Wait(queue);
                }
                value = queue.Peek();
                return true;
            }
        }

        public int Count()
        {
            lock (queue)
            {
                return queue.Count;
            }
        }

        /// <summary>
        /// The predicate runs on each item in FIFO order while the lock is held and the scan stops
        /// at the first match; an empty queue gives false.
        /// </summary>
        public bool Contains(Func<T, bool> compare)
        {
            lock (queue)
            {
                var enumerator = queue.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (compare.Invoke(enumerator.Current))
                    {
                        return true;
                    }
                }

                return false;
            }
        }
    }
}
