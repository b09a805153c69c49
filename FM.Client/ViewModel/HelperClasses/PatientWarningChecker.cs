/*
 * Fetches a patient's warnings from the warning service and handles each one with a dialog chosen
 * by its type. Diff warnings offer a library update, negative SLV responses ask to stop the
 * prescription, and unknown ATC cave warnings only show a notification. Any other warning type is
 * passed over. The user's choices go back through RegisterWarningResponse. Declined warnings can
 * instead mark their inbox item as read. A library update first re-checks medication warnings and
 * may then renew the prescription with changes.
 */
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses
{
    public class PatientWarningChecker : ICheckForPatientWarnings
    {
        private readonly IWarningService warningService;
        private readonly IS50MedicationWarningsPresenter medicationWarningPresenter;
        private readonly IS15MedicationPrescriptionPresenter medicationPrescriptionPresenter;
        private readonly IInboxService inboxService;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        public PatientWarningChecker(IWarningService warningService, 
                                     IS50MedicationWarningsPresenter medicationWarningPresenter,
                                     IS15MedicationPrescriptionPresenter medicationPrescriptionPresenter, 
                                     IInboxService inboxService, IMessageBoxPresenter messageBoxPresenter)
        {
            this.warningService = warningService;
            this.inboxService = inboxService;
            this.messageBoxPresenter = messageBoxPresenter;
            this.medicationPrescriptionPresenter = medicationPrescriptionPresenter;
            this.medicationWarningPresenter = medicationWarningPresenter;
        }

        public void CheckForPatientWarnings(PatientItem patient, bool userReceivesNotifications)
        {
            // Warnings are handled one after another in the returned order, each waiting on its
            // own dialog.
            var patientWarnigns = warningService.GetWarningsForPatient(patient.Id);
            
            foreach (var warning in patientWarnigns)
            {
                // The type checks are tried in this order, and a warning matching none of them
                // gets no dialog and no response.
                if(warning is PatientDiffWarning)
                    HandleWarning(warning as PatientDiffWarning, userReceivesNotifications);
                else if(warning is NegativeSlvResponseWarning)
                    HandleWarning(warning as NegativeSlvResponseWarning);
                else if (warning is UnknownAtcCaveWarning)
                {
                    var i18N = I18NProperties.Instance;
                    messageBoxPresenter.ShowNotification(i18N.WarningsUnknownAtcCaveWarningTitle,
                                                         i18N.WarningsUnknownAtcCaveWarning, true);
                }
            }
        }

        private void HandleWarning(NegativeSlvResponseWarning negativeSlvResponseWarning)
        {
            var result = medicationWarningPresenter.ConfirmStopPrescription(negativeSlvResponseWarning,
                                                                            negativeSlvResponseWarning.
                                                                                MedicationName,
                                                                            negativeSlvResponseWarning.
                                                                                ActiveIngredients);
            
            // Only an acceptance is registered; any other result leaves the warning without a
            // registered response.
            if (result == MedicationWarningActionResultEnum.AcceptToRemoveVibItem)
                warningService.RegisterWarningResponse(negativeSlvResponseWarning, Response.Accepted);
        }

        private void HandleWarning(PatientDiffWarning warning, bool userReceivesNotifications)
        {
            var result = medicationWarningPresenter.ShowUpdateInLib(warning, warning.MedicationName, warning.ActiveIngredients);
            // When the update is not chosen, the inbox item is marked read only if the user
            // receives notifications; otherwise nothing happens.
            if (result == MedicationWarningActionResultEnum.UpdateLibPressed)
                UpdateLib(warning);
            else if(userReceivesNotifications)
                MarkMailBoxItemAsRead(warning);
        }

        private void MarkMailBoxItemAsRead(IInboxRelatedWarning warning)
        {
            // Warnings with no mailbox item id are ignored here.
            if(warning.MailBoxItemId.HasValue)
                inboxService.MarkItemAsRead(warning.MailBoxItemId.Value, null);
        }

        private void UpdateLib(PatientMedicationWarning warning)
        {
            if (warning == null)
                return;

            // The tuple holds the warnings to confirm (Item1), the medication name and dose form
            // (Item2) and the ATC codes (Item3).
            var patientWarningInfo = warningService.GetMedicationWarningsForMedicationInPatientWarning(warning);

            var warnings = patientWarningInfo.Item1;
            var medicationNameAndDoseForm = patientWarningInfo.Item2;
            var atcCodes = patientWarningInfo.Item3;

            // With no warnings to confirm, the dialog is skipped and this default lets the update
            // proceed.
            var checkNewPrescriptionForWarningsResult = MedicationWarningActionResultEnum.ContinueToThePrescriping;
            if (warnings.Any())
                checkNewPrescriptionForWarningsResult = medicationWarningPresenter.ConfirmMedicationWarningsForUpdating(warnings, medicationNameAndDoseForm, null, atcCodes);

            // Both results register ActionPerformed; only UpdateLibAndPrescribe goes on to renew
            // the prescription.
            if (checkNewPrescriptionForWarningsResult == MedicationWarningActionResultEnum.ContinueToThePrescriping ||
                checkNewPrescriptionForWarningsResult == MedicationWarningActionResultEnum.UpdateLibAndPrescribe)
            {
                var vibItem = warningService.RegisterWarningResponse(warning, Response.ActionPerformed);
                if (checkNewPrescriptionForWarningsResult == MedicationWarningActionResultEnum.UpdateLibAndPrescribe)
                    medicationPrescriptionPresenter.RenewPrescriptionWithChange(vibItem, vibItem.Prescription.Legemiddel, warnings, false, false, null, InteractionPopups.None, false);
            }
            else
                MarkMailBoxItemAsRead(warning);
        }
    }
}
