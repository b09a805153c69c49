using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// This class handles the relation between a VibItem and the previous VibItem sent for the same patient
    /// </summary>
    [DataContract]
    public class VibItemWithPreviousVibItemRfId
    {
        /// <summary>
        /// The latest VibItem
        /// </summary>
        [DataMember]
        public VibItem VibItem { get; set; }

        /// <summary>
        /// The previous VibItem RfId.
        /// </summary>
        [DataMember]
        public string PreviousVibItemRfId { get; set; }
    }
}
