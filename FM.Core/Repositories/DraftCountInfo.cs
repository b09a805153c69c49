using System;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    /// <summary>
    /// How many drafts of each kind a patient has waiting to be signed, and who made them
    /// (IVibItemRepository.CountDraftsForPatient; MailSender turns it into the doctors' summaries).
    /// </summary>
    public class DraftCountInfo
    {
        public int PrescriptionDraftCount { get; set; }

        public int RegistrationDraftCount { get; set; }

        public int DraftRecallCount { get; set; }

        public int SeponationProposalCount { get; set; }

        /// <summary>The users who made the drafts; MailSender adds the makers of pending recalls.</summary>
        public List<Guid> UserIds { get; set; } = new List<Guid>();
    }
}
