/*
 * Serializable snapshot of a signing queue's contents, sent between client and server as a data
 * contract. It holds message counts, the ids of M1 items still in draft state, and many yes/no
 * flags about what is pending. Every member except the derived property is marked as a data
 * member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class SigningQueueMessageInfo
    {
        /// <summary>
        /// Nullable, so a snapshot can be sent without being tied to a request.
        /// </summary>
        [DataMember]
        public int? RequestId { get; set; }
        /// <summary>
        /// These plain counts are separate from the flags below. The derived property further down
        /// reads the M5 count directly.
        /// </summary>
        [DataMember]
        public int M1Messages { get; set; }
        [DataMember]
        public int M5Messages { get; set; }
        [DataMember]
        public int M1FrpMessages { get; set; }
        [DataMember]
        public bool QueueHasM1PendingMessages { get; set; }
        /// <summary>
        /// There is no initializer, so this is null unless the sender sets it; readers should check
        /// before enumerating.
        /// </summary>
        [DataMember]
        public IList<Guid> M1IdsInDraftState { get; set; }        
        [DataMember]
        public bool QueueHasPendingM1ForMedicine { get; set; }
        [DataMember]
        public bool QueueHasPendingLibsWithoutRefusjon { get; set; }
        [DataMember]
        public bool QueueHasPendingM1sWithoutRefusjon { get; set; }
        [DataMember]
        public bool QueueHasPendingM1WithDeliveryRequest { get; set; }        
        [DataMember]
        public bool QueueHasPendingM1WithBandasjistDeliveryRequest { get; set; }
        [DataMember]
        public bool QueueHasM25Message { get; set; }
        [DataMember]
        public bool QueueHasPendingLibsWithSpecialAtc { get; set; }
        [DataMember]
        public bool QueueHasPendingM1WithSpecialAtc { get; set; }
        [DataMember]
        public bool QueueHasPendingItemsForFullRfQueryAccessUserOnly { get; set; }
        [DataMember]
        public bool QueueHasPendingItemsNotCreatedByUser { get; set; }
        [DataMember]
        public bool QueueHasPendingM1WithHRefhjemmel { get; set; }
        [DataMember]
        public bool QueueHasPendingM1WithoutHRefhjemmel { get; set; }
        [DataMember]
        public bool QueueHasPendingMessagesWithoutHRefhjemmel { get; set; }
        [DataMember]
        public bool QueueHasOnlyDraftsPending { get; set; }
        /// <summary>
        /// Not a data member, so it is computed on whichever side reads it, from the two serialized
        /// values. For example, a false M1 flag with M5Messages = 2 gives true. The M1 side uses
        /// the flag, not the M1Messages count.
        /// </summary>
        public bool QueueHasPendingM1OrM5Messages => QueueHasM1PendingMessages || M5Messages > 0;
        [DataMember]
        public bool QueueHasPendingM1OrM5MessagesFromCompatibleTypeHealthcarePerson { get; set; }
        [DataMember]
        public bool QueueHasUnhandledCaveInPll { get; set; }
    }
}
