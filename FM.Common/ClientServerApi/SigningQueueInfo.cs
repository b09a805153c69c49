/*
 * Pairs the signing queue's message info with its entries. Both are set once in the constructor
 * and exposed as read-only.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
	[DataContract]
	public class SigningQueueInfo
	{
        /// <summary>
        /// Keeps the list reference it is given instead of copying the list.
        /// </summary>
        public SigningQueueInfo(SigningQueueMessageInfo info, IList<SigningQueueEntry> entries)
        {
            Info = info;
            Entries = entries;
        }

		[DataMember]
		public SigningQueueMessageInfo Info { get; private set; }

		[DataMember]
		public IList<SigningQueueEntry> Entries { get; private set; }
	}
}
