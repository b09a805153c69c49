using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    /// <summary>
    /// An interaction warning linked to a stored handling record, with a flag for whether that
    /// record is active.
    /// </summary>
    [DataContract]
    public class HandledInteractionWarning : InteractionWarning
    {
        [DataMember]
        public Guid HandledInteractionId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }
    }
}
