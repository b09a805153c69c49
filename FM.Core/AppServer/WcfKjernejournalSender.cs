/*
 * Runs a medication lookup for a patient and forwards the response to the reconciliation step in
 * processSamstemming. If the lookup asks for HelseId authentication or for KjKnowledge, a new
 * response carrying only that flag is returned. In that case processSamstemming is not called and
 * the patient record is not touched. Otherwise the patient's last-lookup data is updated before
 * reconciliation, but only when access was neither restricted nor blocked and no error was
 * reported.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Businesslogic.Kjernejournal;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    public class WcfKjernejournalSender : IWcfKjernejournalSender
    {
        private readonly IKjernejournalSender kjernejournalSender;
        private readonly IProcessSamstemming processSamstemming;
        private readonly IPatientRepository patientRepository;
        private readonly IServerRegistryProvider serverRegistryProvider;
        private readonly IHelseIdRepository helseIdRepository;
        private readonly IClock clock;

        public WcfKjernejournalSender(IKjernejournalSender kjernejournalSender, IProcessSamstemming processSamstemming, IPatientRepository patientRepository, IHelseIdRepository helseIdRepository, IServerRegistryProvider serverRegistryProvider, IClock clock)
        {
            this.kjernejournalSender = kjernejournalSender;
            this.processSamstemming = processSamstemming;
            this.patientRepository = patientRepository;
            this.helseIdRepository = helseIdRepository;
            this.serverRegistryProvider = serverRegistryProvider;
            this.clock = clock;
        }

        public LookupResponse LookupKjPatientMedications(KjLookupOptions options)
        {
            var resp = kjernejournalSender.LookupPatientMedications(options);
            // HelseId authentication is checked first, so it wins when both flags are set.
            if (resp?.NeedsHelseIdAuthentication == true)
            {
                return new LookupResponse { NeedsHelseIdAuthentication = true };
            }

            if (resp?.NeedsKjKnowledge == true)
            {
                return new LookupResponse { NeedsKjKnowledge = true };
            }

            // A null response skips the update but is still passed on below.
            if (resp != null && !resp.HasRestrictedAccess && !resp.HasBlockedAccess && string.IsNullOrWhiteSpace(resp.Error))
            {
                // The from-date is stored only when HarLaste is true; otherwise null is stored.
                DateTime? lastKjLookupFromDate = resp.HarLaste ? resp.LastKjLookupFromDate : (DateTime?)null;
                patientRepository.UpdateLastKjLookup(options.PatientId, resp.HentetTidspunkt, lastKjLookupFromDate);
            }
            return processSamstemming.ProcessWithKjernejournalResponse(resp, options.PatientId, options.IsAutomaticLookup, true);
        }
    }
}
