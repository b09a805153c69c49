/*
 * Serializable queue of QueueItem entries under an id. Both constructors leave QueueItems
 * non-null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace FM.Common.DataModel
{
    [DataContract]
    public class SigningQueue
    {
        public SigningQueue()
        {
            QueueItems = new List<QueueItem>();
        }

        public SigningQueue(IList<QueueItem> items)
        {
            // The given list is stored as it is rather than copied, and null is replaced by an
            // empty list.
            QueueItems = items ?? new List<QueueItem>();
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public IList<QueueItem> QueueItems { get; private set; }
    }
}
