/*
 * Carries the handled state of one interaction warning between two treatments: the comment, when
 * and by whom it was marked handled, the organisation, and a HasHistory flag.
 */
using System;

using FMPractitioner = FM.Common.DataModel.Warnings.Practitioner;
using TreatmentReferenceInfo = FM.Common.DataModel.Warnings.TreatmentReferenceInfo;
using FMOrganization = FM.Common.DataModel.Warnings.Organization;

namespace FM.Core.Repositories
{
    public class HandledInteractionInfo
    {
        public Guid? Id { get; set; }

        public string FestInteractionId {get; set; }

        public TreatmentReferenceInfo TreatmentA { get; set; }

        public TreatmentReferenceInfo TreatmentB { get; set; }

        public string Comment { get; set; }

        public DateTime? HandledDateTime { get; set; }

        public bool IsMarkedAsHandled { get; set;  }

        /// <summary>
        /// Computed on each read; null when no practitioner is set, otherwise whatever the
        /// practitioner's ToString returns.
        /// </summary>
        public string HandledBy => Practitioner?.ToString();

        public bool HasHistory { get; set;  }

        public FMPractitioner Practitioner { get; set; }
        public FMOrganization Organization { get; set; }


    }
}
