/*
 * Holds one recorded handling of an interaction warning as a data contract, plus two computed
 * display strings. The formatted timestamp feeds the combined practitioner-and-timestamp text, so
 * both are empty when no handled time is set.
 */
using System;
using System.Runtime.Serialization;
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class HandledInteractionWarningHistory
    {
        [DataMember]
        public Guid HandledInteractionId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public string AdditionalInformation { get; set; }

        [DataMember]
        public bool IsMarkedAsHandled { get; set; }

        [DataMember]
        public Practitioner HandledByPractitioner { get; set; }

        [DataMember]
        public Organization HandledByOrganization { get; set; }

        [DataMember]
        public DateTime? HandledTimeStamp { get; set; }
        
        /// <summary>
        /// Not a data member, so it is rebuilt from HandledTimeStamp on each read; a null timestamp
        /// gives an empty string.
        /// </summary>
        public string InteractionHandledTimestampFormatted
        {
            get
            {
                if (HandledTimeStamp == null)
                {
                    return string.Empty;
                }

                return I18NProperties.Instance.ShortDateTime(HandledTimeStamp.Value);
            }
        }

        public string InteractionHandledUsernameAndTimestamp
        {
            get
            {
                // Needs both a non-empty practitioner text and a timestamp. The organization is
                // optional and, when present, is passed as ", Name" in the third argument.
                if (!string.IsNullOrEmpty(HandledByPractitioner?.ToString()) && !string.IsNullOrEmpty(InteractionHandledTimestampFormatted))
                {
                    return I18NProperties.Instance.S50InteractionRenewPreviousValue
                        (InteractionHandledTimestampFormatted, HandledByPractitioner.ToString(), 
                        string.IsNullOrWhiteSpace(HandledByOrganization?.ToString()) ? string.Empty : string.Format(", {0}", HandledByOrganization.ToString()));
                }
                return String.Empty;
            }
        }
    }
}
