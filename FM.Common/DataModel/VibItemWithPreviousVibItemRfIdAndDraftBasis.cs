using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// This class handles the connection between a current, the previous and the draftbasis VibItem
    /// </summary>
    [DataContract]
    public class VibItemWithPreviousVibItemRfIdAndDraftBasis
    {
        /// <summary>
        /// The current VibItem with the RfId of the previous sent VibItem.
        /// </summary>
        [DataMember]
        public VibItemWithPreviousVibItemRfId VibItemWithPreviousRfId { get; set; }

        /// <summary>
        /// The DraftBasis VibItem calculated for this patient with the RfId of the DraftBasis VibItems.
        /// </summary>
        [DataMember]
        public VibItemWithPreviousVibItemRfId DraftBasis { get; set; }
    }
}
