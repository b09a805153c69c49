using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Changes a prescription in place: loads it with its AK history, gets its warnings against
    /// the patient's other current medications and opens it in the editor that fits its kind
    /// (S15, S19 or S20) as an edit of the existing prescription. A user who may change it only by
    /// making a draft is told so in the editor. Returns the changed prescription, or null when
    /// the user cancels.
    /// </summary>
    public class VibItemChanger : VibItemEditorBase, IChangeVibItems
    {
        private readonly IVibService vibService;
        private readonly IAkJournalService journalService;
        private readonly IWarningService warningService;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        public VibItemChanger(IMedicationService medicationService, IFreeTextMedicationService freeTextMedicationService,
            IS15MedicationPrescriptionPresenter s15Presenter, IPreparationService preparationService,
            IS13RegisterFreeTextMedicationPresenter registerFreeTextMedicationPresenter, IS19NewFoodstuffPresenter s19NewFoodstuffPresenter,
            IS20NewMedicalDisposablePresenter s20NewMedicalDisposablePresenter, IInteractionMedicationBuilder interactionMedicationBuilder,
            IVibService vibService, IAkJournalService journalService, IWarningService warningService, ICheckUserPrivilege checkUserPrivilege) :
            base(medicationService, freeTextMedicationService, s15Presenter, preparationService, registerFreeTextMedicationPresenter,
                s19NewFoodstuffPresenter, s20NewMedicalDisposablePresenter, interactionMedicationBuilder)
        {
            this.vibService = vibService;
            this.journalService = journalService;
            this.warningService = warningService;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        public VibItemInfoBase Change(PatientLimitedInfo patient, VibItemInfoBase oldPrescriptionInfo, DateTime? admissionDateTime, IList<LibItemInfo> currentMedications, User currentUser)
        {
            if (oldPrescriptionInfo == null)
            {
                return null;
            }

            var vibItem = journalService.GetVibItemWithAkHistory(oldPrescriptionInfo.VibItemId, patient.Id, oldPrescriptionInfo.IsRemovedLocally);
            if (vibItem == null)
            {
                return null;
            }

            // The prescription being changed is not checked against itself.
            var medicationWarnings = warningService.GetMedicationWarningsForVibItemId(oldPrescriptionInfo.VibItemId, false, admissionDateTime,
                GetCurrentMedications(currentMedications, oldPrescriptionInfo.VibItemId), null, false, patient.Id);

            var result = LoadPrescribableItemAndDisplayEditWindow(vibItem, false, currentMedications,
                currentUser.Preferences.InteractionPopups, currentUser.Preferences.ShowDoubleMedicationPopups, false,
                medicationWarnings, true, true, true, false, false, null, CheckPrivilege(currentUser, vibItem, patient),
                false, oldPrescriptionInfo.CanRecall);

            return result?.Result;
        }

        public SamstemmingItem ChangeInSamstemming(PatientLimitedInfo patient, VibItemInfoBase oldPrescriptionInfo, DateTime? admissionDateTime, IList<LibItemInfo> currentMedications, User currentUser)
        {
            var changed = Change(patient, oldPrescriptionInfo, admissionDateTime, currentMedications, currentUser) as LibItemInfo;
            return changed == null ? null : vibService.ConvertToSamstemmingItem(changed, true);
        }

        /// <summary>
        /// A warning only when the user may change the prescription, but only as a draft.
        /// </summary>
        private PrivilegeWarning CheckPrivilege(User user, VibItem vibItem, PatientLimitedInfo patient)
        {
            if (!checkUserPrivilege.CanChangePrescriptionsWithoutCreatingDrafts(user, vibItem.PrescriptionOwnerUserRole, vibItem, patient, false, true) &&
                checkUserPrivilege.CanChangePrescriptions(user, vibItem, patient, true))
            {
                return new PrivilegeWarning(CheckUserRoles.TranslateUserRole(User.Roles.FromValue(vibItem.PrescriptionOwnerUserRole)));
            }
            return null;
        }
    }
}
