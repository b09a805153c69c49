using System;
using System.Linq;
using FM.Common.DataModel;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Resept
{
    /// <summary>
    /// Recalls in RF what a new version leaves behind. Saving a renewal recalls its direct predecessor; the older
    /// versions of the same treatment that RF still holds (state InRf) are recalled here with the renewal's reason.
    /// A patient whose identity changed from D-number to national id has all the prescriptions RF holds under the
    /// old identity recalled. As for the predecessor, only when the current institution uses RF, and only what the
    /// item's state machine lets be recalled (its own rules and the user's recall rights decide).
    /// </summary>
    public class PreviousVersionsRecaller : IPreviousVersionsRecaller
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IInstitutionInformation institutionInformation;

        public PreviousVersionsRecaller(IVibItemRepository vibItemRepository, IStateMachineProvider stateMachineProvider, IInstitutionInformation institutionInformation)
        {
            this.vibItemRepository = vibItemRepository;
            this.stateMachineProvider = stateMachineProvider;
            this.institutionInformation = institutionInformation;
        }

        public void RecallPreviousVersionsIfNeeded(VibItem resept, string reason, RecallReasonCodes recallReasonCode)
        {
            if (!institutionInformation.GetCurrentInstitution().RfEnabled)
            {
                return;
            }

            foreach (var previous in vibItemRepository.GetVibItemsOfPrescriptionsLatestKnownAsInRfInHistoryOfPrescription(resept.Id).Where(x => x.Id != resept.Id))
            {
                Recall(previous, recallReasonCode, reason);
            }
        }

        public void RecallAllActivePrescriptions(Guid patientId)
        {
            if (!institutionInformation.GetCurrentInstitution().RfEnabled)
            {
                return;
            }

            foreach (var prescription in vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId))
            {
                Recall(prescription, RecallReasonCodes.Other, null);
            }
        }

        private void Recall(VibItem item, RecallReasonCodes recallReasonCode, string reason)
        {
            var stateMachine = stateMachineProvider.GetStateMachineForItem(item);
            if (stateMachine.CanRecall)
            {
                stateMachine.Recall(recallReasonCode, reason);
            }
        }
    }
}
