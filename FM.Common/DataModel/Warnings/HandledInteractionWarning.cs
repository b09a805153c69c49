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

        /// <summary>
        /// The kind of warning that was handled: "InteractionWarning" or "DoubleMedicationWarning"
        /// (the type names MatchLocalAndPllWarningPairs compares with).
        /// </summary>
        [DataMember]
        public string InteractionWarningType { get; set; }

        /// <summary>
        /// True when the handled interaction was not found among the interactions read from FEST.
        /// </summary>
        [DataMember]
        public bool NotReadFromFest { get; set; }

        /// <summary>
        /// True when both treatments refer to the other warning's two treatments, in either order
        /// (a local id may meet the other side's external id). A missing reference matches only a
        /// missing one.
        /// </summary>
        public bool SameTreatmentReference(InteractionWarningBase other)
        {
            return other != null &&
                   (RefersToSame(TreatmentA, other.TreatmentA) && RefersToSame(TreatmentB, other.TreatmentB) ||
                    RefersToSame(TreatmentA, other.TreatmentB) && RefersToSame(TreatmentB, other.TreatmentA));
        }

        private static bool RefersToSame(TreatmentReferenceInfo t1, TreatmentReferenceInfo t2)
        {
            return t1 == null || t2 == null ? t1 == t2 : TreatmentReferenceInfo.ReferSameTreatment(t1, t2);
        }
    }
}
