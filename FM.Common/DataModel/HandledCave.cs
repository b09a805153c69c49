using System;
using System.Runtime.Serialization;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel
{
    /// <summary>
    /// How a CAVE warning was handled for one treatment (CaveInfo.HandledTreatments): by whom, when,
    /// with what comment. Written from its callers (CaveInfo, the S50/S110 warning wrappers) in the
    /// form of HandledInteractionWarningHistory; Id is null until the handling is stored.
    /// </summary>
    [DataContract]
    public class HandledCave
    {
        [DataMember]
        public Guid? Id { get; set; }

        [DataMember]
        public TreatmentReferenceInfo MedicationTreatmentInfo { get; set; }

        [DataMember]
        public Guid CaveGroupId { get; set; }

        [DataMember]
        public string Medication { get; set; }

        [DataMember]
        public bool IsMarkedAsHandled { get; set; }

        [DataMember]
        public string AdditionalInformation { get; set; }

        [DataMember]
        public DateTime? HandledTimeStamp { get; set; }

        [DataMember]
        public Practitioner HandledByPractitioner { get; set; }

        [DataMember]
        public Organization HandledByOrganization { get; set; }

        [DataMember]
        public bool HasHistory { get; set; }

        /// <summary>
        /// "Handled by" text of one earlier handling; empty without a handler or a time.
        /// </summary>
        public string CaveHandledUsernameAndTimestamp
        {
            get
            {
                if (HandledByPractitioner == null || HandledTimeStamp == null)
                {
                    return string.Empty;
                }

                return I18NProperties.Instance.S50InteractionRenewPreviousValue(
                    I18NProperties.Instance.ShortDateTime(HandledTimeStamp.Value), HandledByPractitioner.ToString(),
                    string.IsNullOrWhiteSpace(HandledByOrganization?.Name) ? string.Empty : string.Format(", {0}", HandledByOrganization.Name));
            }
        }
    }
}
