/*
 * Records a prescription stop on its stored item and, when the stop takes effect at once, may
 * recall the prescription in RF. Stop loads the item and the patient's limited info and writes the
 * stop values. The user's privileges then decide whether it saves only a proposal or saves the
 * real stop. Only a real stop can go on to the item's state machine. SetStopForKur just replaces
 * the item's treatment stop and saves it, with no privilege check and no recall.
 */
using System;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories;
using FM.Common.Utilities;

namespace FM.Core.Businesslogic.Resept
{
    /// <summary>
    /// Stops a prescription. A user who may not stop it without a draft only proposes the stop
    /// (IsProposedToSeponate; a doctor accepts or rejects it through the state machine). A real stop
    /// also recalls the prescription from the register when asked and the item's state allows it.
    /// </summary>
    public class ReseptStopper : IReseptStopper
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IUserInformation userInformation;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IClock clock;

        public ReseptStopper(IVibItemRepository vibItemRepository, IPatientRepository patientRepository, IStateMachineProvider stateMachineProvider, IUserInformation userInformation, ICheckUserPrivilege checkUserPrivilege, IServerConfiguration serverConfiguration, IClock clock)
        {
            this.vibItemRepository = vibItemRepository;
            this.patientRepository = patientRepository;
            this.stateMachineProvider = stateMachineProvider;
            this.userInformation = userInformation;
            this.checkUserPrivilege = checkUserPrivilege;
            this.serverConfiguration = serverConfiguration;
            this.clock = clock;
        }

        public StopResult Stop(Guid reseptId, string reasonForStop, CodedString codedReason, DateTime stopDate, bool recallFromRf, RecallReasonCodes recallReason, bool updateApprovedBy = false, bool stoppedInDischarge = false)
        {
            var item = vibItemRepository.LoadVibItemById(reseptId, false);
            var patient = patientRepository.GetPatientLimitedInfoById(item.PatientId);

            // The stop values are written before the privilege check, so a proposal is saved with
            // the same date, reason, time and user that a real stop would carry.
            item.SetStopPrescriptionValues(stopDate, reasonForStop, codedReason, clock.Now, userInformation.UserId);

            if (!checkUserPrivilege.CanStopWithoutCreatingDrafts(userInformation.User, serverConfiguration.LocalOrganizationIsDentist, item.PrescriptionOwnerUserRole, item.Atc, item.HasRefusjon, item.RequiresDrugAuthorization, item.CurrentDraftState, patient, false, userInformation.IsUserAuthenticated))
            {
                // Such a user only proposes the stop. The method returns here, so recallFromRf and
                // recallReason have no effect.
                item.PrescriptionProperties.IsProposedToSeponate = true;
                vibItemRepository.Update(item, VibItemUpdateFlags.AllowUndo);
                return new StopResult(true, false);
            }

            // Cleared so that an earlier proposal on the item no longer stands once the stop is
            // real.
            item.PrescriptionProperties.IsProposedToSeponate = false;
            vibItemRepository.Update(item, VibItemUpdateFlags.AllowUndo, true, false, updateApprovedBy);

            var m5Created = false;
            if (recallFromRf)
            {
                // The state machine gets the item as reloaded after the stop was saved, not the
                // instance changed above.
                var stateMachine = stateMachineProvider.GetStateMachineForItem(vibItemRepository.LoadVibItemById(reseptId, false));
                if (stateMachine.CanRecall)
                {
                    stateMachine.Recall(recallReason, reasonForStop, false, updateApprovedBy);
                    // Counts as an M5 only if the recall left the item in M5Pending. Any other
                    // resulting state gives false.
                    m5Created = stateMachine.Item.CurrentState == VibItemStates.M5Pending;
                }
            }

            return new StopResult(false, m5Created);
        }

        /// <summary>
        /// A course ends by itself on its stop date: the date is set without an active stop by the user.
        /// </summary>
        public TreatmentStop SetStopForKur(Guid prescriptionId, DateTime stopDate)
        {
            var item = vibItemRepository.LoadVibItemById(prescriptionId, false);
            // The whole treatment stop is replaced, but an existing DiscontinuationId is kept. A
            // new sequential id is made only when the item had no stop.
            item.TreatmentStop = new TreatmentStop(stopDate)
            {
                ActionTime = clock.Now,
                DiscontinuationId = item.TreatmentStop?.DiscontinuationId ?? SequentialGuid.NewGuid()
            };
            // Saved with VibItemUpdateFlags.None, unlike the AllowUndo saves in Stop.
            vibItemRepository.Update(item, VibItemUpdateFlags.None);
            return item.TreatmentStop;
        }
    }
}
